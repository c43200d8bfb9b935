/*
 * Computes, for one part of the PostgreSQL grammar, which parse way points can follow from a set
 * of starting points. The set is a WayPointList passed in as ends and rewritten in place. Every
 * method has one of three shapes. An AltNN choice runs each branch from a saved copy of the input
 * and gathers the results of every branch whose lookahead check passes. An OptNN option joins the
 * points that skip the element with those that parse it, and an IterNN repetition gathers exit
 * points until the working list runs dry. Branch numbers go to AddWayNode as each branch is
 * entered, and every scratch list comes from and returns to Helpers.WayPointListCache. Methods
 * call each other downward, for example Alt56 to Alt57 to Alt59 to Alt60, so each leaves its
 * result in ends for the caller's next step.
 */
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Recursive descent SQL parser.
	/// </summary>
	/// <remarks>
	/// This class represents a PostgreSQL-specific SQL parser.
	/// </remarks>
	internal partial class PostgreSQLParser : BaseParser
	{
		/// <summary>
		/// Chooses among nine single-token branches: tokens 11, 12, 13, 51, 77, 78, 79, 85 and 86,
		/// numbered 0 to 8 in that order. For example, a next token of 79 takes branch 6. The
		/// result in ends is the union of the way points left by every branch that matched.
		/// </summary>
		protected void Alt54(WayPointList ends)
		{
			// An empty input means there are no live way points to extend, so ends stays empty.
			// This same guard opens every method here.
			if (ends.Count == 0) return;// empty list
			// save holds the starting way points for the whole choice. It is a pooled list and
			// must go back through Put in the finally block, even when a branch throws.
			WayPointList save = Helpers.WayPointListCache.Get();
			try
			{
				// From here on, ends is scratch space, and each branch below refills it from save
				// before running.
				save.MoveFrom(ends);
				// Collects the way points produced by each matching branch. It is what ends
				// becomes once all branches have been tried.
				WayPointList saveErrPoints = Helpers.WayPointListCache.Get();
				try
				{
					// Resetting from save before each branch keeps the branches independent.
					// Without it, a branch would start from the points left by the previous
					// branch.
					ends.CopyFrom(save);
					// CheckLAToken tests the lookahead against this branch's first-token set. Only
					// a passing check lets the branch extend ends and add to the collected
					// results.
					if (CheckLAToken(ends, new[] {11}))
					{
						// The number given to AddWayNode is this branch's position in the choice,
						// counted from zero.
						AddWayNode(ends, 0);
						Expect(ends, 11);
						// Results are added rather than replaced, so when more than one branch
						// applies, all of their end points survive.
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if (CheckLAToken(ends, new[] {12}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 12);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if (CheckLAToken(ends, new[] {13}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 13);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if (CheckLAToken(ends, new[] {51}))
					{
						AddWayNode(ends, 3);
						Expect(ends, 51);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if (CheckLAToken(ends, new[] {77}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 77);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if (CheckLAToken(ends, new[] {78}))
					{
						AddWayNode(ends, 5);
						Expect(ends, 78);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if (CheckLAToken(ends, new[] {79}))
					{
						AddWayNode(ends, 6);
						Expect(ends, 79);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if (CheckLAToken(ends, new[] {85}))
					{
						AddWayNode(ends, 7);
						Expect(ends, 85);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if (CheckLAToken(ends, new[] {86}))
					{
						AddWayNode(ends, 8);
						Expect(ends, 86);
						saveErrPoints.AddFrom(ends);
					}

				    // Replaces the caller's way points with everything the branches produced. A
				    // branch whose check failed adds nothing here.
				    ends.MoveFrom(saveErrPoints);
				}
				finally
				{
					// The inner finally returns this list to the pool before save is returned, on
					// every exit path.
					Helpers.WayPointListCache.Put(saveErrPoints);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(save);
			}
			
		} // Alt54

		/// <summary>
		/// Handles token 86 followed by an identifier, repeated zero or more times. Exit points are
		/// gathered in source, starting with the starting points themselves (zero rounds), tagged
		/// with node 0. The points after each completed round are added in turn. With two rounds,
		/// source ends up holding the points after zero, one and two rounds, and that whole set
		/// becomes the new ends.
		/// </summary>
		protected void Iter24(WayPointList ends)
		{
			if (ends.Count == 0) return;// empty list
			WayPointList source = Helpers.WayPointListCache.Get();
			try
			{
				// The copy is taken before any round runs, so skipping the repetition entirely is
				// always among the results.
				source.CopyFrom(ends);
				AddWayNode(source, 0);
				do
				{
					// Each pass tries one more round on ends. The loop stops only when ends is
					// empty, so stopping depends on the calls made in the body, the lookahead
					// check among them, eventually leaving no way points.
					if (CheckLAToken(ends, new[] {86}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 86);
						identifierWayCalc(ends);

						// Adds the points reached after this round to the exit set, tagged with
						// node 0 like the starting points.
						ListAddWithWayNode(source, ends, 0);
					}
				} while (ends.Count != 0);

				// The caller receives every exit point gathered, not only those from the last
				// round.
				ends.MoveFrom(source);
			}
			finally
			{
				Helpers.WayPointListCache.Put(source);
			}
		} // Iter24

		/// <summary>
		/// Same repetition as Iter24 (token 86 then an identifier, zero or more times), with the
		/// same way of gathering exits and the same stopping rule.
		/// </summary>
		protected void Iter25(WayPointList ends)
		{
			if (ends.Count == 0) return;// empty list
			WayPointList source = Helpers.WayPointListCache.Get();
			try
			{
				source.CopyFrom(ends);
				AddWayNode(source, 0);
				do
				{
					if (CheckLAToken(ends, new[] {86}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 86);
						identifierWayCalc(ends);

						ListAddWithWayNode(source, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(source);
			}
			finally
			{
				Helpers.WayPointListCache.Put(source);
			}
		} // Iter25

		/// <summary>
		/// Optional single token 3. The result is the points that parse it (node 1) plus the points
		/// that skip it (node 0).
		/// </summary>
		protected void Opt43(WayPointList ends)
		{// optional list
			if (ends.Count == 0) return;// empty list
			WayPointList source = Helpers.WayPointListCache.Get();
			try
			{
				// source is copied before the check because the parsing path rewrites ends. The
				// copy serves as the skip path.
				source.CopyFrom(ends);

				AddWayNode(source, 0);
				if (CheckLAToken(ends, new[] {3}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 3);
				}

				// Joins both paths. When the lookahead is not 3, the skip points in source still
				// carry the result forward.
				ends.AddFrom(source);
	
			}
			finally
			{
				Helpers.WayPointListCache.Put(source);
			}
		} // Opt43

		/// <summary>
		/// Two-way choice: a token from the first set is parsed by identifierWayCalc as branch 0,
		/// and token 3 is expected directly as branch 1.
		/// </summary>
		protected void Alt55(WayPointList ends)
		{
			if (ends.Count == 0) return;// empty list
			WayPointList save = Helpers.WayPointListCache.Get();
			try
			{
				save.MoveFrom(ends);
				WayPointList saveErrPoints = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(save);
					// This token set recurs in Alt56 and Opt51, and without 1 and 2 in Alt64. The
					// copies must be kept consistent when one of them changes.
					if (
												CheckLAToken(ends, new[] {
													204, 211, 170, 18, 188, 205, 196, 202, 176, 191,
													200, 199, 186, 195, 167, 212, 201, 175, 194, 206,
													203, 168, 190, 209, 183, 20, 171, 181, 173, 192,
													180, 187, 1, 207, 185, 2, 215, 213, 214, 169,
													17, 177, 174, 21, 197, 184, 210, 189, 198, 178,
													208, 193, 19, 182, 172, 179, 166})
												)
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {3}) )
					{
						AddWayNode(ends, 1);
						Expect(ends, 3);
						saveErrPoints.AddFrom(ends);
					}

				    ends.MoveFrom(saveErrPoints);
				}
				finally
				{
					Helpers.WayPointListCache.Put(saveErrPoints);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(save);
			}
			
		} // Alt55

		/// <summary>
		/// Chooses between SQLTypeUserWayCalc, for tokens in the set Alt55 uses for identifiers,
		/// and Alt57, for the second set. The second set, 48 tokens, is exactly the union of the
		/// four first-token sets inside Alt57. A token added to an Alt57 branch but not here would
		/// never reach Alt57.
		/// </summary>
		protected void Alt56(WayPointList ends)
		{
			if (ends.Count == 0) return;// empty list
			WayPointList save = Helpers.WayPointListCache.Get();
			try
			{
				save.MoveFrom(ends);
				WayPointList saveErrPoints = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(save);
					if (
												CheckLAToken(ends, new[] {
													204, 211, 170, 18, 188, 205, 196, 202, 176, 191,
													200, 199, 186, 195, 167, 212, 201, 175, 194, 206,
													203, 168, 190, 209, 183, 20, 171, 181, 173, 192,
													180, 187, 1, 207, 185, 2, 215, 213, 214, 169,
													17, 177, 174, 21, 197, 184, 210, 189, 198, 178,
													208, 193, 19, 182, 172, 179, 166})
												)
					{
						AddWayNode(ends, 0);
						SQLTypeUserWayCalc(ends);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {
									116, 154, 125, 144, 140, 151, 129, 136, 118, 147,
									139, 106, 145, 149, 128, 150, 152, 123, 130, 142,
									138, 126, 137, 134, 108, 135, 141, 120, 133, 112,
									111, 114, 148, 110, 117, 155, 109, 131, 132, 153,
									115, 146, 113, 124, 119, 122, 127, 107
									}) )
					{
						AddWayNode(ends, 1);
						Alt57(ends);
						saveErrPoints.AddFrom(ends);
					}			

				    ends.MoveFrom(saveErrPoints);
				}
				finally
				{
					Helpers.WayPointListCache.Put(saveErrPoints);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(save);
			}
			
		} // Alt56

		/// <summary>
		/// Four branches. Branch 0 hands single tokens to Alt58, and branch 1 runs Alt59 then
		/// Opt46. Branch 2 runs Alt61 then Opt47, and branch 3 runs Alt62, Opt49 and Opt50. Tokens
		/// 138 and 140 pass both branch 0 and branch 3, so both continuations are collected: one
		/// ending after the bare token, and one that may go on to the optional suffixes.
		/// </summary>
		protected void Alt57(WayPointList ends)
		{
			if (ends.Count == 0) return;// empty list
			WayPointList save = Helpers.WayPointListCache.Get();
			try
			{
				save.MoveFrom(ends);
				WayPointList saveErrPoints = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(save);
					// Tokens 106 to 141 except 121, which here appears only as the token after 120
					// inside Alt58.
					if ( CheckLAToken(ends, new[] {
									116, 125, 140, 129, 136, 118, 139, 106, 128, 123,
									130, 138, 126, 137, 134, 108, 135, 141, 120, 133,
									112, 111, 114, 110, 117, 109, 131, 132, 115, 113,
									124, 119, 122, 127, 107
									}) )
					{
						AddWayNode(ends, 0);
						Alt58(ends);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					// Tokens 142 and 144 to 153. 143 is left out because in Alt59 it is only
					// expected after another token.
					if ( CheckLAToken(ends, new[] {
									146, 150, 147, 144, 149, 151, 152, 145, 153, 142, 148}) )
					{
						AddWayNode(ends, 1);
						Alt59(ends);
						Opt46(ends);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					// The same pair that Alt61 splits into its branches 0 and 1.
					if ( CheckLAToken(ends, new[] {155, 154}) )
					{
						AddWayNode(ends, 2);
						Alt61(ends);
						Opt47(ends);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					// Overlaps branch 0's set, so for 138 or 140 both branches run from the same
					// saved points.
					if ( CheckLAToken(ends, new[] {140, 138})
										)
					{
						AddWayNode(ends, 3);
						Alt62(ends);
						Opt49(ends);
						Opt50(ends);
						saveErrPoints.AddFrom(ends);
					}

				    ends.MoveFrom(saveErrPoints);
				}
				finally
				{
					Helpers.WayPointListCache.Put(saveErrPoints);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(save);
			}
			
		} // Alt57

		/// <summary>
		/// Thirty-five single-token branches, one for each token from 106 to 141 except 121. The
		/// branch number is the token minus 106 up to 119, and the token minus 107 from 122 on,
		/// because 120 takes branch 14 and carries 121 with it. For example, token 125 takes branch
		/// 18.
		/// </summary>
		protected void Alt58(WayPointList ends)
		{
			if (ends.Count == 0) return;// empty list
			WayPointList save = Helpers.WayPointListCache.Get();
			try
			{
				save.MoveFrom(ends);
				WayPointList saveErrPoints = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {106})	)
					{
						AddWayNode(ends, 0);
						Expect(ends, 106);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {107})	)
					{
						AddWayNode(ends, 1);
						Expect(ends, 107);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {108})	)
					{
						AddWayNode(ends, 2);
						Expect(ends, 108);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {109})	)
					{
						AddWayNode(ends, 3);
						Expect(ends, 109);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {110})	)
					{
						AddWayNode(ends, 4);
						Expect(ends, 110);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {111})	)
					{
						AddWayNode(ends, 5);
						Expect(ends, 111);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {112})	)
					{
						AddWayNode(ends, 6);
						Expect(ends, 112);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {113})	)
					{
						AddWayNode(ends, 7);
						Expect(ends, 113);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {114})	)
					{
						AddWayNode(ends, 8);
						Expect(ends, 114);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {115})	)
					{
						AddWayNode(ends, 9);
						Expect(ends, 115);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {116})	)
					{
						AddWayNode(ends, 10);
						Expect(ends, 116);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {117})	)
					{
						AddWayNode(ends, 11);
						Expect(ends, 117);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {118})	)
					{
						AddWayNode(ends, 12);
						Expect(ends, 118);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {119})	)
					{
						AddWayNode(ends, 13);
						Expect(ends, 119);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					// Branch 14 is the only two-token branch here: 120 must be followed by 121.
					// The second token is checked by Expect, not by the lookahead test.
					if ( CheckLAToken(ends, new[] {120})	)
					{
						AddWayNode(ends, 14);
						Expect(ends, 120);
						Expect(ends, 121);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {122})	)
					{
						AddWayNode(ends, 15);
						Expect(ends, 122);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {123})	)
					{
						AddWayNode(ends, 16);
						Expect(ends, 123);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {124})	)
					{
						AddWayNode(ends, 17);
						Expect(ends, 124);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {125})	)
					{
						AddWayNode(ends, 18);
						Expect(ends, 125);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {126})	)
					{
						AddWayNode(ends, 19);
						Expect(ends, 126);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {127})	)
					{
						AddWayNode(ends, 20);
						Expect(ends, 127);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {128})	)
					{
						AddWayNode(ends, 21);
						Expect(ends, 128);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {129})	)
					{
						AddWayNode(ends, 22);
						Expect(ends, 129);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {130})	)
					{
						AddWayNode(ends, 23);
						Expect(ends, 130);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {131})	)
					{
						AddWayNode(ends, 24);
						Expect(ends, 131);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {132})	)
					{
						AddWayNode(ends, 25);
						Expect(ends, 132);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {133})	)
					{
						AddWayNode(ends, 26);
						Expect(ends, 133);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {134})	)
					{
						AddWayNode(ends, 27);
						Expect(ends, 134);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {135})	)
					{
						AddWayNode(ends, 28);
						Expect(ends, 135);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {136})	)
					{
						AddWayNode(ends, 29);
						Expect(ends, 136);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {137})	)
					{
						AddWayNode(ends, 30);
						Expect(ends, 137);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {138})	)
					{
						AddWayNode(ends, 31);
						Expect(ends, 138);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {139})	)
					{
						AddWayNode(ends, 32);
						Expect(ends, 139);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {140})	)
					{
						AddWayNode(ends, 33);
						Expect(ends, 140);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {141})	)
					{
						AddWayNode(ends, 34);
						Expect(ends, 141);
						saveErrPoints.AddFrom(ends);
					}

				    ends.MoveFrom(saveErrPoints);
				}
				finally
				{
					Helpers.WayPointListCache.Put(saveErrPoints);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(save);
			}
			
		} // Alt58

		/// <summary>
		/// Eleven branches over tokens 142 to 153. Branch 0 allows an optional 143 after 142 via
		/// Opt44. Branch 2 takes 145 or 146 through Alt60, then an optional 143 via Opt45. The
		/// other branches each expect a single token, except branch 10, which expects two.
		/// </summary>
		protected void Alt59(WayPointList ends)
		{
			if (ends.Count == 0) return;// empty list
			WayPointList save = Helpers.WayPointListCache.Get();
			try
			{
				save.MoveFrom(ends);
				WayPointList saveErrPoints = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {142})	)
					{
						AddWayNode(ends, 0);
						Expect(ends, 142);
						Opt44(ends);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {144})	)
					{
						AddWayNode(ends, 1);
						Expect(ends, 144);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {146, 145})	)
					{
						AddWayNode(ends, 2);
						Alt60(ends);
						Opt45(ends);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {147})	)
					{
						AddWayNode(ends, 3);
						Expect(ends, 147);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {148})	)
					{
						AddWayNode(ends, 4);
						Expect(ends, 148);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {149})	)
					{
						AddWayNode(ends, 5);
						Expect(ends, 149);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {150})	)
					{
						AddWayNode(ends, 6);
						Expect(ends, 150);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {151})	)
					{
						AddWayNode(ends, 7);
						Expect(ends, 151);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {152})	)
					{
						AddWayNode(ends, 8);
						Expect(ends, 152);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {153})	)
					{
						AddWayNode(ends, 9);
						Expect(ends, 153);
						saveErrPoints.AddFrom(ends);
					}
					
					// 152 is tested again here after branch 8. When it is next, both branch 8 (152
					// alone) and branch 10 (152 then 143) run from the same saved points, and both
					// results are collected.
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {152})	)
					{
						AddWayNode(ends, 10);
						Expect(ends, 152);
						Expect(ends, 143);
						saveErrPoints.AddFrom(ends);
					}

				    ends.MoveFrom(saveErrPoints);
				}
				finally
				{
					Helpers.WayPointListCache.Put(saveErrPoints);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(save);
			}
			
		} // Alt59

		/// <summary>
		/// Optional 143 after the 142 of Alt59 branch 0. The skip path is node 0 and the parse path
		/// is node 1.
		/// </summary>
		protected void Opt44(WayPointList ends)
		{// optional list
			if (ends.Count == 0) return;// empty list
			WayPointList source = Helpers.WayPointListCache.Get();
			try
			{
				source.CopyFrom(ends);

				AddWayNode(source, 0);
				if (CheckLAToken(ends, new[] {143}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 143);
				}

				ends.AddFrom(source);
	
			}
			finally
			{
				Helpers.WayPointListCache.Put(source);
			}
		} // Opt44

		/// <summary>
		/// Splits 145 and 146 into branches 0 and 1 for Alt59 branch 2, which has already checked
		/// that one of them is next.
		/// </summary>
		protected void Alt60(WayPointList ends)
		{
			if (ends.Count == 0) return;// empty list
			WayPointList save = Helpers.WayPointListCache.Get();
			try
			{
				save.MoveFrom(ends);
				WayPointList saveErrPoints = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {145})	)
					{
						AddWayNode(ends, 0);
						Expect(ends, 145);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {146})	)
					{
						AddWayNode(ends, 1);
						Expect(ends, 146);
						saveErrPoints.AddFrom(ends);
					}

				    ends.MoveFrom(saveErrPoints);
				}
				finally
				{
					Helpers.WayPointListCache.Put(saveErrPoints);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(save);
			}
			
		} // Alt60

		/// <summary>
		/// Optional 143 after Alt60, built the same way as Opt44.
		/// </summary>
		protected void Opt45(WayPointList ends)
		{// optional list
			if (ends.Count == 0) return;// empty list
			WayPointList source = Helpers.WayPointListCache.Get();
			try
			{
				source.CopyFrom(ends);

				AddWayNode(source, 0);
				if (CheckLAToken(ends, new[] {143}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 143);
				}

				ends.AddFrom(source);
	
			}
			finally
			{
				Helpers.WayPointListCache.Put(source);
			}
		} // Opt45

		/// <summary>
		/// Optional group 40, 3, 41 after Alt59. Only 40 is checked ahead; 3 and 41 are left to
		/// Expect.
		/// </summary>
		protected void Opt46(WayPointList ends)
		{// optional list
			if (ends.Count == 0) return;// empty list
			WayPointList source = Helpers.WayPointListCache.Get();
			try
			{
				source.CopyFrom(ends);

				AddWayNode(source, 0);
				if (CheckLAToken(ends, new[] {40}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 40);
					Expect(ends, 3);
					Expect(ends, 41);
				}

				ends.AddFrom(source);
	
			}
			finally
			{
				Helpers.WayPointListCache.Put(source);
			}
		} // Opt46

		/// <summary>
		/// Branch numbers follow this method's order, 154 then 155, not the order of the set in
		/// Alt57's check.
		/// </summary>
		protected void Alt61(WayPointList ends)
		{
			if (ends.Count == 0) return;// empty list
			WayPointList save = Helpers.WayPointListCache.Get();
			try
			{
				save.MoveFrom(ends);
				WayPointList saveErrPoints = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {154})	)
					{
						AddWayNode(ends, 0);
						Expect(ends, 154);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {155})	)
					{
						AddWayNode(ends, 1);
						Expect(ends, 155);
						saveErrPoints.AddFrom(ends);
					}

				    ends.MoveFrom(saveErrPoints);
				}
				finally
				{
					Helpers.WayPointListCache.Put(saveErrPoints);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(save);
			}
			
		} // Alt61

		/// <summary>
		/// Optional group of 40, 3, then Opt48, then 41. Whether to take the whole group is decided
		/// on 40 alone.
		/// </summary>
		protected void Opt47(WayPointList ends)
		{// optional list
			if (ends.Count == 0) return;// empty list
			WayPointList source = Helpers.WayPointListCache.Get();
			try
			{
				source.CopyFrom(ends);

				AddWayNode(source, 0);
				if (CheckLAToken(ends, new[] {40}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 40);
					Expect(ends, 3);
					// Runs on the points after 40 and 3, so Opt48 sees what follows the 3.
					Opt48(ends);
					Expect(ends, 41);
				}

				ends.AddFrom(source);
	
			}
			finally
			{
				Helpers.WayPointListCache.Put(source);
			}
		} // Opt47

		/// <summary>
		/// Optional pair 30, 3 inside Opt47's group. Unlike the other options, the skip path is
		/// marked with node 0 only when its next token is 41, the token Opt47 expects right after.
		/// </summary>
		protected void Opt48(WayPointList ends)
		{// optional list
			if (ends.Count == 0) return;// empty list
			WayPointList source = Helpers.WayPointListCache.Get();
			try
			{
				source.CopyFrom(ends);

				// The test runs against source, the untouched copy, so it sees the same points the
				// parse path starts from.
				if (CheckLAToken(source, new[] {41}))
					AddWayNode(source, 0);
				// The parse path is node 1: 30 followed by 3. Both paths are joined below, even
				// when only one of them was marked.
				if (CheckLAToken(ends, new[] {30}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 30);
					Expect(ends, 3);
				}
				ends.AddFrom(source);
	
			}
			finally
			{
				Helpers.WayPointListCache.Put(source);
			}
		} // Opt48

		/// <summary>
		/// Branch 0 for 138 and branch 1 for 140, reached from Alt57 branch 3 after the lookahead
		/// has matched one of them.
		/// </summary>
		protected void Alt62(WayPointList ends)
		{
			if (ends.Count == 0) return;// empty list
			WayPointList save = Helpers.WayPointListCache.Get();
			try
			{
				save.MoveFrom(ends);
				WayPointList saveErrPoints = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {138})	)
					{
						AddWayNode(ends, 0);
						Expect(ends, 138);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {140})	)
					{
						AddWayNode(ends, 1);
						Expect(ends, 140);
						saveErrPoints.AddFrom(ends);
					}

				    ends.MoveFrom(saveErrPoints);
				}
				finally
				{
					Helpers.WayPointListCache.Put(saveErrPoints);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(save);
			}
			
		} // Alt62

		/// <summary>
		/// Optional group 40, 3, 41 after Alt62, built like Opt46.
		/// </summary>
		protected void Opt49(WayPointList ends)
		{// optional list
			if (ends.Count == 0) return;// empty list
			WayPointList source = Helpers.WayPointListCache.Get();
			try
			{
				source.CopyFrom(ends);

				AddWayNode(source, 0);
				if (CheckLAToken(ends, new[] {40}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 40);
					Expect(ends, 3);
					Expect(ends, 41);
				}

				ends.AddFrom(source);
	
			}
			finally
			{
				Helpers.WayPointListCache.Put(source);
			}
		} // Opt49

		/// <summary>
		/// Optional tail after Alt62 and Opt49: 156 or 157 through Alt63, then 138 and 158. Both
		/// 156 and 157 are checked ahead, so either alternative of Alt63 can start the tail.
		/// </summary>
		protected void Opt50(WayPointList ends)
		{// optional list
			if (ends.Count == 0) return;// empty list
			WayPointList source = Helpers.WayPointListCache.Get();
			try
			{
				source.CopyFrom(ends);

				AddWayNode(source, 0);
				if (CheckLAToken(ends, new[] {156, 157}))
				{
					AddWayNode(ends, 1);
					Alt63(ends);
					Expect(ends, 138);
					Expect(ends, 158);
				}

				ends.AddFrom(source);
	
			}
			finally
			{
				Helpers.WayPointListCache.Put(source);
			}
		} // Opt50

		/// <summary>
		/// Branch 0 for 156 and branch 1 for 157.
		/// </summary>
		protected void Alt63(WayPointList ends)
		{
			if (ends.Count == 0) return;// empty list
			WayPointList save = Helpers.WayPointListCache.Get();
			try
			{
				save.MoveFrom(ends);
				WayPointList saveErrPoints = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {156})	)
					{
						AddWayNode(ends, 0);
						Expect(ends, 156);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {157})	)
					{
						AddWayNode(ends, 1);
						Expect(ends, 157);
						saveErrPoints.AddFrom(ends);
					}

				    ends.MoveFrom(saveErrPoints);
				}
				finally
				{
					Helpers.WayPointListCache.Put(saveErrPoints);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(save);
			}
			
		} // Alt63

		/// <summary>
		/// Three branches: token 1, token 2, or keywordAsIdentifierWayCalc for the third set.
		/// </summary>
		protected void Alt64(WayPointList ends)
		{
			if (ends.Count == 0) return;// empty list
			WayPointList save = Helpers.WayPointListCache.Get();
			try
			{
				save.MoveFrom(ends);
				WayPointList saveErrPoints = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(save);
					if (CheckLAToken(ends, new[] {1}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 1);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if (CheckLAToken(ends, new[] {2}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 2);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					// The identifier set from Alt55 minus 1 and 2. Branches 0 and 1 already take
					// those two tokens, so they are not also sent to keywordAsIdentifierWayCalc.
					if (
												CheckLAToken(ends, new[] {
													204, 211, 170, 18, 188, 205, 196, 202, 176, 191,
													200, 199, 186, 195, 167, 212, 201, 175, 194, 206,
													203, 168, 190, 209, 183, 20, 171, 181, 173, 192,
													180, 187, 207, 185, 215, 213, 214, 169, 17, 177,
													174, 21, 197, 184, 210, 189, 198, 178, 208, 193,
													19, 182, 172, 179, 166})
												)
					{
						AddWayNode(ends, 2);
						keywordAsIdentifierWayCalc(ends);
						saveErrPoints.AddFrom(ends);
					}

				    ends.MoveFrom(saveErrPoints);
				}
				finally
				{
					Helpers.WayPointListCache.Put(saveErrPoints);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(save);
			}
			
		} // Alt64

		/// <summary>
		/// Nine branches. Branches 0 to 6 are the single tokens 3, 4, 73, 71, 72, 6 and 5. Branch 7
		/// is stringLiteralWayCalc for 7, 8 or 9, and branch 8 is intervalLiteralWayCalc for 147.
		/// Branch numbers follow the listing order, not token order: 73 is branch 2 while 71 is
		/// branch 3.
		/// </summary>
		protected void Alt65(WayPointList ends)
		{
			if (ends.Count == 0) return;// empty list
			WayPointList save = Helpers.WayPointListCache.Get();
			try
			{
				save.MoveFrom(ends);
				WayPointList saveErrPoints = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {3})	)
					{
						AddWayNode(ends, 0);
						Expect(ends, 3);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {4})	)
					{
						AddWayNode(ends, 1);
						Expect(ends, 4);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {73})	)
					{
						AddWayNode(ends, 2);
						Expect(ends, 73);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {71})	)
					{
						AddWayNode(ends, 3);
						Expect(ends, 71);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {72})	)
					{
						AddWayNode(ends, 4);
						Expect(ends, 72);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {6})	)
					{
						AddWayNode(ends, 5);
						Expect(ends, 6);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					if ( CheckLAToken(ends, new[] {5})	)
					{
						AddWayNode(ends, 6);
						Expect(ends, 5);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					// One check covers three tokens, and stringLiteralWayCalc is given the points
					// for any of them.
					if ( CheckLAToken(ends, new[] {7, 8, 9})	)
					{
						AddWayNode(ends, 7);
						stringLiteralWayCalc(ends);
						saveErrPoints.AddFrom(ends);
					}
					
					ends.CopyFrom(save);
					// 147 also opens a branch of Alt59, but that is a separate choice; here it
					// leads only to intervalLiteralWayCalc.
					if ( CheckLAToken(ends, new[] {147})	)
					{
						AddWayNode(ends, 8);
						intervalLiteralWayCalc(ends);
						saveErrPoints.AddFrom(ends);
					}

				    ends.MoveFrom(saveErrPoints);
				}
				finally
				{
					Helpers.WayPointListCache.Put(saveErrPoints);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(save);
			}
			
		} // Alt65

		/// <summary>
		/// Optional prefix. When taken (node 1), it runs Opt52, then an identifier, then token 86.
		/// The skip path (node 0) is marked only when an identifier-set token is next on it.
		/// </summary>
		protected void Opt51(WayPointList ends)
		{// optional list
			if (ends.Count == 0) return;// empty list
			WayPointList source = Helpers.WayPointListCache.Get();
			try
			{
				source.CopyFrom(ends);

				// Same set as Alt55's identifier branch.
				if (
										CheckLAToken(source, new[] {
											204, 211, 170, 18, 188, 205, 196, 202, 176, 191,
											200, 199, 186, 195, 167, 212, 201, 175, 194, 206,
											203, 168, 190, 209, 183, 20, 171, 181, 173, 192,
											180, 187, 1, 207, 185, 2, 215, 213, 214, 169,
											17, 177, 174, 21, 197, 184, 210, 189, 198, 178,
											208, 193, 19, 182, 172, 179, 166})
										)
					AddWayNode(source, 0);
				// The identifier set with 86 added; that is the only difference between the two
				// checks in this method.
				if (
										CheckLAToken(ends, new[] {
											204, 211, 170, 18, 188, 205, 196, 202, 176, 191,
											200, 199, 186, 195, 167, 212, 201, 175, 194, 206,
											203, 168, 190, 209, 183, 20, 171, 181, 173, 192,
											180, 187, 1, 207, 185, 2, 215, 213, 214, 169,
											17, 177, 174, 21, 197, 184, 86, 210, 189, 198,
											178, 208, 193, 19, 182, 172, 179, 166})
										)
				{
					AddWayNode(ends, 1);
					Opt52(ends);
					identifierWayCalc(ends);
					Expect(ends, 86);
				}
	
				// Joins the skip path to whatever the taken path left, so a caller sees both
				// readings when both apply.
				ends.AddFrom(source);
	
			}
			finally
			{
				Helpers.WayPointListCache.Put(source);
			}
		} // Opt51
	}
}
