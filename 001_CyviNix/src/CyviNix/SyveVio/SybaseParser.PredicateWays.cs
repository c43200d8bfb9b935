/*
 * Explores, in parallel, every way the upcoming tokens can be read through a group of grammar
 * alternatives, optional parts and repetitions used for predicates, comparisons and operator
 * chains. Each method takes the current way points in ends and leaves in it only those that
 * survive its rule, and every method returns at once when handed an empty list. Alternatives
 * restart each branch from a saved copy of the input and take the union of what survives, so when
 * branches share a lookahead token, all of them are followed rather than one being picked. Each
 * branch taken is tagged with AddWayNode and its position. Scratch lists are borrowed from
 * Helpers.WayPointListCache and returned in finally blocks, so each Get is matched by a Put even
 * if a step throws.
 */
using System.Xml.Serialization;

namespace CyviNix.SyveVio
{
	internal partial class SybaseParser : BaseParser
	{
        /// <summary>
        /// Two alternatives: 67 followed by expressionNotWayCalc, or expressionLogicalTermWayCalc.
        /// Token 67 is also in the second branch's lookahead set, so a leading 67 that passes the
        /// extra guard is followed down both branches, and ends comes back holding the survivors of
        /// both.
        /// </summary>
        protected void Alt12(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			// inEnds keeps the incoming way points so that each branch can restart from the same
			// state, while outEnds collects what every branch leaves behind.
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				// MoveFrom hands the input over to inEnds, and CopyFrom rebuilds ends from it
				// before each branch, so tokens consumed in one branch never carry into the next.
				inEnds.MoveFrom(ends);
				WayPointList outEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(inEnds);
					// The 67 branch is tried only if CheckLA2NotToken passes for 14, 15 and 16.
					// These are the tokens that Alt15's last three branches Expect right after an
					// optional 67 (see Opt22, Opt24 and Opt25).
					if (CheckLA2NotToken(ends, new int[]{14, 15, 16}))
					{
						if (CheckLAToken(ends, new int[]{67}))
						{
							AddWayNode(ends, 0);
							Expect(ends, 67);
							expressionNotWayCalc(ends);
							// AddFrom accumulates rather than replaces, so the survivors of every
							// branch end up together.
							outEnds.AddFrom(ends);
						}
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{197, 126, 3, 49, 2, 127, 170, 150, 14, 185, 11, 191, 143, 84, 172, 208, 91, 151, 203, 176, 47, 1, 60, 44, 148, 198, 201, 200, 183, 64, 188, 67, 179, 171, 6, 133, 57, 16, 182, 163, 195, 209, 48, 146, 10, 43, 199, 21, 204, 168, 180, 156, 4, 59, 187, 46, 177, 88, 62, 132, 186, 193, 75, 12, 137, 184, 147, 174, 79, 164, 63, 167, 119, 78, 162, 178, 207, 9, 72, 52, 68, 165, 8, 181, 61, 41, 145, 159, 87, 194, 196, 166, 205, 116, 160, 89, 192, 144, 141, 149, 169, 53, 69, 15, 54, 140, 90, 45, 51, 161, 152, 70, 13, 7, 138, 58, 142, 173, 5, 175, 189, 202, 206, 71, 190}))
					{
						AddWayNode(ends, 1);
						expressionLogicalTermWayCalc(ends);
						outEnds.AddFrom(ends);
					}
					// The result is the union of all branches. If no check passed, outEnds is
					// empty and so is ends, and each method here returns at once when handed it.
					ends.MoveFrom(outEnds);
				}
				finally
				{
					// Both scratch lists go back to the cache in the reverse order of taking them,
					// and the nested try blocks make sure this happens even when a nested rule
					// throws.
					Helpers.WayPointListCache.Put(outEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// Three alternatives: a logical expression between 21 and 22; an operand from Alt14
        /// followed by a tail from Alt15; or 75 followed by a sub-select between 21 and 22. Token
        /// 21 starts branch 0 and is also in branch 1's set, so with a leading 21 both readings are
        /// carried forward, and later tokens decide which survive.
        /// </summary>
        protected void Alt13(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.MoveFrom(ends);
				WayPointList outEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{21}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 21);
						expressionLogicalWayCalc(ends);
						Expect(ends, 22);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{197, 126, 3, 49, 2, 127, 170, 150, 14, 185, 11, 191, 143, 84, 172, 208, 91, 151, 203, 176, 47, 1, 60, 44, 148, 198, 201, 200, 183, 64, 188, 67, 179, 171, 6, 133, 57, 16, 182, 163, 195, 209, 48, 146, 10, 43, 199, 21, 204, 168, 180, 156, 4, 59, 187, 46, 177, 88, 62, 132, 186, 207, 12, 137, 184, 147, 174, 79, 164, 63, 167, 119, 78, 162, 178, 9, 72, 52, 68, 165, 8, 181, 61, 41, 145, 159, 87, 194, 196, 193, 166, 205, 116, 160, 89, 192, 144, 141, 149, 169, 53, 69, 15, 54, 140, 90, 45, 51, 161, 152, 70, 13, 7, 138, 58, 142, 173, 5, 175, 189, 202, 206, 71, 190}))
					{
						// Alt14 and Alt15 run in sequence on the same list, so Alt15 continues
						// from every way Alt14 could end.
						AddWayNode(ends, 1);
						Alt14(ends);
						Alt15(ends);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{75}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 75);
						Expect(ends, 21);
						subSelectStatementWayCalc(ends);
						Expect(ends, 22);
						outEnds.AddFrom(ends);
					}
					ends.MoveFrom(outEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(outEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// An optional left operand. Branch 0 consumes nothing and is open only when
        /// fStrictLogicalExpressions is false; branch 1 parses expressionWayCalc. Branch 0's
        /// lookahead set is exactly the tokens that start Alt15's branches: 71, 14, 15, 16, 67, 68
        /// and the comparison set. In non-strict mode, therefore, Alt13's branch 1 can begin
        /// directly with the tail.
        /// </summary>
        protected void Alt14(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.MoveFrom(ends);
				WayPointList outEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(inEnds);
					// The empty branch consumes no token; the way point only receives its tag
					// before going to outEnds.
					if (!fStrictLogicalExpressions && CheckLAToken(ends, new int[]{71, 14, 16, 15, 205, 203, 208, 68, 204, 209, 202, 84, 67, 207, 206}))
					{
						AddWayNode(ends, 0);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{127, 126, 3, 49, 2, 170, 150, 185, 11, 171, 143, 160, 172, 161, 151, 91, 176, 47, 1, 60, 44, 148, 198, 201, 200, 183, 64, 188, 179, 137, 6, 133, 57, 182, 142, 21, 166, 146, 43, 199, 163, 168, 180, 156, 4, 10, 187, 59, 177, 88, 62, 132, 186, 193, 12, 195, 69, 184, 147, 48, 79, 174, 164, 63, 167, 119, 78, 162, 51, 9, 72, 46, 165, 8, 181, 61, 41, 145, 159, 87, 194, 140, 116, 89, 192, 144, 141, 149, 169, 53, 178, 54, 90, 45, 52, 191, 152, 70, 13, 7, 138, 58, 173, 5, 175, 189, 197, 196, 190}))
					{
						AddWayNode(ends, 1);
						expressionWayCalc(ends);
						outEnds.AddFrom(ends);
					}
					ends.MoveFrom(outEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(outEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// Six alternative tails after the operand, several of which share lookahead. With 67 next,
        /// branches 3, 4 and 5 all pass their checks, and each runs its Opt method, which Expects
        /// 67. The following Expect of 14, 15 or 16 then decides which path lives on. With 68 next,
        /// branch 0 (non-strict mode only) and branch 1 both run, because 68 is also in the
        /// comparison set.
        /// </summary>
        protected void Alt15(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.MoveFrom(ends);
				WayPointList outEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(inEnds);
					// In strict mode this branch is never tried, but a leading 68 still reaches
					// branch 1 through the comparison set.
					if (!fStrictLogicalExpressions)
					{
						if (CheckLAToken(ends, new int[]{68}))
						{
							AddWayNode(ends, 0);
							Expect(ends, 68);
							Alt16(ends);
							outEnds.AddFrom(ends);
						}
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{205, 203, 208, 68, 204, 209, 202, 84, 207, 206}))
					{
						AddWayNode(ends, 1);
						// The comparison operator is followed by Alt17, which allows either a
						// plain expression or a set form starting with 77, 28 or 76.
						comparisonOperatorWayCalc(ends);
						Alt17(ends);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{71}))
					{
						AddWayNode(ends, 2);
						// After 71, Opt21 may take a 67, and Alt18 then requires one of 72, 70, 69
						// or 73; the last three are accepted only when ServerVersion is 9 or
						// higher.
						Expect(ends, 71);
						Opt21(ends);
						Alt18(ends);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{14, 67}))
					{
						AddWayNode(ends, 3);
						Opt22(ends);
						Expect(ends, 14);
						// Optional 67, then 14 and an expression, then an optional 74 followed by
						// an expression (see Opt23).
						expressionWayCalc(ends);
						Opt23(ends);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{15, 67}))
					{
						AddWayNode(ends, 4);
						Opt24(ends);
						Expect(ends, 15);
						// Two expressions joined by 66.
						expressionWayCalc(ends);
						Expect(ends, 66);
						expressionWayCalc(ends);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{67, 16}))
					{
						AddWayNode(ends, 5);
						Opt25(ends);
						// Optional 67, then 16, then Alt19 between 21 and 22.
						Expect(ends, 16);
						Expect(ends, 21);
						Alt19(ends);
						Expect(ends, 22);
						outEnds.AddFrom(ends);
					}
					ends.MoveFrom(outEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(outEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// Reached only from Alt15's branch 0 after 68. It accepts exactly one of 69 (tag 0) or 70
        /// (tag 1); any other next token leaves ends empty.
        /// </summary>
        protected void Alt16(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.MoveFrom(ends);
				WayPointList outEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{69}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 69);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{70}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 70);
						outEnds.AddFrom(ends);
					}
					ends.MoveFrom(outEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(outEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// The right side of a comparison: either an expression or expressionCompWithSetWayCalc.
        /// The expression set contains none of 77, 28 or 76, so a leading 77 goes to branch 1 only.
        /// </summary>
        protected void Alt17(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.MoveFrom(ends);
				WayPointList outEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{127, 126, 3, 49, 2, 170, 150, 185, 11, 171, 143, 160, 172, 161, 151, 91, 176, 47, 1, 60, 44, 148, 198, 201, 200, 183, 64, 188, 179, 137, 6, 133, 57, 182, 142, 21, 166, 146, 43, 199, 163, 168, 180, 156, 4, 10, 187, 59, 177, 88, 62, 132, 186, 193, 12, 195, 69, 184, 147, 48, 79, 174, 164, 63, 167, 119, 78, 162, 51, 9, 72, 46, 165, 8, 181, 61, 41, 145, 159, 87, 194, 140, 116, 89, 192, 144, 141, 149, 169, 53, 178, 54, 90, 45, 52, 191, 152, 70, 13, 7, 138, 58, 173, 5, 175, 189, 197, 196, 190}))
					{
						AddWayNode(ends, 0);
						expressionWayCalc(ends);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{77, 28, 76}))
					{
						AddWayNode(ends, 1);
						expressionCompWithSetWayCalc(ends);
						outEnds.AddFrom(ends);
					}
					ends.MoveFrom(outEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(outEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// An optional 67 before Alt18. inEnds is a copy of the input that stands for skipping the
        /// 67, and it is tagged 0 only when the next token is 69, 72, 70 or 73, the tokens Alt18
        /// can start with. The taking path is tagged 1 and consumes 67. Both paths are merged into
        /// ends for Alt18.
        /// </summary>
        protected void Opt21(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.CopyFrom(ends);
				// This skip check ignores ServerVersion. Below version 9, a next token of 70 still
				// passes here, but Alt18 then offers only its 72 branch.
				if (CheckLAToken(inEnds, new int[]{69, 72, 70, 73}))
				{
					AddWayNode(inEnds, 0);
				}
				if (CheckLAToken(ends, new int[]{67}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 67);
				}
				// AddFrom merges the skip path with whatever ends holds after the optional step.
				ends.AddFrom(inEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// Tags stay 0 to 3 whatever ServerVersion is, so a tag always means the same token: 72,
        /// 70, 69 or 73. With ServerVersion 8 and 70 next, only the 72 check runs; it fails, and
        /// ends comes back empty.
        /// </summary>
        protected void Alt18(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.MoveFrom(ends);
				WayPointList outEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{72}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 72);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (ServerVersion >= 9)
					{
						if (CheckLAToken(ends, new int[]{70}))
						{
							AddWayNode(ends, 1);
							Expect(ends, 70);
							outEnds.AddFrom(ends);
						}
					}
					ends.CopyFrom(inEnds);
					if (ServerVersion >= 9)
					{
						if (CheckLAToken(ends, new int[]{69}))
						{
							AddWayNode(ends, 2);
							Expect(ends, 69);
							outEnds.AddFrom(ends);
						}
					}
					ends.CopyFrom(inEnds);
					if (ServerVersion >= 9)
					{
						if (CheckLAToken(ends, new int[]{73}))
						{
							AddWayNode(ends, 3);
							Expect(ends, 73);
							outEnds.AddFrom(ends);
						}
					}
					ends.MoveFrom(outEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(outEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// Same shape as Opt21. The skip path is tagged 0 when 14 is next, since Alt15's branch 3
        /// Expects 14 right after; the taking path is tagged 1 and consumes 67.
        /// </summary>
        protected void Opt22(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.CopyFrom(ends);
				if (CheckLAToken(inEnds, new int[]{14}))
				{
					AddWayNode(inEnds, 0);
				}
				if (CheckLAToken(ends, new int[]{67}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 67);
				}
				ends.AddFrom(inEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// Unlike the other Opt methods, the skip path is tagged 0 without any lookahead check and
        /// is always merged back. The taking path needs 74 followed by an expression.
        /// </summary>
        protected void Opt23(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.CopyFrom(ends);
				AddWayNode(inEnds, 0);
				if (CheckLAToken(ends, new int[]{74}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 74);
					expressionWayCalc(ends);
				}
				ends.AddFrom(inEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// The skip path is tagged when 15 is next, matching the Expect of 15 in Alt15's branch 4;
        /// the taking path consumes 67.
        /// </summary>
        protected void Opt24(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.CopyFrom(ends);
				if (CheckLAToken(inEnds, new int[]{15}))
				{
					AddWayNode(inEnds, 0);
				}
				if (CheckLAToken(ends, new int[]{67}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 67);
				}
				ends.AddFrom(inEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// The skip path is tagged when 16 is next, matching the Expect of 16 in Alt15's branch 5;
        /// the taking path consumes 67.
        /// </summary>
        protected void Opt25(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.CopyFrom(ends);
				if (CheckLAToken(inEnds, new int[]{16}))
				{
					AddWayNode(inEnds, 0);
				}
				if (CheckLAToken(ends, new int[]{67}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 67);
				}
				ends.AddFrom(inEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// What Alt15's branch 5 reads between 21 and 22: a sub-select when 21 or 33 is next, or an
        /// expression list. Token 21 is in both sets, so a leading 21 is explored both ways.
        /// </summary>
        protected void Alt19(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.MoveFrom(ends);
				WayPointList outEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{21, 33}))
					{
						AddWayNode(ends, 0);
						subSelectStatementWayCalc(ends);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{127, 126, 3, 49, 2, 170, 150, 185, 11, 171, 143, 160, 172, 161, 151, 91, 176, 47, 1, 60, 44, 148, 198, 201, 200, 183, 64, 188, 179, 137, 6, 133, 57, 182, 142, 21, 166, 146, 43, 199, 163, 168, 180, 156, 4, 10, 187, 59, 177, 88, 62, 132, 186, 193, 12, 195, 69, 184, 147, 48, 79, 174, 164, 63, 167, 119, 78, 162, 51, 9, 72, 46, 165, 8, 181, 61, 41, 145, 159, 87, 194, 140, 116, 89, 192, 144, 141, 149, 169, 53, 178, 54, 90, 45, 52, 191, 152, 70, 13, 7, 138, 58, 173, 5, 175, 189, 197, 196, 190}))
					{
						AddWayNode(ends, 1);
						expressionsListWayCalc(ends);
						outEnds.AddFrom(ends);
					}
					ends.MoveFrom(outEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(outEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// Three alternatives built around 68 and 84: a single Alt21 token, 84 then 68, or 68 then
        /// 84. With 68 next, branch 0 (through Alt21) and branch 2 both run. Branch 0 stops after
        /// the single 68, while branch 2 also needs 84, so both survive when 84 follows.
        /// </summary>
        protected void Alt20(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.MoveFrom(ends);
				WayPointList outEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(inEnds);
					// This is Alt15's comparison set without 84, because 84 here starts only
					// branch 1.
					if (CheckLAToken(ends, new int[]{205, 203, 208, 68, 204, 209, 202, 207, 206}))
					{
						AddWayNode(ends, 0);
						Alt21(ends);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{84}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 84);
						Expect(ends, 68);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{68}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 68);
						Expect(ends, 84);
						outEnds.AddFrom(ends);
					}
					ends.MoveFrom(outEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(outEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// Nine single-token branches, tagged 0 to 8 for 68 and then 202 to 209 in that order. Each
        /// set holds one distinct token, so at most one branch matches a given next token.
        /// </summary>
        protected void Alt21(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.MoveFrom(ends);
				WayPointList outEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{68}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 68);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{202}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 202);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{203}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 203);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{204}))
					{
						AddWayNode(ends, 3);
						Expect(ends, 204);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{205}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 205);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{206}))
					{
						AddWayNode(ends, 5);
						Expect(ends, 206);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{207}))
					{
						AddWayNode(ends, 6);
						Expect(ends, 207);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{208}))
					{
						AddWayNode(ends, 7);
						Expect(ends, 208);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{209}))
					{
						AddWayNode(ends, 8);
						Expect(ends, 209);
						outEnds.AddFrom(ends);
					}
					ends.MoveFrom(outEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(outEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// Three single-token branches for 28, 76 and 77, tagged 0, 1 and 2; these are the same
        /// tokens that start Alt17's set branch.
        /// </summary>
        protected void Alt22(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.MoveFrom(ends);
				WayPointList outEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{28}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 28);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{76}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 76);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{77}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 77);
						outEnds.AddFrom(ends);
					}
					ends.MoveFrom(outEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(outEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// Zero or more repetitions of an Alt23 operator followed by expressionFactorWayCalc.
        /// inEnds starts as the input tagged 0, which is the zero-repetition result. Each pass is
        /// tagged 1, and ListAddWithWayNode adds its ends to inEnds with tag 0. With two operators
        /// ahead, inEnds ends up holding three groups: the input, the ends after one pass and the
        /// ends after two.
        /// </summary>
        protected void Iter10(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.CopyFrom(ends);
				AddWayNode(inEnds, 0);
				// The loop repeats while ends still holds way points. ends is not reset between
				// passes, so each pass continues from where the previous one stopped.
				do
				{
					// The start set is exactly Alt23's six tokens, 78 to 83.
					if (CheckLAToken(ends, new int[]{79, 78, 82, 83, 80, 81}))
					{
						AddWayNode(ends, 1);
						Alt23(ends);
						expressionFactorWayCalc(ends);
						ListAddWithWayNode(inEnds, ends, 0);
					}
				}
				while (ends.Count != 0);
				// The result is everything gathered in inEnds, not just what the last pass left.
				ends.MoveFrom(inEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// Six single-token branches, tagged 0 to 5 for 78, 79, 80, 81, 82 and 83. The tags follow
        /// this method's order, not the order of Iter10's check set.
        /// </summary>
        protected void Alt23(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.MoveFrom(ends);
				WayPointList outEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{78}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 78);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{79}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 79);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{80}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 80);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{81}))
					{
						AddWayNode(ends, 3);
						Expect(ends, 81);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{82}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 82);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{83}))
					{
						AddWayNode(ends, 5);
						Expect(ends, 83);
						outEnds.AddFrom(ends);
					}
					ends.MoveFrom(outEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(outEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// Same scheme as Iter10, with Alt24 as the operator and expressionUnaryWayCalc as the
        /// operand. The start set matches Alt24's tokens, 84, 85 and 86, and inEnds collects the
        /// results after zero, one or more passes.
        /// </summary>
        protected void Iter11(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.CopyFrom(ends);
				AddWayNode(inEnds, 0);
				do
				{
					if (CheckLAToken(ends, new int[]{86, 84, 85}))
					{
						AddWayNode(ends, 1);
						Alt24(ends);
						expressionUnaryWayCalc(ends);
						ListAddWithWayNode(inEnds, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(inEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// Tags 0, 1 and 2 stand for 84, 85 and 86; any other next token leaves ends empty.
        /// </summary>
        protected void Alt24(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.MoveFrom(ends);
				WayPointList outEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{84}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 84);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{85}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 85);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{86}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 86);
						outEnds.AddFrom(ends);
					}
					ends.MoveFrom(outEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(outEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// Either one of 79, 78 or 87 (via Alt26) followed by expressionUnaryWayCalc, or
        /// expressionTermWayCalc. The term set contains none of 79, 78 or 87, so unlike most
        /// alternatives here, a leading one of these tokens leads down branch 0 only.
        /// </summary>
        protected void Alt25(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.MoveFrom(ends);
				WayPointList outEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{79, 78, 87}))
					{
						AddWayNode(ends, 0);
						Alt26(ends);
						expressionUnaryWayCalc(ends);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{127, 126, 3, 49, 2, 150, 170, 176, 185, 11, 171, 143, 160, 172, 161, 151, 91, 146, 47, 1, 60, 44, 148, 198, 201, 200, 183, 64, 188, 179, 137, 6, 133, 57, 182, 142, 21, 166, 43, 199, 163, 168, 180, 156, 4, 10, 187, 59, 177, 88, 62, 132, 186, 193, 12, 195, 69, 184, 48, 174, 147, 63, 167, 119, 162, 51, 9, 72, 46, 165, 164, 8, 181, 61, 41, 145, 159, 194, 140, 116, 89, 192, 144, 141, 149, 169, 53, 178, 54, 90, 45, 52, 191, 152, 70, 13, 7, 138, 58, 173, 5, 175, 189, 197, 196, 190}))
					{
						AddWayNode(ends, 1);
						expressionTermWayCalc(ends);
						outEnds.AddFrom(ends);
					}
					ends.MoveFrom(outEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(outEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}

        /// <summary>
        /// Tags 0, 1 and 2 stand for 79, 78 and 87, the same tokens that Alt25's branch 0 checks
        /// for.
        /// </summary>
        protected void Alt26(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList inEnds = Helpers.WayPointListCache.Get();
			try
			{
				inEnds.MoveFrom(ends);
				WayPointList outEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{79}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 79);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{78}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 78);
						outEnds.AddFrom(ends);
					}
					ends.CopyFrom(inEnds);
					if (CheckLAToken(ends, new int[]{87}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 87);
						outEnds.AddFrom(ends);
					}
					ends.MoveFrom(outEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(outEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(inEnds);
			}
		}
	}

}
