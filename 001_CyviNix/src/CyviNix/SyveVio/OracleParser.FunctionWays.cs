/*
 * Grammar fragments of a parser that follows every viable parse path at once. Each method takes
 * the live positions in ends, carries them through one alternative, optional or repeated
 * construct, and leaves in ends every position where the construct may have ended. Alt methods
 * restore the saved starting set before each branch and gather branch results in a second list.
 * Opt methods join a skipped path with a taken one, and Iter methods loop until no path can take
 * another round, keeping every stopping point. Scratch lists are borrowed from
 * Helpers.WayPointListCache and handed back in finally blocks, and the same ends list is passed
 * down into nested calls and the *WayCalc rules, so call order inside a branch follows the syntax.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Internal;
using CyviNix.SyveVio.Internal.LexicalUtils;
namespace CyviNix.SyveVio
{
	/// <summary>
	/// SQL-2003 Oracle Parser
	/// </summary>
	internal partial class OracleParser : BaseParser
	{
		/// <summary>
		/// Chooses between token 166 alone and a branch that runs Opt43 and then
		/// functionParametersListWayCalc; paths from both branches can end up together in ends.
		/// </summary>
		protected void Alt41(WayPointList ends) /* throws ParserException */
		{
			// An empty list means no live path is left, so there is nothing to advance; returning
			// here also avoids borrowing pooled lists for no work.
			if (ends.Count == 0)
			{
				return;
			}
			// bakEnds keeps the starting positions so that the second branch starts where the
			// first one did, untouched by what the first branch consumed.
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				// Moving is enough here because ends is refilled from bakEnds before each branch.
				bakEnds.MoveFrom(ends);
				WayPointList newEnds = Helpers.WayPointListCache.Get();
				try
				{
					// Each branch works on a fresh copy; without this reset the second branch
					// would start from the positions the first branch left behind.
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 166))
					{
						// The index passed to AddWayNode is the branch's position in this
						// construct, recorded on the paths so the choice can be told apart later.
						AddWayNode(ends, 0);
						Expect(ends, 166);

						// Only branches whose lookahead matched feed newEnds, so if neither
						// matches, ends is left empty after the final move and every later method
						// returns at once.
						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 239, 133, 259, 159, 265, 178, 6, 95, 15, 160, 69, 247, 20, 244, 267, 262, 250, 230, 238, 261, 46, 257, 3, 12, 268, 131, 175, 10, 254, 130, 163, 240, 7, 216, 2, 103, 5, 177, 137, 237, 234, 242, 210, 9, 179, 200, 229, 156, 251, 17, 115, 221, 212, 1, 13, 18, 207, 248, 176, 270, 11, 245, 164, 168, 211, 117, 269, 255, 258, 19, 82, 252, 14, 256, 253, 263, 4, 243, 23, 171, 266, 249, 16, 190, 246, 264, 110, 236, 119, 92, 241, 260, 170))
					{
						AddWayNode(ends, 1);
						Opt43(ends);
						functionParametersListWayCalc(ends);

						newEnds.AddFrom(ends);
					}
				
					ends.MoveFrom(newEnds);
				}
				finally
				{
					// newEnds goes back before bakEnds because its try block is nested inside;
					// both go back even when Expect raises ParserException partway through a
					// branch.
					Helpers.WayPointListCache.Put(newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Optional Alt42, with way node 0 for skipping and 1 for taking. The skip set also holds
		/// 23 and 46, so with lookahead 23 a path is marked as skipped in bakEnds and also carried
		/// through Alt42 in ends, and both survive the final union.
		/// </summary>
		protected void Opt43(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				// A copy, not a move: ends must keep its paths for the taken branch while bakEnds
				// holds the skipped ones.
				bakEnds.CopyFrom(ends);
				if (CheckLAToken(bakEnds, 239, 133, 259, 159, 265, 178, 6, 95, 3, 15, 160, 69, 247, 20, 244, 267, 262, 250, 230, 238, 261, 46, 257, 200, 12, 268, 131, 175, 10, 254, 130, 163, 240, 7, 216, 2, 103, 5, 177, 137, 237, 234, 242, 210, 9, 179, 241, 229, 156, 251, 17, 115, 221, 212, 1, 13, 18, 207, 248, 176, 270, 11, 245, 164, 168, 211, 117, 269, 255, 258, 19, 82, 252, 14, 256, 253, 263, 4, 243, 23, 171, 266, 249, 16, 190, 246, 264, 110, 236, 119, 92, 260, 170))
				{
					AddWayNode(bakEnds, 0);
				}
				if (CheckLAToken(ends, 23, 46))
				{
					AddWayNode(ends, 1);
					Alt42(ends);
				}

				// Appends the skipped paths to the taken ones, so ends may grow here; nothing is
				// removed for being reached both ways.
				ends.AddFrom(bakEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Single-token choice between 23 and 46, the same two tokens Opt43 checks before calling
		/// it.
		/// </summary>
		protected void Alt42(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.MoveFrom(ends);
				WayPointList newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 23))
					{
						AddWayNode(ends, 0);
						// The check only gates the branch; Expect is what consumes 23 on each
						// path.
						Expect(ends, 23);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 46))
					{
						AddWayNode(ends, 1);
						Expect(ends, 46);

						newEnds.AddFrom(ends);
					}
				
					ends.MoveFrom(newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Optional run of token 151, token 31, an expression and the Iter18 repetition; the skip
		/// check uses 90 and 131, the same set Iter18 uses for leaving its loop.
		/// </summary>
		protected void Opt44(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.CopyFrom(ends);
				if (CheckLAToken(bakEnds, 90, 131))
				{
					AddWayNode(bakEnds, 0);
				}
				if (CheckLAToken(ends, 151))
				{
					AddWayNode(ends, 1);
					Expect(ends, 151);
					// Calls run in sequence on the same list, so 31 must follow 151 directly on
					// each surviving path before the expression is parsed.
					Expect(ends, 31);
					expressionWayCalc(ends);
					Iter18(ends);
				}

				ends.AddFrom(bakEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Zero or more rounds of token 129 followed by an expression. Way node 0 marks a stop and
		/// 1 another round; bakEnds collects one stop point before the loop and one after each
		/// completed round.
		/// </summary>
		protected void Iter18(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.CopyFrom(ends);
				if (CheckLAToken(bakEnds, 90, 131))
				{
					AddWayNode(bakEnds, 0);
				}
				// The loop runs until ends is empty, so it ends only once CheckLAToken and the
				// parse steps leave no path able to continue; a round whose check fails adds
				// nothing to bakEnds.
				do 
				{
					if (CheckLAToken(ends, 129))
					{
						AddWayNode(ends, 1);
						Expect(ends, 129);
						expressionWayCalc(ends);

						// Paths that finished a round are added to bakEnds as stop points with way
						// node 0 while ends goes on to try the next round; input with two rounds
						// gives stop points after zero, one and two rounds.
						ListAddWithWayNode(bakEnds, ends, 0);
					}
				}
				while (ends.Count != 0);

				// Only the stop points are handed back, since the loop exits with ends empty.
				ends.MoveFrom(bakEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Optional orderByClauseWayCalc followed by the optional Opt46; skipping is allowed before
		/// token 131 and taking needs 90.
		/// </summary>
		protected void Opt45(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.CopyFrom(ends);
				if (CheckLAToken(bakEnds, 131))
				{
					AddWayNode(bakEnds, 0);
				}
				if (CheckLAToken(ends, 90))
				{
					AddWayNode(ends, 1);
					// orderByClauseWayCalc is entered on the same paths that passed the 90 check,
					// so that rule is expected to start with 90.
					orderByClauseWayCalc(ends);
					Opt46(ends);
				}

				ends.AddFrom(bakEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Optional pair of Alt43 then Alt44, entered on 100 or 181, exactly the two tokens Alt43
		/// accepts; skipping is allowed before 131.
		/// </summary>
		protected void Opt46(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.CopyFrom(ends);
				if (CheckLAToken(bakEnds, 131))
				{
					AddWayNode(bakEnds, 0);
				}
				if (CheckLAToken(ends, 100, 181))
				{
					AddWayNode(ends, 1);
					Alt43(ends);
					Alt44(ends);
				}

				ends.AddFrom(bakEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Required choice between 100 and 181 as a single token.
		/// </summary>
		protected void Alt43(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.MoveFrom(ends);
				WayPointList newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 100))
					{
						AddWayNode(ends, 0);
						Expect(ends, 100);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 181))
					{
						AddWayNode(ends, 1);
						Expect(ends, 181);

						newEnds.AddFrom(ends);
					}
				
					ends.MoveFrom(newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Either token 30, a windowing item, token 25 and a second windowing item, or a single
		/// windowing item on its own.
		/// </summary>
		protected void Alt44(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.MoveFrom(ends);
				WayPointList newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 30))
					{
						AddWayNode(ends, 0);
						Expect(ends, 30);
						// The two windowingItemWayCalc calls must be separated by 25 on every
						// path; a path lacking it is left to Expect.
						windowingItemWayCalc(ends);
						Expect(ends, 25);
						windowingItemWayCalc(ends);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					// This set holds 40 but not 30, so a path on 30 goes only through branch 0.
					if (CheckLAToken(ends, 239, 133, 259, 159, 265, 69, 182, 178, 168, 95, 3, 15, 160, 261, 247, 20, 244, 267, 262, 250, 230, 238, 11, 46, 257, 200, 12, 268, 175, 10, 254, 130, 163, 240, 7, 216, 2, 103, 5, 177, 137, 237, 234, 242, 210, 9, 179, 241, 229, 156, 251, 17, 115, 221, 212, 1, 13, 18, 207, 176, 270, 249, 245, 164, 211, 117, 269, 255, 258, 19, 82, 252, 14, 256, 253, 263, 4, 243, 23, 171, 266, 248, 246, 16, 190, 6, 264, 110, 236, 119, 92, 260, 170, 40))
					{
						AddWayNode(ends, 1);
						windowingItemWayCalc(ends);

						newEnds.AddFrom(ends);
					}
				
					ends.MoveFrom(newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Two shapes: branch 0 opens with an expression and then needs one 231 … 112 pair of plain
		/// expressions with more through Iter19; branch 1 opens directly with 231, uses
		/// expressionLogicalWayCalc before each 112 and repeats through Iter20.
		/// </summary>
		protected void Alt45(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.MoveFrom(ends);
				WayPointList newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 239, 133, 259, 159, 265, 178, 6, 95, 3, 15, 160, 69, 247, 20, 244, 267, 262, 250, 230, 238, 261, 46, 257, 200, 12, 268, 175, 10, 254, 130, 163, 240, 7, 216, 2, 103, 5, 177, 137, 237, 234, 242, 210, 9, 179, 241, 229, 156, 251, 17, 115, 221, 212, 1, 13, 18, 207, 248, 176, 270, 11, 245, 164, 168, 211, 117, 269, 255, 258, 19, 82, 252, 14, 256, 253, 263, 4, 243, 23, 171, 266, 249, 16, 190, 246, 264, 110, 236, 119, 92, 260, 170))
					{
						AddWayNode(ends, 0);
						// The leading expression is what separates branch 0 from branch 1, whose
						// only entry token is 231 and which is not in this set.
						expressionWayCalc(ends);
						Expect(ends, 231);
						expressionWayCalc(ends);
						Expect(ends, 112);
						expressionWayCalc(ends);
						Iter19(ends);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 231))
					{
						AddWayNode(ends, 1);
						Expect(ends, 231);
						expressionLogicalWayCalc(ends);
						Expect(ends, 112);
						expressionWayCalc(ends);
						Iter20(ends);

						newEnds.AddFrom(ends);
					}
				
					ends.MoveFrom(newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Repeats 231, expression, 112, expression; stop points are allowed before 48 or 232, the
		/// two tokens Opt47 checks.
		/// </summary>
		protected void Iter19(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.CopyFrom(ends);
				if (CheckLAToken(bakEnds, 48, 232))
				{
					AddWayNode(bakEnds, 0);
				}
				do 
				{
					if (CheckLAToken(ends, 231))
					{
						AddWayNode(ends, 1);
						Expect(ends, 231);
						expressionWayCalc(ends);
						Expect(ends, 112);
						expressionWayCalc(ends);

						ListAddWithWayNode(bakEnds, ends, 0);
					}
				}
				while (ends.Count != 0);

				ends.MoveFrom(bakEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Same loop as Iter19, except the part between 231 and 112 goes through
		/// expressionLogicalWayCalc, matching Alt45 branch 1.
		/// </summary>
		protected void Iter20(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.CopyFrom(ends);
				if (CheckLAToken(bakEnds, 48, 232))
				{
					AddWayNode(bakEnds, 0);
				}
				do 
				{
					if (CheckLAToken(ends, 231))
					{
						AddWayNode(ends, 1);
						Expect(ends, 231);
						expressionLogicalWayCalc(ends);
						Expect(ends, 112);
						expressionWayCalc(ends);

						ListAddWithWayNode(bakEnds, ends, 0);
					}
				}
				while (ends.Count != 0);

				ends.MoveFrom(bakEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Optional token 48 followed by an expression; skipping is allowed only before 232.
		/// </summary>
		protected void Opt47(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.CopyFrom(ends);
				if (CheckLAToken(bakEnds, 232))
				{
					AddWayNode(bakEnds, 0);
				}
				if (CheckLAToken(ends, 48))
				{
					AddWayNode(ends, 1);
					Expect(ends, 48);

					expressionWayCalc(ends);
				}

				ends.AddFrom(bakEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Either an expression, or 213 and a subselect wrapped in 130 and 131; the expression set
		/// holds 130 but not 213, so only lookahead 213 reaches branch 1.
		/// </summary>
		protected void Alt46(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.MoveFrom(ends);
				WayPointList newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 239, 133, 259, 159, 265, 178, 6, 95, 3, 15, 160, 69, 247, 20, 244, 267, 262, 250, 230, 238, 261, 46, 257, 200, 12, 268, 175, 10, 254, 130, 163, 240, 7, 216, 2, 103, 5, 177, 137, 237, 234, 242, 210, 9, 179, 241, 229, 156, 251, 17, 115, 221, 212, 1, 13, 18, 207, 248, 176, 270, 11, 245, 164, 168, 211, 117, 269, 255, 258, 19, 82, 252, 14, 256, 253, 263, 4, 243, 23, 171, 266, 249, 16, 190, 246, 264, 110, 236, 119, 92, 260, 170))
					{
						AddWayNode(ends, 0);
						expressionWayCalc(ends);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 213))
					{
						AddWayNode(ends, 1);
						Expect(ends, 213);
						Expect(ends, 130);
						// The subselect sits between Expect(130) and Expect(131), so both tokens
						// must surround it on the same path.
						subSelectStatementWayCalc(ends);
						Expect(ends, 131);

						newEnds.AddFrom(ends);
					}
				
					ends.MoveFrom(newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Optional 53 followed by an expression; skipping is allowed only before 131.
		/// </summary>
		protected void Opt48(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.CopyFrom(ends);
				if (CheckLAToken(bakEnds, 131))
				{
					AddWayNode(bakEnds, 0);
				}
				if (CheckLAToken(ends, 53))
				{
					AddWayNode(ends, 1);
					Expect(ends, 53);
					expressionWayCalc(ends);
				}

				ends.AddFrom(bakEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Optional Alt47, entered on 129 or 169; the skip set is the same list Alt45 and Alt46 use
		/// to enter expressionWayCalc.
		/// </summary>
		protected void Opt49(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.CopyFrom(ends);
				if (CheckLAToken(bakEnds, 239, 133, 259, 159, 265, 178, 6, 95, 3, 15, 160, 69, 247, 20, 244, 267, 262, 250, 230, 238, 261, 46, 257, 200, 12, 268, 175, 10, 254, 130, 163, 240, 7, 216, 2, 103, 5, 177, 137, 237, 234, 242, 210, 9, 179, 241, 229, 156, 251, 17, 115, 221, 212, 1, 13, 18, 207, 248, 176, 270, 11, 245, 164, 168, 211, 117, 269, 255, 258, 19, 82, 252, 14, 256, 253, 263, 4, 243, 23, 171, 266, 249, 16, 190, 246, 264, 110, 236, 119, 92, 260, 170))
				{
					AddWayNode(bakEnds, 0);
				}
				if (CheckLAToken(ends, 129, 169))
				{
					AddWayNode(ends, 1);
					Alt47(ends);
				}

				ends.AddFrom(bakEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Single token, 169 as branch 0 or 129 as branch 1.
		/// </summary>
		protected void Alt47(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.MoveFrom(ends);
				WayPointList newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 169))
					{
						AddWayNode(ends, 0);
						Expect(ends, 169);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 129))
					{
						AddWayNode(ends, 1);
						Expect(ends, 129);

						newEnds.AddFrom(ends);
					}
				
					ends.MoveFrom(newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Optional 129 followed by an expression; skipping is allowed only before 131.
		/// </summary>
		protected void Opt50(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.CopyFrom(ends);
				if (CheckLAToken(bakEnds, 131))
				{
					AddWayNode(bakEnds, 0);
				}
				if (CheckLAToken(ends, 129))
				{
					AddWayNode(ends, 1);
					Expect(ends, 129);

					expressionWayCalc(ends);
				}

				ends.AddFrom(bakEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Dispatches on two disjoint sets: six tokens go to datetimeFieldWayCalc and 172 or 173 go
		/// to timeZoneFieldWayCalc, so for one lookahead at most one branch runs.
		/// </summary>
		protected void Alt48(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.MoveFrom(ends);
				WayPointList newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 177, 178, 176, 174, 179, 175))
					{
						AddWayNode(ends, 0);
						datetimeFieldWayCalc(ends);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 173, 172))
					{
						AddWayNode(ends, 1);
						timeZoneFieldWayCalc(ends);

						newEnds.AddFrom(ends);
					}
				
					ends.MoveFrom(newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Splits Alt48's first set in two: 174 is taken as a bare token in branch 1, the other
		/// five go through nonSecondDatetimeFieldWayCalc.
		/// </summary>
		protected void Alt49(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.MoveFrom(ends);
				WayPointList newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 177, 178, 176, 179, 175))
					{
						AddWayNode(ends, 0);
						nonSecondDatetimeFieldWayCalc(ends);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 174))
					{
						AddWayNode(ends, 1);
						Expect(ends, 174);

						newEnds.AddFrom(ends);
					}
				
					ends.MoveFrom(newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// 172 as branch 0 or 173 as branch 1; the way node index follows branch order, not the
		/// token value.
		/// </summary>
		protected void Alt50(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.MoveFrom(ends);
				WayPointList newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 172))
					{
						AddWayNode(ends, 0);
						Expect(ends, 172);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 173))
					{
						AddWayNode(ends, 1);
						Expect(ends, 173);

						newEnds.AddFrom(ends);
					}
				
					ends.MoveFrom(newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Five single-token branches, 175 to 179, recorded as way nodes 0 to 4 in that order; for
		/// lookahead 177 only the third check passes, so newEnds holds paths marked with node 2.
		/// </summary>
		protected void Alt51(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.MoveFrom(ends);
				WayPointList newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 175))
					{
						AddWayNode(ends, 0);
						Expect(ends, 175);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 176))
					{
						AddWayNode(ends, 1);
						Expect(ends, 176);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 177))
					{
						AddWayNode(ends, 2);
						Expect(ends, 177);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 178))
					{
						AddWayNode(ends, 3);
						Expect(ends, 178);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 179))
					{
						AddWayNode(ends, 4);
						Expect(ends, 179);

						newEnds.AddFrom(ends);
					}
				
					ends.MoveFrom(newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Either 40 followed by 99, or Alt53 then Alt54. The branch 1 set holds 182, which Alt53
		/// takes as its bare-token branch.
		/// </summary>
		protected void Alt52(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.MoveFrom(ends);
				WayPointList newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 40))
					{
						AddWayNode(ends, 0);
						Expect(ends, 40);
						// 99 is expected straight after 40 with no optional part between them.
						Expect(ends, 99);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 239, 133, 259, 159, 265, 69, 182, 178, 168, 95, 3, 15, 160, 261, 247, 20, 244, 267, 262, 250, 230, 238, 11, 46, 257, 200, 12, 268, 175, 10, 254, 130, 163, 240, 7, 216, 2, 103, 5, 177, 137, 237, 234, 242, 210, 9, 179, 241, 229, 156, 251, 17, 115, 221, 212, 1, 13, 18, 207, 176, 270, 249, 245, 164, 211, 117, 269, 255, 258, 19, 82, 252, 14, 256, 253, 263, 4, 243, 23, 171, 266, 248, 246, 16, 190, 6, 264, 110, 236, 119, 92, 260, 170))
					{
						AddWayNode(ends, 1);
						Alt53(ends);
						Alt54(ends);

						newEnds.AddFrom(ends);
					}
				
					ends.MoveFrom(newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// 182 alone or an expression; the expression set does not hold 182, so the two branches
		/// never both match.
		/// </summary>
		protected void Alt53(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.MoveFrom(ends);
				WayPointList newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 182))
					{
						AddWayNode(ends, 0);
						Expect(ends, 182);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 239, 133, 259, 159, 265, 178, 6, 95, 3, 15, 160, 69, 247, 20, 244, 267, 262, 250, 230, 238, 261, 46, 257, 200, 12, 268, 175, 10, 254, 130, 163, 240, 7, 216, 2, 103, 5, 177, 137, 237, 234, 242, 210, 9, 179, 241, 229, 156, 251, 17, 115, 221, 212, 1, 13, 18, 207, 248, 176, 270, 11, 245, 164, 168, 211, 117, 269, 255, 258, 19, 82, 252, 14, 256, 253, 263, 4, 243, 23, 171, 266, 249, 16, 190, 246, 264, 110, 236, 119, 92, 260, 170))
					{
						AddWayNode(ends, 1);
						expressionWayCalc(ends);

						newEnds.AddFrom(ends);
					}
				
					ends.MoveFrom(newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Required choice between 183 and 184; a path on any other token gives newEnds nothing, so
		/// it is gone once ends is replaced.
		/// </summary>
		protected void Alt54(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.MoveFrom(ends);
				WayPointList newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 183))
					{
						AddWayNode(ends, 0);
						Expect(ends, 183);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 184))
					{
						AddWayNode(ends, 1);
						Expect(ends, 184);

						newEnds.AddFrom(ends);
					}
				
					ends.MoveFrom(newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Repeats an identifier followed by 233. The stop set and the round set are the same list,
		/// so on any of these tokens a path is both kept as a stop point and tried for another
		/// round.
		/// </summary>
		protected void Iter21(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.CopyFrom(ends);
				if (CheckLAToken(bakEnds, 260, 246, 263, 268, 266, 18, 241, 19, 255, 216, 269, 177, 160, 16, 257, 95, 137, 247, 17, 207, 4, 242, 236, 176, 133, 5, 264, 265, 159, 211, 14, 248, 12, 156, 190, 245, 210, 256, 261, 178, 243, 221, 267, 251, 238, 212, 237, 270, 252, 240, 15, 250, 239, 20, 244, 179, 254, 259, 200, 253, 13, 249, 175, 262, 258))
				{
					AddWayNode(bakEnds, 0);
				}
				do 
				{
					if (CheckLAToken(ends, 260, 246, 263, 268, 266, 18, 241, 19, 255, 216, 269, 177, 160, 16, 257, 95, 137, 247, 17, 207, 4, 242, 236, 176, 133, 5, 264, 265, 159, 211, 14, 248, 12, 156, 190, 245, 210, 256, 261, 178, 243, 221, 267, 251, 238, 212, 237, 270, 252, 240, 15, 250, 239, 20, 244, 179, 254, 259, 200, 253, 13, 249, 175, 262, 258))
					{
						AddWayNode(ends, 1);
						// The identifier is parsed first and 233 is expected right after it; the
						// round counts as finished only after both steps.
						identifierWayCalc(ends);
						Expect(ends, 233);

						ListAddWithWayNode(bakEnds, ends, 0);
					}
				}
				while (ends.Count != 0);

				ends.MoveFrom(bakEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Optional 235 followed by a qualified name.
		/// </summary>
		protected void Opt51(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.CopyFrom(ends);
				// Unlike the other Opt methods, the skip path gets way node 0 with no lookahead
				// check, so it is kept whatever token comes next.
				AddWayNode(bakEnds, 0);
				if (CheckLAToken(ends, 235))
				{
					AddWayNode(ends, 1);
					Expect(ends, 235);
					qualifiedNameWayCalc(ends);
				}

				ends.AddFrom(bakEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}

		/// <summary>
		/// Chooses SQLTypeUserWayCalc or Alt56. The sets overlap on 95, 190, 207 and 211: with
		/// lookahead 211 both checks pass, and ends afterwards holds paths from both branches, each
		/// carrying its own way node.
		/// </summary>
		protected void Alt55(WayPointList ends) /* throws ParserException */
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList bakEnds = Helpers.WayPointListCache.Get();
			try
			{
				bakEnds.MoveFrom(ends);
				WayPointList newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 260, 246, 263, 268, 266, 18, 241, 19, 255, 216, 269, 177, 160, 16, 257, 95, 137, 247, 17, 207, 4, 242, 236, 176, 133, 5, 264, 265, 159, 211, 14, 248, 12, 156, 190, 245, 210, 256, 261, 178, 243, 221, 267, 251, 238, 212, 237, 270, 252, 240, 15, 250, 239, 20, 244, 179, 254, 259, 200, 253, 13, 249, 175, 262, 258))
					{
						AddWayNode(ends, 0);
						SQLTypeUserWayCalc(ends);

						newEnds.AddFrom(ends);
					}
					ends.CopyFrom(bakEnds);
					if (CheckLAToken(ends, 194, 83, 195, 42, 198, 197, 72, 208, 205, 187, 122, 192, 201, 65, 211, 52, 186, 196, 199, 204, 123, 206, 190, 193, 32, 189, 106, 191, 95, 207, 202, 41, 188))
					{
						AddWayNode(ends, 1);
						// Alt56 gets only the paths that passed this set; its own branches then
						// narrow them further.
						Alt56(ends);

						newEnds.AddFrom(ends);
					}
				
					ends.MoveFrom(newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(bakEnds);
			}
		}
	}
}
