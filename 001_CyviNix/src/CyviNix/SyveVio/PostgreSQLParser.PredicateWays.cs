/*
 * Advances a set of parse-path ends (a WayPointList) through one grammar fragment after another,
 * with the list serving as both input and output of each method. Alt methods try every alternative
 * from the same starting ends and merge whatever survives. Opt methods merge a skip path with the
 * path that takes the optional part. Iter methods loop over a repeated part and collect an exit
 * point after zero or more passes. Every method returns at once on an empty list, and each scratch
 * list comes from Helpers.WayPointListCache and goes back in a finally block.
 */
namespace CyviNix.SyveVio
{
	internal partial class PostgreSQLParser : BaseParser
	{
		/// <summary>
		/// Two-way alternative: each branch starts from the same saved ends, and the ends of the
		/// branches that pass their lookahead check are pooled into s2.
		/// </summary>
		protected void Alt26(WayPointList ends)
		{
			// An empty list means no live paths, so there is nothing to advance and no pooled list
			// is taken.
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				// s1 keeps the starting ends so each branch can restart from them; ends itself is
				// refilled before every branch.
				s1.MoveFrom(ends);
				WayPointList s2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(s1);
					// Branch 0 runs only if CheckLAToken accepts this token set; its index goes to
					// AddWayNode so the chosen branch is recorded on the ends.
					if (CheckLAToken(ends, new int[] { 10, 194, 147, 190, 209, 169, 177, 18, 66, 67, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 23, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 24, 200, 182, 72, 195, 79, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 22, 188, 95, 202, 73, 183, 93, 9, 71, 167, 65, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90 }))
					{
						AddWayNode(ends, 0);
						expressionLogicalWayCalc(ends);
						// AddFrom accumulates rather than replaces, so ends from earlier branches
						// stay in s2.
						s2.AddFrom(ends);
					}
					// The branches are not exclusive: if the lookahead is in both sets, both
					// branches run and both sets of ends are kept.
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 80, 39, 81 }))
					{
						AddWayNode(ends, 1);
						expressionCompWithSetWayCalc(ends);
						s2.AddFrom(ends);
					}
					// The result is the union of the surviving branches; if no branch matched,
					// ends comes back empty.
					ends.MoveFrom(s2);
				}
				finally
				{
					// The inner list goes back to the cache before the outer one, and both are
					// returned even if a nested call throws.
					Helpers.WayPointListCache.Put(s2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Optional part: the skip path and the taken path are computed from the same ends and
		/// merged at the end.
		/// </summary>
		protected void Opt32(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.CopyFrom(ends);
				// The skip path is tagged 0 unconditionally here, so the result always includes
				// the unchanged starting ends.
				AddWayNode(s1, 0);
				// The part is entered on token 12 or 13; Alt27 then consumes that one token and
				// Alt28 parses what follows it.
				if (CheckLAToken(ends, new int[] { 13, 12 }))
				{
					AddWayNode(ends, 1);
					Alt27(ends);
					Alt28(ends);
				}
				// Merging after the taken branch means ends holds both outcomes: e.g. starting
				// with one end, the result can hold that end (skipped) plus whatever Alt28
				// produced.
				ends.AddFrom(s1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Accepts exactly one token, 12 or 13, and tags which one was taken as branch 0 or 1.
		/// </summary>
		protected void Alt27(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.MoveFrom(ends);
				WayPointList s2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 12 }))
					{
						AddWayNode(ends, 0);
						Expect(ends, 12);
						s2.AddFrom(ends);
					}
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 13 }))
					{
						AddWayNode(ends, 1);
						Expect(ends, 13);
						s2.AddFrom(ends);
					}
					ends.MoveFrom(s2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(s2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Same token sets and steps as Alt26: expressionLogicalWayCalc for branch 0,
		/// expressionCompWithSetWayCalc on token 80, 39 or 81 for branch 1.
		/// </summary>
		protected void Alt28(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.MoveFrom(ends);
				WayPointList s2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 10, 194, 147, 190, 209, 169, 177, 18, 66, 67, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 23, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 24, 200, 182, 72, 195, 79, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 22, 188, 95, 202, 73, 183, 93, 9, 71, 167, 65, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90 }))
					{
						AddWayNode(ends, 0);
						expressionLogicalWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 80, 39, 81 }))
					{
						AddWayNode(ends, 1);
						expressionCompWithSetWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.MoveFrom(s2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(s2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Three-way alternative over expressionBetweenWayCalc, expressionOvelapsWayCalc and
		/// expressionLikeWayCalc. With lookahead token 40, all three checks pass, so all three
		/// branches run from the same ends and their results are merged.
		/// </summary>
		protected void Alt29(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.MoveFrom(ends);
				WayPointList s2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 10, 194, 147, 190, 209, 169, 177, 18, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 23, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 24, 200, 182, 72, 195, 79, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 188, 95, 202, 73, 183, 93, 9, 71, 167, 65, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90 }))
					{
						AddWayNode(ends, 0);
						expressionBetweenWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 40 }))
					{
						AddWayNode(ends, 1);
						expressionOvelapsWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 10, 194, 147, 190, 209, 92, 169, 177, 18, 66, 210, 14, 199, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 3, 159, 203, 196, 201, 213, 165, 51, 176, 4, 13, 11, 97, 15, 180, 20, 94, 178, 193, 19, 207, 186, 2, 79, 200, 182, 187, 195, 175, 174, 88, 75, 198, 197, 214, 173, 78, 7, 22, 188, 95, 202, 73, 183, 93, 9, 71, 167, 65, 16, 211, 215, 170, 85, 67, 185, 96, 192, 204, 72, 206, 12, 208, 5, 168, 87, 90 }))
					{
						AddWayNode(ends, 2);
						expressionLikeWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.MoveFrom(s2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(s2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Two-way alternative whose first branch exists only when fStrictLogicalExpressions is
		/// false; in strict mode only expressionInWayCalc can yield ends.
		/// </summary>
		protected void Alt30(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.MoveFrom(ends);
				WayPointList s2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(s1);
					// With the flag set, branch 0 is skipped entirely, not just failed, so
					// AddWayNode is never called with 0 here.
					if (!fStrictLogicalExpressions)
					{
						if (CheckLAToken(ends, new int[] { 65, 23 }))
						{
							AddWayNode(ends, 0);
							// Optional token 65, then token 23, an operand, token 64 and a second
							// operand, in that order; any Expect or operand that fails leaves
							// fewer ends for s2.
							Opt33(ends);
							Expect(ends, 23);
							expressionOperWayCalc(ends);
							Expect(ends, 64);
							expressionOperWayCalc(ends);
							s2.AddFrom(ends);
						}
					}
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 10, 194, 88, 147, 190, 169, 177, 18, 184, 191, 209, 77, 189, 76, 171, 166, 86, 83, 89, 17, 1, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 24, 200, 182, 72, 195, 79, 175, 174, 160, 75, 198, 197, 187, 214, 173, 78, 7, 188, 95, 202, 73, 183, 93, 9, 71, 167, 65, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90 }))
					{
						AddWayNode(ends, 1);
						expressionInWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.MoveFrom(s2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(s2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// The skip path is tagged 0 only when token 23 comes next, which is the token Alt30
		/// expects right after this call; the taken path consumes token 65.
		/// </summary>
		protected void Opt33(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.CopyFrom(ends);
				if (CheckLAToken(s1, new int[] { 23 }))
				{
					AddWayNode(s1, 0);
				}
				if (CheckLAToken(ends, new int[] { 65 }))
				{
					AddWayNode(ends, 1);
					Expect(ends, 65);
				}
				// s1 is merged back whether or not it was tagged, so untagged skip ends still flow
				// on.
				ends.AddFrom(s1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Repetition: s1 collects an exit point for zero passes and after each pass, and the loop
		/// keeps extending ends while the token check passes.
		/// </summary>
		protected void Iter11(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.CopyFrom(ends);
				// Tag 0 on the copy marks the zero-pass exit.
				AddWayNode(s1, 0);
				do
				{
					if (CheckLAToken(ends, new int[] { 65, 23 }))
					{
						AddWayNode(ends, 1);
						Opt34(ends);
						Expect(ends, 23);
						expressionOperWayCalc(ends);
						Expect(ends, 64);
						expressionOperWayCalc(ends);
						// After a full pass the current ends are added to s1 tagged 0 as another
						// exit, while ends stays live for the next pass.
						ListAddWithWayNode(s1, ends, 0);
					}
				} while (ends.Count != 0);
				// The collected exits, not the drained loop list, become the result.
				ends.MoveFrom(s1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Same steps as Opt33; its caller Iter11 expects token 23 right after it, which is why
		/// token 23 gates the skip tag.
		/// </summary>
		protected void Opt34(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.CopyFrom(ends);
				if (CheckLAToken(s1, new int[] { 23 }))
				{
					AddWayNode(s1, 0);
				}
				if (CheckLAToken(ends, new int[] { 65 }))
				{
					AddWayNode(ends, 1);
					Expect(ends, 65);
				}
				ends.AddFrom(s1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// When fStrictLogicalExpressions is false, branch 0 adds tagged ends without consuming
		/// anything; branch 1 parses an operand through expressionOperWayCalc.
		/// </summary>
		protected void Alt31(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.MoveFrom(ends);
				WayPointList s2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(s1);
					if (!fStrictLogicalExpressions)
					{
						// On token 66, 65, 22 or 67 the ends pass through unchanged except for the
						// tag, leaving those tokens for later steps.
						if (CheckLAToken(ends, new int[] { 66, 65, 22, 67 }))
						{
							AddWayNode(ends, 0);
							s2.AddFrom(ends);
						}
					}
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 10, 194, 147, 190, 209, 169, 177, 18, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 79, 200, 182, 72, 195, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 188, 95, 73, 183, 93, 9, 71, 167, 202, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90 }))
					{
						AddWayNode(ends, 1);
						expressionOperWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.MoveFrom(s2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(s2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Skip ends are tagged when the lookahead is 66, 22 or 67, the same three tokens that open
		/// Alt32's branches; the taken path consumes token 65.
		/// </summary>
		protected void Opt35(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.CopyFrom(ends);
				if (CheckLAToken(s1, new int[] { 66, 22, 67 }))
				{
					AddWayNode(s1, 0);
				}
				if (CheckLAToken(ends, new int[] { 65 }))
				{
					AddWayNode(ends, 1);
					Expect(ends, 65);
				}
				ends.AddFrom(s1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Three single-path branches on tokens 22, 66 and 67; the sets do not overlap, so at most
		/// one branch passes its check.
		/// </summary>
		protected void Alt32(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.MoveFrom(ends);
				WayPointList s2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 22 }))
					{
						AddWayNode(ends, 0);
						Expect(ends, 22);
						s2.AddFrom(ends);
					}
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 66 }))
					{
						AddWayNode(ends, 1);
						Expect(ends, 66);
						s2.AddFrom(ends);
					}
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 67 }))
					{
						AddWayNode(ends, 2);
						Expect(ends, 67);
						// The 67 branch needs a second token, 68, right after it.
						Expect(ends, 68);
						s2.AddFrom(ends);
					}
					ends.MoveFrom(s2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(s2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Optional tail tagged like Opt32: the skip path always gets tag 0, and token 69 followed
		/// by an operand forms the taken path.
		/// </summary>
		protected void Opt36(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.CopyFrom(ends);
				AddWayNode(s1, 0);
				if (CheckLAToken(ends, new int[] { 69 }))
				{
					AddWayNode(ends, 1);
					Expect(ends, 69);
					expressionOperWayCalc(ends);
				}
				ends.AddFrom(s1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Branch 0 (non-strict mode only) parses SQLOperatorWayCalc then Alt34; branch 1 runs
		/// expressionIsNotNullWayCalc. Tokens 159 and 10 are in both sets, so in non-strict mode
		/// both branches can run on the same lookahead.
		/// </summary>
		protected void Alt33(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.MoveFrom(ends);
				WayPointList s2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(s1);
					if (!fStrictLogicalExpressions)
					{
						if (CheckLAToken(ends, new int[] { 159, 10 }))
						{
							AddWayNode(ends, 0);
							SQLOperatorWayCalc(ends);
							Alt34(ends);
							s2.AddFrom(ends);
						}
					}
					ends.CopyFrom(s1);
					// Branch 1 has an extra gate: CheckLANotComparisonOperator must accept the
					// ends before the token set is checked.
					if (CheckLANotComparisonOperator(ends))
					{
						if (CheckLAToken(ends, new int[] { 10, 194, 147, 190, 209, 169, 177, 18, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 79, 200, 182, 72, 195, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 188, 95, 73, 183, 93, 9, 71, 167, 202, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90 }))
						{
							AddWayNode(ends, 1);
							expressionIsNotNullWayCalc(ends);
							s2.AddFrom(ends);
						}
					}
					ends.MoveFrom(s2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(s2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Same token sets and steps as Alt35: expressionIsNotNullWayCalc, or
		/// expressionCompWithSetWayCalc on token 80, 39 or 81.
		/// </summary>
		protected void Alt34(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.MoveFrom(ends);
				WayPointList s2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 10, 194, 147, 190, 209, 169, 177, 18, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 79, 200, 182, 72, 195, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 188, 95, 73, 183, 93, 9, 71, 167, 202, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90 }))
					{
						AddWayNode(ends, 0);
						expressionIsNotNullWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 80, 39, 81 }))
					{
						AddWayNode(ends, 1);
						expressionCompWithSetWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.MoveFrom(s2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(s2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Repeats SQLOperatorWayCalc followed by Alt35 while token 159 or 10 leads, collecting an
		/// exit after zero or more passes.
		/// </summary>
		protected void Iter12(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.CopyFrom(ends);
				AddWayNode(s1, 0);
				do
				{
					if (CheckLAToken(ends, new int[] { 159, 10 }))
					{
						AddWayNode(ends, 1);
						SQLOperatorWayCalc(ends);
						Alt35(ends);
						ListAddWithWayNode(s1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(s1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		protected void Alt35(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.MoveFrom(ends);
				WayPointList s2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 10, 194, 147, 190, 209, 169, 177, 18, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 79, 200, 182, 72, 195, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 188, 95, 73, 183, 93, 9, 71, 167, 202, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90 }))
					{
						AddWayNode(ends, 0);
						expressionIsNotNullWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 80, 39, 81 }))
					{
						AddWayNode(ends, 1);
						expressionCompWithSetWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.MoveFrom(s2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(s2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Like Iter12 but each pass parses only SQLOperatorWayCalc, with no operand after it.
		/// </summary>
		protected void Iter13(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.CopyFrom(ends);
				AddWayNode(s1, 0);
				do
				{
					if (CheckLAToken(ends, new int[] { 159, 10 }))
					{
						AddWayNode(ends, 1);
						SQLOperatorWayCalc(ends);
						ListAddWithWayNode(s1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(s1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// In non-strict mode, branch 0 takes an optional token 65, then token 24, then a bracketed
		/// Alt37 between tokens 40 and 41; branch 1 parses an operand.
		/// </summary>
		protected void Alt36(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.MoveFrom(ends);
				WayPointList s2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(s1);
					if (!fStrictLogicalExpressions)
					{
						if (CheckLAToken(ends, new int[] { 24, 65 }))
						{
							AddWayNode(ends, 0);
							Opt37(ends);
							Expect(ends, 24);
							Expect(ends, 40);
							// Alt37 sits between Expect 40 and Expect 41, so it must leave ends
							// positioned before token 41.
							Alt37(ends);
							Expect(ends, 41);
							s2.AddFrom(ends);
						}
					}
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 10, 194, 147, 190, 209, 169, 177, 18, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 79, 200, 182, 72, 195, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 188, 95, 73, 183, 93, 9, 71, 167, 202, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90 }))
					{
						AddWayNode(ends, 1);
						expressionOperWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.MoveFrom(s2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(s2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Skip ends are tagged only when token 24 comes next, matching Alt36's Expect(ends, 24)
		/// after this call; the taken path consumes token 65.
		/// </summary>
		protected void Opt37(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.CopyFrom(ends);
				if (CheckLAToken(s1, new int[] { 24 }))
				{
					AddWayNode(s1, 0);
				}
				if (CheckLAToken(ends, new int[] { 65 }))
				{
					AddWayNode(ends, 1);
					Expect(ends, 65);
				}
				ends.AddFrom(s1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Token 40 is in both branch sets, so with that lookahead both subSelectStatementWayCalc
		/// and expressionsListWayCalc run and their results are merged.
		/// </summary>
		protected void Alt37(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.MoveFrom(ends);
				WayPointList s2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 48, 40 }))
					{
						AddWayNode(ends, 0);
						subSelectStatementWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 10, 194, 147, 190, 209, 169, 177, 18, 66, 67, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 23, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 24, 200, 182, 72, 195, 79, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 22, 188, 95, 202, 73, 183, 93, 9, 71, 167, 65, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90 }))
					{
						AddWayNode(ends, 1);
						expressionsListWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.MoveFrom(s2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(s2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Repeats Iter11's shape over the Alt36 branch-0 sequence: optional 65, token 24, then
		/// Alt38 between tokens 40 and 41, collecting an exit after each pass.
		/// </summary>
		protected void Iter14(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.CopyFrom(ends);
				AddWayNode(s1, 0);
				do
				{
					if (CheckLAToken(ends, new int[] { 24, 65 }))
					{
						AddWayNode(ends, 1);
						Opt38(ends);
						Expect(ends, 24);
						Expect(ends, 40);
						Alt38(ends);
						Expect(ends, 41);
						ListAddWithWayNode(s1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(s1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Same steps as Opt37; it serves Iter14, which expects token 24 right after it.
		/// </summary>
		protected void Opt38(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.CopyFrom(ends);
				if (CheckLAToken(s1, new int[] { 24 }))
				{
					AddWayNode(s1, 0);
				}
				if (CheckLAToken(ends, new int[] { 65 }))
				{
					AddWayNode(ends, 1);
					Expect(ends, 65);
				}
				ends.AddFrom(s1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Same token sets and branches as Alt37.
		/// </summary>
		protected void Alt38(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.MoveFrom(ends);
				WayPointList s2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 48, 40 }))
					{
						AddWayNode(ends, 0);
						subSelectStatementWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 10, 194, 147, 190, 209, 169, 177, 18, 66, 67, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 23, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 24, 200, 182, 72, 195, 79, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 22, 188, 95, 202, 73, 183, 93, 9, 71, 167, 65, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90 }))
					{
						AddWayNode(ends, 1);
						expressionsListWayCalc(ends);
						s2.AddFrom(ends);
					}
					ends.MoveFrom(s2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(s2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Repeats token 30 followed by an expressionWayCalc, adding an exit after zero passes and
		/// after each pass.
		/// </summary>
		protected void Iter15(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.CopyFrom(ends);
				AddWayNode(s1, 0);
				do
				{
					if (CheckLAToken(ends, new int[] { 30 }))
					{
						AddWayNode(ends, 1);
						Expect(ends, 30);
						expressionWayCalc(ends);
						ListAddWithWayNode(s1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(s1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Either a lone token 10, or token 159 with a bracketed group holding an optional prefix
		/// and a required token 10.
		/// </summary>
		protected void Alt39(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.MoveFrom(ends);
				WayPointList s2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 10 }))
					{
						AddWayNode(ends, 0);
						Expect(ends, 10);
						s2.AddFrom(ends);
					}
					ends.CopyFrom(s1);
					if (CheckLAToken(ends, new int[] { 159 }))
					{
						AddWayNode(ends, 1);
						Expect(ends, 159);
						Expect(ends, 40);
						// Opt39's skip path is tagged on token 10, the token expected right after
						// it here.
						Opt39(ends);
						Expect(ends, 10);
						Expect(ends, 41);
						s2.AddFrom(ends);
					}
					ends.MoveFrom(s2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(s2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}

		/// <summary>
		/// Optional prefix: tags the skip path when token 10 follows; the taken path parses an
		/// identifier and then requires token 86.
		/// </summary>
		protected void Opt39(WayPointList ends)
		{
			if (ends.Count == 0) return;
			WayPointList s1 = Helpers.WayPointListCache.Get();
			try
			{
				s1.CopyFrom(ends);
				if (CheckLAToken(s1, new int[] { 10 }))
				{
					AddWayNode(s1, 0);
				}
				if (CheckLAToken(ends, new int[] { 204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166 }))
				{
					AddWayNode(ends, 1);
					identifierWayCalc(ends);
					Expect(ends, 86);
				}
				ends.AddFrom(s1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(s1);
			}
		}
	}
}
