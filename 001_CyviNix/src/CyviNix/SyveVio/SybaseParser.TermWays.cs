/*
 * Parses expression terms by carrying a WayPointList of live parse positions through each grammar
 * rule, rather than a single cursor, so that every path that matches the input is followed at
 * once. Alt methods try each branch whose lookahead set matches, start every branch from the same
 * entry points, and join the points each branch reaches. Opt methods join a skip path with the
 * path through their body, and Iter methods loop a body while keeping the points after zero or
 * more repetitions. AddWayNode tags points with the number of the branch taken, and every method
 * borrows scratch lists from Helpers.WayPointListCache and returns them in finally blocks.
 */
namespace CyviNix.SyveVio
{
	internal partial class SybaseParser : BaseParser
	{
		/// <summary>
		/// Chooses among thirteen term forms, numbered 0 to 12 by AddWayNode. The branches are not
		/// exclusive: token 21 opens both branch 0 (an expression) and branch 5 (a sub-select), and
		/// the lookahead sets of branches 3 and 4 overlap widely. For such input several branches
		/// run, and all of their end points come back together in ends.
		/// </summary>
		protected void Alt27(WayPointList ends)
		{
			// With no live points no path reaches this rule, so nothing is explored and no pooled
			// list is taken; every method in this class starts with the same guard.
			if (ends.Count == 0)
				return;

			// oldEnds keeps the entry points for the whole method, and the finally block returns
			// it to the cache even if a sub-rule throws.
			WayPointList oldEnds = Helpers.WayPointListCache.Get();
			try
			{
				// Takes the entry points out of ends so that ends can be reloaded from them before
				// each branch.
				oldEnds.MoveFrom(ends);

				// altEnds gathers the points that each matching branch ends on.
				WayPointList altEnds = Helpers.WayPointListCache.Get();
				try
				{
					// Alternative sub branches
					ends.CopyFrom(oldEnds);
					// Branch 0 reads token 21, then an expression, then token 22. Before each
					// branch, ends is reset from oldEnds; without that reset a branch would start
					// where the previous branch stopped.
					if (CheckLAToken(ends, new int[] { 21 })) 
					{
						AddWayNode(ends, 0);
						Expect(ends, 21);
						expressionWayCalc(ends);
						Expect(ends, 22);
						// Saves this branch's results before ends is overwritten for the next
						// branch.
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					// Branch 1 hands any term that starts with one of these tokens to
					// constantWayCalc.
					if (CheckLAToken(ends, new int[] { 177, 178, 164, 172, 163, 169, 192, 72, 167, 188, 166, 193, 190, 162, 200, 201, 168, 7, 3, 181, 170, 184, 2, 176, 186, 189, 173, 187, 174, 171, 182, 180, 185, 191, 183, 1, 165, 179, 6, 199, 194, 175, 198 })) 
					{
						AddWayNode(ends, 1);
						constantWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 88 })) 
					{
						AddWayNode(ends, 2);
						Expect(ends, 88);
						identifierWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					// Branch 3's set is branch 4's set plus 159, 160 and 161. Input that starts
					// with a shared token is therefore followed both as a column and as a function
					// call.
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 161, 58, 44, 47, 149, 62, 5, 9, 4, 160, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 159, 119, 52, 13, 148, 145 })) 
					{
						AddWayNode(ends, 3);
						dbColumnWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) 
					{
						AddWayNode(ends, 4);
						SQLFunctionWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					// Same opening token as branch 0, but this branch reads a sub-select between
					// 21 and 22 instead of an expression.
					if (CheckLAToken(ends, new int[] { 21 })) 
					{
						AddWayNode(ends, 5);
						Expect(ends, 21);
						subSelectStatementWayCalc(ends);
						Expect(ends, 22);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 156 })) 
					{
						AddWayNode(ends, 6);
						caseFunctionWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 152 })) 
					{
						AddWayNode(ends, 7);
						ifExpressionWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 126 })) 
					{
						AddWayNode(ends, 8);
						castFunctionWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 127 })) 
					{
						AddWayNode(ends, 9);
						convertFunctionWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					// Token 89, optionally followed by token 1 through Opt26.
					if (CheckLAToken(ends, new int[] { 89 })) 
					{
						AddWayNode(ends, 10);
						Expect(ends, 89);
						Opt26(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					// Token 90, then Alt28 picks between an identifier and token 1.
					if (CheckLAToken(ends, new int[] { 90 })) 
					{
						AddWayNode(ends, 11);
						Expect(ends, 90);
						Alt28(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					// Token 91, then Alt29, which has the same two branches as Alt28.
					if (CheckLAToken(ends, new int[] { 91 })) 
					{
						AddWayNode(ends, 12);
						Expect(ends, 91);
						Alt29(ends);
						altEnds.AddFrom(ends);
					}

					// Runs only after every branch has been tried, so ends carries the combined
					// results of all branches.
					ends.MoveFrom(altEnds);
				}
				finally 
				{
					// Returned in finally so that the pool gets the list back on exceptions too;
					// it must not be touched after this.
					Helpers.WayPointListCache.Put(altEnds);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(oldEnds);
			}
		}

		/// <summary>
		/// Makes a trailing token 1 optional. Unlike the other Opt methods here, the skip path is
		/// tagged node 0 with no lookahead check on what follows.
		/// </summary>
		protected void Opt26(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList optEnds = Helpers.WayPointListCache.Get();
			try
			{
				// The skip copy is made before the branch check, because CheckLAToken and Expect
				// then work on ends and would leave no untouched copy.
				optEnds.CopyFrom(ends);
				AddWayNode(optEnds, 0);

				if (CheckLAToken(ends, new int[] { 1 })) 
				{
					AddWayNode(ends, 1);
					Expect(ends, 1);
				}
			
				// Both paths come back: for an entry point P followed by token 1, ends holds P
				// tagged node 0 plus the point after token 1 tagged node 1.
				ends.AddFrom(optEnds);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optEnds);
			}
		}

		/// <summary>
		/// Either an identifier or a bare token 1, each as its own branch.
		/// </summary>
		protected void Alt28(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList oldEnds = Helpers.WayPointListCache.Get();
			try
			{
				oldEnds.MoveFrom(ends);

				WayPointList altEnds = Helpers.WayPointListCache.Get();
				try
				{
					// Alternative sub branches
					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) 
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 1 })) 
					{
						AddWayNode(ends, 1);
						Expect(ends, 1);
						altEnds.AddFrom(ends);
					}

					ends.MoveFrom(altEnds);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(altEnds);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(oldEnds);
			}
		}

		/// <summary>
		/// Same branches and lookahead sets as Alt28; it is reached after token 91 instead of 90.
		/// </summary>
		protected void Alt29(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList oldEnds = Helpers.WayPointListCache.Get();
			try
			{
				oldEnds.MoveFrom(ends);

				WayPointList altEnds = Helpers.WayPointListCache.Get();
				try
				{
					// Alternative sub branches
					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) 
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 1 })) 
					{
						AddWayNode(ends, 1);
						Expect(ends, 1);
						altEnds.AddFrom(ends);
					}

					ends.MoveFrom(altEnds);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(altEnds);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(oldEnds);
			}
		}

		/// <summary>
		/// Eleven single-item branches. Nine consume their listed token directly through Expect,
		/// token 7 goes through stringLiteralWayCalc, and the set in branch 6 through
		/// systemVariableWayCalc.
		/// </summary>
		protected void Alt30(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList oldEnds = Helpers.WayPointListCache.Get();
			try
			{
				oldEnds.MoveFrom(ends);

				WayPointList altEnds = Helpers.WayPointListCache.Get();
				try
				{
					// Alternative sub branches
					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 1 })) 
					{
						AddWayNode(ends, 0);
						Expect(ends, 1);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 2 })) 
					{
						AddWayNode(ends, 1);
						Expect(ends, 2);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 72 })) 
					{
						AddWayNode(ends, 2);
						Expect(ends, 72);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 7 })) 
					{
						AddWayNode(ends, 3);
						stringLiteralWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 6 })) 
					{
						AddWayNode(ends, 4);
						Expect(ends, 6);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 3 })) 
					{
						AddWayNode(ends, 5);
						Expect(ends, 3);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 179, 176, 167, 168, 194, 171, 164, 170, 182, 183, 184, 187, 189, 165, 191, 185, 188, 175, 192, 178, 181, 193, 163, 180, 169, 177, 172, 190, 174, 162, 173, 166, 186 })) 
					{
						AddWayNode(ends, 6);
						systemVariableWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 198 })) 
					{
						AddWayNode(ends, 7);
						Expect(ends, 198);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 199 })) 
					{
						AddWayNode(ends, 8);
						Expect(ends, 199);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 200 })) 
					{
						AddWayNode(ends, 9);
						Expect(ends, 200);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 201 })) 
					{
						AddWayNode(ends, 10);
						Expect(ends, 201);
						altEnds.AddFrom(ends);
					}

					ends.MoveFrom(altEnds);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(altEnds);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(oldEnds);
			}
		}

		/// <summary>
		/// Optional prefix built from nested Opt27, Opt28, Opt29 and Opt30, each adding a group
		/// ending in token 159. With all levels taken, the input is an Opt30 group, an Opt29 group,
		/// an Opt28 group, then this method's identifier and 159: at most four groups. In the first
		/// three the identifier may be absent, but the last needs one.
		/// </summary>
		protected void Opt27(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList optEnds = Helpers.WayPointListCache.Get();
			try
			{
				optEnds.CopyFrom(ends);

				// The skip path is tagged only when the next token is in this set, which holds 160
				// and 161 but not 159.
				if (CheckLAToken(optEnds, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 161, 58, 44, 47, 149, 62, 5, 9, 4, 160, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) 
				{
					AddWayNode(optEnds, 0);
				}

				// The entry set includes 159 because an inner group may have no identifier and
				// start directly on 159.
				if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 159, 119, 52, 13, 148, 145 })) 
				{
					AddWayNode(ends, 1);
					// Opt28 runs first, so the earlier groups are read before this method's own
					// identifier and 159.
					Opt28(ends);
					identifierWayCalc(ends);
					Expect(ends, 159);
				}
			
				ends.AddFrom(optEnds);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optEnds);
			}
		}

		/// <summary>
		/// One nesting level deeper than Opt27; its own group uses Alt33, so the identifier before
		/// 159 may be missing.
		/// </summary>
		protected void Opt28(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList optEnds = Helpers.WayPointListCache.Get();
			try
			{
				optEnds.CopyFrom(ends);

				// The skip set lacks 159 because Opt27 reads an identifier right after this
				// method. Opt29 and Opt30 include 159 in their skip sets, since their callers
				// continue with Alt33 or Alt32, which may start directly on 159.
				if (CheckLAToken(optEnds, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) 
				{
					AddWayNode(optEnds, 0);
				}

				if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 159, 119, 52, 13, 148, 145 })) 
				{
					AddWayNode(ends, 1);
					Opt29(ends);
					Alt33(ends);
					Expect(ends, 159);
				}
			
				ends.AddFrom(optEnds);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optEnds);
			}
		}

		/// <summary>
		/// Same pattern as Opt28, nesting Opt30 and taking its own group through Alt32.
		/// </summary>
		protected void Opt29(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList optEnds = Helpers.WayPointListCache.Get();
			try
			{
				optEnds.CopyFrom(ends);

				if (CheckLAToken(optEnds, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 159, 119, 52, 13, 148, 145 })) 
				{
					AddWayNode(optEnds, 0);
				}

				if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 159, 119, 52, 13, 148, 145 })) 
				{
					AddWayNode(ends, 1);
					Opt30(ends);
					Alt32(ends);
					Expect(ends, 159);
				}
			
				ends.AddFrom(optEnds);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optEnds);
			}
		}

		/// <summary>
		/// Innermost group of the prefix chain, with no further nesting: Alt31 (an identifier or
		/// nothing) followed by 159.
		/// </summary>
		protected void Opt30(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList optEnds = Helpers.WayPointListCache.Get();
			try
			{
				optEnds.CopyFrom(ends);

				if (CheckLAToken(optEnds, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 159, 119, 52, 13, 148, 145 })) 
				{
					AddWayNode(optEnds, 0);
				}

				if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 159, 119, 52, 13, 148, 145 })) 
				{
					AddWayNode(ends, 1);
					Alt31(ends);
					Expect(ends, 159);
				}
			
				ends.AddFrom(optEnds);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optEnds);
			}
		}

		/// <summary>
		/// The second branch consumes nothing and is chosen when the next token is 159, leaving
		/// that token for the caller's Expect(ends, 159). For input "x 159", branch 0 reads x; for
		/// input "159", branch 1 passes the point on unchanged.
		/// </summary>
		protected void Alt31(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList oldEnds = Helpers.WayPointListCache.Get();
			try
			{
				oldEnds.MoveFrom(ends);

				WayPointList altEnds = Helpers.WayPointListCache.Get();
				try
				{
					// Alternative sub branches
					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) 
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 159 })) 
					{
						AddWayNode(ends, 1);
						altEnds.AddFrom(ends);
					}

					ends.MoveFrom(altEnds);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(altEnds);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(oldEnds);
			}
		}

		/// <summary>
		/// Same two branches as Alt31, used by Opt29.
		/// </summary>
		protected void Alt32(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList oldEnds = Helpers.WayPointListCache.Get();
			try
			{
				oldEnds.MoveFrom(ends);

				WayPointList altEnds = Helpers.WayPointListCache.Get();
				try
				{
					// Alternative sub branches
					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) 
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 159 })) 
					{
						AddWayNode(ends, 1);
						altEnds.AddFrom(ends);
					}

					ends.MoveFrom(altEnds);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(altEnds);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(oldEnds);
			}
		}

		/// <summary>
		/// Same two branches as Alt31, used by Opt28.
		/// </summary>
		protected void Alt33(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList oldEnds = Helpers.WayPointListCache.Get();
			try
			{
				oldEnds.MoveFrom(ends);

				WayPointList altEnds = Helpers.WayPointListCache.Get();
				try
				{
					// Alternative sub branches
					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) 
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 159 })) 
					{
						AddWayNode(ends, 1);
						altEnds.AddFrom(ends);
					}

					ends.MoveFrom(altEnds);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(altEnds);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(oldEnds);
			}
		}

		/// <summary>
		/// An identifier, or the single token 160 or 161.
		/// </summary>
		protected void Alt34(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList oldEnds = Helpers.WayPointListCache.Get();
			try
			{
				oldEnds.MoveFrom(ends);

				WayPointList altEnds = Helpers.WayPointListCache.Get();
				try
				{
					// Alternative sub branches
					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) 
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 160 })) 
					{
						AddWayNode(ends, 1);
						Expect(ends, 160);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 161 })) 
					{
						AddWayNode(ends, 2);
						Expect(ends, 161);
						altEnds.AddFrom(ends);
					}

					ends.MoveFrom(altEnds);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(altEnds);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(oldEnds);
			}
		}

		/// <summary>
		/// Either token 84 alone, or an optional Opt31 prefix followed by a parameter list.
		/// </summary>
		protected void Alt35(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList oldEnds = Helpers.WayPointListCache.Get();
			try
			{
				oldEnds.MoveFrom(ends);

				WayPointList altEnds = Helpers.WayPointListCache.Get();
				try
				{
					// Alternative sub branches
					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 84 })) 
					{
						AddWayNode(ends, 0);
						Expect(ends, 84);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					// This set includes 28 and 34 as well as the tokens that start the list, so
					// the branch is entered for input with or without the prefix.
					if (CheckLAToken(ends, new int[] { 127, 126, 3, 49, 2, 170, 150, 185, 11, 171, 143, 160, 172, 34, 161, 151, 91, 176, 47, 1, 60, 44, 148, 198, 201, 200, 183, 64, 188, 179, 137, 6, 28, 57, 182, 142, 21, 166, 146, 43, 199, 163, 168, 180, 156, 4, 10, 187, 59, 177, 88, 62, 132, 186, 193, 12, 195, 69, 184, 147, 48, 79, 174, 164, 63, 167, 119, 78, 162, 9, 72, 52, 46, 165, 8, 181, 61, 41, 145, 159, 87, 194, 140, 22, 116, 133, 89, 192, 144, 141, 149, 169, 53, 178, 54, 90, 45, 51, 191, 152, 70, 13, 7, 138, 58, 173, 5, 175, 189, 197, 196, 190 })) 
					{
						AddWayNode(ends, 1);
						Opt31(ends);
						functionParametersListWayCalc(ends);
						altEnds.AddFrom(ends);
					}

					ends.MoveFrom(altEnds);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(altEnds);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(oldEnds);
			}
		}

		/// <summary>
		/// Prefix of token 28 or 34, chosen by Alt36. The skip path is tagged when the lookahead
		/// already starts the parameter list; that set leaves out 28 and 34.
		/// </summary>
		protected void Opt31(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList optEnds = Helpers.WayPointListCache.Get();
			try
			{
				optEnds.CopyFrom(ends);

				if (CheckLAToken(optEnds, new int[] { 127, 126, 3, 49, 2, 170, 150, 185, 11, 171, 143, 160, 172, 161, 151, 91, 176, 47, 1, 60, 44, 148, 198, 201, 200, 183, 64, 188, 179, 137, 6, 133, 57, 182, 142, 21, 166, 146, 43, 199, 163, 168, 180, 156, 4, 10, 187, 59, 177, 88, 62, 132, 186, 193, 12, 195, 69, 184, 147, 48, 79, 174, 164, 63, 167, 119, 78, 162, 51, 9, 72, 46, 165, 8, 181, 61, 41, 145, 159, 87, 194, 140, 22, 116, 89, 192, 144, 141, 149, 169, 53, 178, 54, 90, 45, 52, 191, 152, 70, 13, 7, 138, 58, 173, 5, 175, 189, 197, 196, 190 })) 
				{
					AddWayNode(optEnds, 0);
				}

				if (CheckLAToken(ends, new int[] { 28, 34 })) 
				{
					AddWayNode(ends, 1);
					Alt36(ends);
				}
			
				ends.AddFrom(optEnds);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optEnds);
			}
		}

		/// <summary>
		/// Exactly one of tokens 28 or 34.
		/// </summary>
		protected void Alt36(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList oldEnds = Helpers.WayPointListCache.Get();
			try
			{
				oldEnds.MoveFrom(ends);

				WayPointList altEnds = Helpers.WayPointListCache.Get();
				try
				{
					// Alternative sub branches
					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 28 })) 
					{
						AddWayNode(ends, 0);
						Expect(ends, 28);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 34 })) 
					{
						AddWayNode(ends, 1);
						Expect(ends, 34);
						altEnds.AddFrom(ends);
					}

					ends.MoveFrom(altEnds);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(altEnds);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(oldEnds);
			}
		}

		/// <summary>
		/// Two forms made of 157 … 153 pairs. Branch 0 opens with an expression before its first
		/// 157 and repeats through Iter12. Branch 1 starts directly on 157, reads expressionLogical
		/// between 157 and 153, and repeats through Iter13.
		/// </summary>
		protected void Alt37(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList oldEnds = Helpers.WayPointListCache.Get();
			try
			{
				oldEnds.MoveFrom(ends);

				WayPointList altEnds = Helpers.WayPointListCache.Get();
				try
				{
					// Alternative sub branches
					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 127, 126, 3, 49, 2, 170, 150, 185, 11, 171, 143, 160, 172, 161, 151, 91, 176, 47, 1, 60, 44, 148, 198, 201, 200, 183, 64, 188, 179, 137, 6, 133, 57, 182, 142, 21, 166, 146, 43, 199, 163, 168, 180, 156, 4, 10, 187, 59, 177, 88, 62, 132, 186, 193, 12, 195, 69, 184, 147, 48, 79, 174, 164, 63, 167, 119, 78, 162, 51, 9, 72, 46, 165, 8, 181, 61, 41, 145, 159, 87, 194, 140, 116, 89, 192, 144, 141, 149, 169, 53, 178, 54, 90, 45, 52, 191, 152, 70, 13, 7, 138, 58, 173, 5, 175, 189, 197, 196, 190 })) 
					{
						AddWayNode(ends, 0);
						expressionWayCalc(ends);
						Expect(ends, 157);
						expressionWayCalc(ends);
						Expect(ends, 153);
						expressionWayCalc(ends);
						Iter12(ends);
						altEnds.AddFrom(ends);
					}

					ends.CopyFrom(oldEnds);
					if (CheckLAToken(ends, new int[] { 157 })) 
					{
						AddWayNode(ends, 1);
						Expect(ends, 157);
						expressionLogicalWayCalc(ends);
						Expect(ends, 153);
						expressionWayCalc(ends);
						Iter13(ends);
						altEnds.AddFrom(ends);
					}

					ends.MoveFrom(altEnds);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(altEnds);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(oldEnds);
			}
		}

		/// <summary>
		/// Zero or more further "157 expression 153 expression" groups. saveEnds starts as the exit
		/// taken after zero repetitions.
		/// </summary>
		protected void Iter12(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList saveEnds = Helpers.WayPointListCache.Get();
			try
			{
				saveEnds.CopyFrom(ends);

				// The zero-repetition exit is tagged node 0 only when the next token is 154 or
				// 158.
				if (CheckLAToken(saveEnds, new int[] { 154, 158 }))
				{
					AddWayNode(saveEnds, 0);
				}

				// The loop stops only when ends is empty. It relies on the lookahead check and the
				// sub-rules leaving no points once no further 157 group can be read.
				do 
				{
					if (CheckLAToken(ends, new int[] { 157 })) 
					{
						AddWayNode(ends, 1);
						Expect(ends, 157);
						expressionWayCalc(ends);
						Expect(ends, 153);
						expressionWayCalc(ends);
						// The points reached after each repetition are added to saveEnds with node
						// 0, while ends goes on into the next pass. From entry P with two groups
						// in the input, the exits are P, the point after one group and the point
						// after two.
						ListAddWithWayNode(saveEnds, ends, 0);
					}
				} while (ends.Count > 0);
			
				// Hands back every exit point gathered over all repetitions.
				ends.MoveFrom(saveEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(saveEnds);
			}
		}

		/// <summary>
		/// Same loop as Iter12, but each group reads expressionLogical between 157 and 153.
		/// </summary>
		protected void Iter13(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList saveEnds = Helpers.WayPointListCache.Get();
			try
			{
				saveEnds.CopyFrom(ends);

				if (CheckLAToken(saveEnds, new int[] { 154, 158 }))
				{
					AddWayNode(saveEnds, 0);
				}

				do 
				{
					if (CheckLAToken(ends, new int[] { 157 })) 
					{
						AddWayNode(ends, 1);
						Expect(ends, 157);
						expressionLogicalWayCalc(ends);
						Expect(ends, 153);
						expressionWayCalc(ends);
						// Records this repetition's end points as a further exit, exactly as
						// Iter12 does.
						ListAddWithWayNode(saveEnds, ends, 0);
					}
				} while (ends.Count > 0);
			
				ends.MoveFrom(saveEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(saveEnds);
			}
		}

		/// <summary>
		/// Optional "154 expression". The skip path is tagged only when the next token is 158.
		/// </summary>
		protected void Opt32(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList optEnds = Helpers.WayPointListCache.Get();
			try
			{
				optEnds.CopyFrom(ends);

				if (CheckLAToken(optEnds, new int[] { 158 })) 
				{
					AddWayNode(optEnds, 0);
				}

				if (CheckLAToken(ends, new int[] { 154 })) 
				{
					AddWayNode(ends, 1);
					Expect(ends, 154);
					expressionWayCalc(ends);
				}
			
				ends.AddFrom(optEnds);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optEnds);
			}
		}

		/// <summary>
		/// Same body as Opt32, but the skip path is tagged when the next token is 155.
		/// </summary>
		protected void Opt33(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList optEnds = Helpers.WayPointListCache.Get();
			try
			{
				optEnds.CopyFrom(ends);

				if (CheckLAToken(optEnds, new int[] { 155 })) 
				{
					AddWayNode(optEnds, 0);
				}

				if (CheckLAToken(ends, new int[] { 154 })) 
				{
					AddWayNode(ends, 1);
					Expect(ends, 154);
					expressionWayCalc(ends);
				}
			
				ends.AddFrom(optEnds);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optEnds);
			}
		}

		/// <summary>
		/// Optional token 19 followed by token 1; the skip path is tagged when the next token is
		/// 22.
		/// </summary>
		protected void Opt34(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList optEnds = Helpers.WayPointListCache.Get();
			try
			{
				optEnds.CopyFrom(ends);

				if (CheckLAToken(optEnds, new int[] { 22 })) 
				{
					AddWayNode(optEnds, 0);
				}

				if (CheckLAToken(ends, new int[] { 19 })) 
				{
					AddWayNode(ends, 1);
					Expect(ends, 19);
					Expect(ends, 1);
				}
			
				ends.AddFrom(optEnds);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optEnds);
			}
		}

		/// <summary>
		/// Zero or more "identifier 159" groups. The zero-repetition exit is tagged when an
		/// identifier-start token follows.
		/// </summary>
		protected void Iter14(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList saveEnds = Helpers.WayPointListCache.Get();
			try
			{
				saveEnds.CopyFrom(ends);

				if (CheckLAToken(saveEnds, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 }))
				{
					AddWayNode(saveEnds, 0);
				}

				do 
				{
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) 
					{
						AddWayNode(ends, 1);
						identifierWayCalc(ends);
						Expect(ends, 159);
						// Each completed "identifier 159" group adds its end points to saveEnds,
						// so the rule may stop after any number of groups.
						ListAddWithWayNode(saveEnds, ends, 0);
					}
				} while (ends.Count > 0);
			
				ends.MoveFrom(saveEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(saveEnds);
			}
		}
	}
}
