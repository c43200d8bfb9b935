/*
 * Parses part of an expression grammar by working on a set of parse paths (a WayPointList) instead
 * of a single cursor: each method receives the live paths, runs them through one grammar rule and
 * leaves the resulting paths in the same list for its caller. Choice methods save the incoming
 * paths, replay them through every branch whose lookahead check passes and hand back the union of
 * the branch results. Optional methods keep a copy of the paths that skips the element. Repetition
 * methods loop, gathering the paths after each pass as exit points. Scratch lists are borrowed
 * from Helpers.WayPointListCache and returned in finally blocks, and fStrictLogicalExpressions
 * turns off several first branches.
 */
namespace CyviNix.SyveVio
{
	internal partial class ExpressionParser2 : BaseParser
	{
		/// <summary>
		/// Choice between two branches: branch 0 parses a from clause and branch 1 parses union
		/// operands. Both start from the same saved paths, and whatever each produces is merged, so
		/// input that fits both branches yields paths from both.
		/// </summary>
		protected void ParseLeadingOperand(WayPointList wayPoints)
		{
			// An empty list means no live path reaches this rule, so there is nothing to extend;
			// returning here also avoids borrowing scratch lists.
			if (wayPoints.Count == 0)
				return;
			// Holds the incoming paths so that every branch can restart from them; the outer
			// finally returns it to the cache even if a branch throws.
			WayPointList wayPointsClone1 = Helpers.WayPointListCache.Get();
			
			try
			{
				// MoveFrom hands the paths to the scratch list; each branch then rebuilds
				// wayPoints from it with CopyFrom.
				wayPointsClone1.MoveFrom(wayPoints);
				// Collects the paths produced by every branch that ran; its contents become the
				// method's result.
				WayPointList wayPointsClone2 = Helpers.WayPointListCache.Get();
				
				try
				{
					// Each branch needs a fresh copy because the parse calls inside the previous
					// branch change wayPoints.
					wayPoints.CopyFrom(wayPointsClone1);
					if (CheckLAToken(wayPoints, new int[] { 145, 141, 213, 105, 7, 240, 89, 209, 184, 170, 228, 161, 188, 196, 165, 18, 60, 140, 143, 158, 203, 171, 210, 148, 1, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 77, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 80, 219, 201, 73, 214, 238, 102, 157, 194, 172, 85, 115, 193, 135, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 160, 129 }))
					{
						// The node index follows source order: 0 for the first alternative and 1
						// for the second.
						AddWayNode(wayPoints, 0);
						ParseFromClause(wayPoints);
						// AddFrom appends, so paths from earlier branches are kept alongside later
						// ones.
						wayPointsClone2.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointsClone1);
					if (CheckLAToken(wayPoints, new int[] { 83, 41, 82 }))
					{
						AddWayNode(wayPoints, 1);
						ParseUnionOperands(wayPoints);
						wayPointsClone2.AddFrom(wayPoints);
					}
					// The merged branch results become the output. If neither lookahead check
					// passed, wayPointsClone2 is empty and no branch contributes anything.
					wayPoints.MoveFrom(wayPointsClone2);
				}
				finally
				{
					// The inner list is returned before the outer one, in reverse order of
					// borrowing.
					Helpers.WayPointListCache.Put(wayPointsClone2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone1);
			}
		}
		
		
		/// <summary>
		/// Repetition: wayPointsClone gathers every point where the repetition may stop, while
		/// wayPoints is driven through further passes, each an escape clause that must start with
		/// token 178 or 10.
		/// </summary>
		protected void ParseRepeatedOperands(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone.CopyFrom(wayPoints);
				// The copy tagged with node 0 is the exit taken before any pass, so zero
				// repetitions are accepted.
				AddWayNode(wayPointsClone, 0);
				do
				{
					// The check reads wayPoints, not the exit list, because only paths that are
					// still looping can start another pass.
					if (CheckLAToken(wayPoints, new int[] { 178, 10 }))
					{
						AddWayNode(wayPoints, 1);
						ParseEscapeClause(wayPoints);
						// After each pass the resulting paths join the exit list tagged 0, so
						// stopping after one, two or more passes are all kept. For example, two
						// passes leave exits after zero, one and two passes.
						ListAddWithWayNode(wayPointsClone, wayPoints, 0);
					}
				}
				while (wayPoints.Count != 0);
				// The collected exit points, not the drained working list, become the result.
				wayPoints.MoveFrom(wayPointsClone);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone);
			}
		}
		
		
		/// <summary>
		/// Choice: branch 0, used only when fStrictLogicalExpressions is false, reads optional 67,
		/// then 24, then a subquery operand between 42 and 43. Branch 1 reads a select item list.
		/// </summary>
		protected void ParseBracketedOperand(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone1 = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone1.MoveFrom(wayPoints);
				WayPointList wayPointsClone2 = Helpers.WayPointListCache.Get();
				
				try
				{
					wayPoints.CopyFrom(wayPointsClone1);
					// In strict mode branch 0 is skipped entirely, and only branch 1 can add paths
					// to wayPointsClone2.
					if (!fStrictLogicalExpressions)
					{
						// {67, 24} covers the branch's two possible first tokens: 67 when the
						// optional prefix is present and 24 when it is skipped.
						if (CheckLAToken(wayPoints, new int[] { 67, 24 }))
						{
							AddWayNode(wayPoints, 0);
							ParseOptionalPrefixes(wayPoints);
							// The Expect calls run in order, and each must match the next token on
							// the path. The 43 below closes the 42 read here.
							Expect(wayPoints, 24);
							Expect(wayPoints, 42);
							ParseSubqueryOperand(wayPoints);
							Expect(wayPoints, 43);
							wayPointsClone2.AddFrom(wayPoints);
						}
					}
					// Restores the saved paths, dropping whatever branch 0 consumed, so branch 1
					// sees the same input.
					wayPoints.CopyFrom(wayPointsClone1);
					if (CheckLAToken(wayPoints, new int[] { 145, 141, 213, 105, 7, 240, 89, 209, 184, 170, 228, 161, 188, 196, 165, 18, 60, 140, 143, 158, 203, 171, 210, 148, 1, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 77, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 80, 219, 201, 73, 214, 238, 102, 157, 194, 172, 85, 115, 193, 135, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 160, 129 }))
					{
						AddWayNode(wayPoints, 1);
						ParseSelectItemList2(wayPoints);
						wayPointsClone2.AddFrom(wayPoints);
					}
					// The union of both branches replaces the input paths.
					wayPoints.MoveFrom(wayPointsClone2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(wayPointsClone2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone1);
			}
		}
		
		
		/// <summary>
		/// Optional token 67: wayPointsClone is the path that skips it, and wayPoints is the path
		/// that reads it.
		/// </summary>
		protected void ParseOptionalPrefixes(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone.CopyFrom(wayPoints);
				// The skip path is checked against 24, the token ParseBracketedOperand expects
				// right after this rule, and is tagged with node 0 only when that check passes.
				if (CheckLAToken(wayPointsClone, new int[] { 24 }))
				{
				    AddWayNode(wayPointsClone, 0);
				}
				
				// Node 1 marks the path that reads 67, and Expect then consumes it.
				if (CheckLAToken(wayPoints, new int[] { 67 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 67);
				}
				
				// The skip paths are appended after the reading paths, so the caller continues
				// with both outcomes.
				wayPoints.AddFrom(wayPointsClone);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone);
			}
		}
		
		
		/// <summary>
		/// Choice between a join clause (branch 0, which must start with 42 or 50) and a window
		/// spec (branch 1, with a large start set). Token 42 is in both sets, so a path whose next
		/// token is 42 can run through both branches, and both sets of results are handed back.
		/// </summary>
		protected void ParseSubqueryOperand(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone1 = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone1.MoveFrom(wayPoints);
				WayPointList wayPointsClone2 = Helpers.WayPointListCache.Get();
				
				try
				{
					wayPoints.CopyFrom(wayPointsClone1);
					// The check runs on a fresh copy of the saved paths, as in every branch of
					// these choice methods.
					if (CheckLAToken(wayPoints, new int[] { 42, 50 }))
					{
						AddWayNode(wayPoints, 0);
						ParseJoinClause(wayPoints);
						wayPointsClone2.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointsClone1);
					// This start set includes 24, 67 and 42, the tokens that open the bracketed
					// forms elsewhere in this class.
					if (CheckLAToken(wayPoints, new int[] { 145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129 }))
					{
						AddWayNode(wayPoints, 1);
						ParseWindowSpec(wayPoints);
						wayPointsClone2.AddFrom(wayPoints);
					}
					// Paths from both branches are returned together; neither branch's result
					// replaces the other.
					wayPoints.MoveFrom(wayPointsClone2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(wayPointsClone2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone1);
			}
		}
		
		
		/// <summary>
		/// Repetition of bracketed groups. Each pass reads optional 67, then 24, then a subquery
		/// alternative between 42 and 43. The exit list gains the paths after every pass, starting
		/// with the zero-pass copy.
		/// </summary>
		protected void ParseRepeatedBrackets(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone.CopyFrom(wayPoints);
				AddWayNode(wayPointsClone, 0);
				do
				{
					// A pass can start only with 67 or 24, because 67 is optional and 24 always
					// follows it.
					if (CheckLAToken(wayPoints, new int[] { 67, 24 }))
					{
						AddWayNode(wayPoints, 1);
						ParseOptionalPrefixPair(wayPoints);
						Expect(wayPoints, 24);
						Expect(wayPoints, 42);
						ParseSubqueryAlternatives(wayPoints);
						Expect(wayPoints, 43);
						// Finished passes join the exit list tagged 0, and the loop keeps going
						// while wayPoints still holds paths.
						ListAddWithWayNode(wayPointsClone, wayPoints, 0);
					}
				}
				while (wayPoints.Count != 0);
				wayPoints.MoveFrom(wayPointsClone);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone);
			}
		}
		
		
		/// <summary>
		/// Same optional shape as ParseOptionalPrefixes. The skip path is checked against 24, which
		/// ParseRepeatedBrackets expects next, and the reading path consumes 67.
		/// </summary>
		protected void ParseOptionalPrefixPair(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone.CopyFrom(wayPoints);
				if (CheckLAToken(wayPointsClone, new int[] { 24 }))
				{
				    AddWayNode(wayPointsClone, 0);
				}
				
				if (CheckLAToken(wayPoints, new int[] { 67 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 67);
				}
				
				// Appending the skip paths lets the caller continue from both the skipped and the
				// consumed form.
				wayPoints.AddFrom(wayPointsClone);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone);
			}
		}
		
		
		/// <summary>
		/// Same two alternatives and start sets as ParseSubqueryOperand: a join clause from 42 or
		/// 50, or a window spec. Token 42 can lead into both branches.
		/// </summary>
		protected void ParseSubqueryAlternatives(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone1 = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone1.MoveFrom(wayPoints);
				WayPointList wayPointsClone2 = Helpers.WayPointListCache.Get();
				
				try
				{
					wayPoints.CopyFrom(wayPointsClone1);
					if (CheckLAToken(wayPoints, new int[] { 42, 50 }))
					{
						AddWayNode(wayPoints, 0);
						ParseJoinClause(wayPoints);
						wayPointsClone2.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointsClone1);
					if (CheckLAToken(wayPoints, new int[] { 145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129 }))
					{
						AddWayNode(wayPoints, 1);
						ParseWindowSpec(wayPoints);
						wayPointsClone2.AddFrom(wayPoints);
					}
					// The merged paths from both branches become the result.
					wayPoints.MoveFrom(wayPointsClone2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(wayPointsClone2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone1);
			}
		}
		
		
		/// <summary>
		/// Repetition where each pass is token 32 followed by a value expression. The zero-pass
		/// exit is kept as well.
		/// </summary>
		protected void ParseRepeatedSuffixes(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone.CopyFrom(wayPoints);
				AddWayNode(wayPointsClone, 0);
				do
				{
					if (CheckLAToken(wayPoints, new int[] { 32 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 32);
						// ParseValueExpression runs only on paths that have just consumed 32.
						ParseValueExpression(wayPoints);
						ListAddWithWayNode(wayPointsClone, wayPoints, 0);
					}
				}
				while (wayPoints.Count != 0);
				wayPoints.MoveFrom(wayPointsClone);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone);
			}
		}
		
		
		/// <summary>
		/// Choice between a lone token 10 (branch 0) and a form that reads 178, 42, an optional
		/// list suffix, then 10 and 43 (branch 1). The two branches are told apart by their first
		/// token.
		/// </summary>
		protected void ParseTypedOperand(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone1 = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone1.MoveFrom(wayPoints);
				WayPointList wayPointsClone2 = Helpers.WayPointListCache.Get();
				
				try
				{
					wayPoints.CopyFrom(wayPointsClone1);
					if (CheckLAToken(wayPoints, new int[] { 10 }))
					{
						AddWayNode(wayPoints, 0);
						// Branch 0 consumes just the single token 10.
						Expect(wayPoints, 10);
						wayPointsClone2.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointsClone1);
					if (CheckLAToken(wayPoints, new int[] { 178 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 178);
						// Branch 1's token order is fixed: 178, 42, the optional suffix, 10, 43.
						Expect(wayPoints, 42);
						ParseOptionalListSuffix(wayPoints);
						Expect(wayPoints, 10);
						Expect(wayPoints, 43);
						wayPointsClone2.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(wayPointsClone2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(wayPointsClone2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone1);
			}
		}
		
		
		/// <summary>
		/// Optional row value followed by token 91. The skip path is checked against 10, the token
		/// ParseTypedOperand expects right after this rule.
		/// </summary>
		protected void ParseOptionalListSuffix(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone.CopyFrom(wayPoints);
				if (CheckLAToken(wayPointsClone, new int[] { 10 }))
				{
				    AddWayNode(wayPointsClone, 0);
				}
				
				// The reading path needs one of the listed start tokens. It is tagged with node 1,
				// parsed as a row value and must then be followed by 91.
				if (CheckLAToken(wayPoints, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
				{
					AddWayNode(wayPoints, 1);
					ParseRowValue(wayPoints);
					Expect(wayPoints, 91);
				}
				
				// Skip paths are appended, so both the skipped and the filled-in form reach the
				// caller's Expect of 10.
				wayPoints.AddFrom(wayPointsClone);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone);
			}
		}
		
		
		/// <summary>
		/// Choice: branch 0, allowed only outside strict mode, is the lone token 14. Branch 1
		/// parses a table reference.
		/// </summary>
		protected void ParseNegatableOperand(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone1 = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone1.MoveFrom(wayPoints);
				WayPointList wayPointsClone2 = Helpers.WayPointListCache.Get();
				
				try
				{
					wayPoints.CopyFrom(wayPointsClone1);
					if (!fStrictLogicalExpressions)
					{
						if (CheckLAToken(wayPoints, new int[] { 14 }))
						{
							AddWayNode(wayPoints, 0);
							Expect(wayPoints, 14);
							wayPointsClone2.AddFrom(wayPoints);
						}
					}
					wayPoints.CopyFrom(wayPointsClone1);
					// CheckLANotToken keeps 14 out of branch 1, and 14 is also missing from the
					// branch's start set, so a path with 14 next reaches only branch 0. In strict
					// mode such a path enters neither branch.
					if (CheckLANotToken(wayPoints, new int[] { 14 }) && CheckLAToken(wayPoints, new int[] { 145, 141, 213, 105, 7, 240, 89, 209, 184, 170, 228, 161, 188, 196, 165, 18, 60, 140, 143, 158, 203, 171, 210, 148, 1, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 77, 195, 242, 3, 12, 229, 138, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 80, 219, 201, 73, 214, 238, 102, 157, 194, 172, 85, 115, 193, 135, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 160, 129 }))
					{
						AddWayNode(wayPoints, 1);
						ParseTableReference2(wayPoints);
						wayPointsClone2.AddFrom(wayPoints);
					}
					// If strict mode blocks branch 0 and the next token is 14, wayPointsClone2
					// stays empty and no paths are returned.
					wayPoints.MoveFrom(wayPointsClone2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(wayPointsClone2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone1);
			}
		}
		
		
		/// <summary>
		/// Repetition of token 14 alone. Each pass consumes one 14, and the zero-pass exit is kept.
		/// </summary>
		protected void ParseRepeatedTokenFourteen(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone.CopyFrom(wayPoints);
				AddWayNode(wayPointsClone, 0);
				do
				{
					if (CheckLAToken(wayPoints, new int[] { 14 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 14);
						ListAddWithWayNode(wayPointsClone, wayPoints, 0);
					}
				}
				while (wayPoints.Count != 0);
				wayPoints.MoveFrom(wayPointsClone);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone);
			}
		}
		
		
		/// <summary>
		/// Same shape as ParseNegatableOperand, but with token 15 in branch 0 and a joined table in
		/// branch 1.
		/// </summary>
		protected void ParseNegatableComparison(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone1 = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone1.MoveFrom(wayPoints);
				WayPointList wayPointsClone2 = Helpers.WayPointListCache.Get();
				
				try
				{
					wayPoints.CopyFrom(wayPointsClone1);
					if (!fStrictLogicalExpressions)
					{
						if (CheckLAToken(wayPoints, new int[] { 15 }))
						{
							AddWayNode(wayPoints, 0);
							Expect(wayPoints, 15);
							wayPointsClone2.AddFrom(wayPoints);
						}
					}
					wayPoints.CopyFrom(wayPointsClone1);
					// Token 15 is excluded by CheckLANotToken and is also missing from the start
					// set, so it can only lead into branch 0, which strict mode disables.
					if (CheckLANotToken(wayPoints, new int[] { 15 }) && CheckLAToken(wayPoints, new int[] { 145, 141, 213, 105, 7, 89, 209, 184, 170, 228, 161, 188, 196, 165, 18, 60, 140, 143, 158, 203, 171, 210, 148, 1, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 77, 195, 242, 3, 12, 229, 138, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 80, 219, 201, 73, 214, 238, 102, 157, 194, 172, 85, 115, 193, 135, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 5, 162, 92, 75, 243, 186, 175, 221, 152, 230, 234, 236, 189, 147, 239, 240, 104, 81, 94, 130, 144, 134, 211, 97, 153, 223, 187, 225, 204, 11, 227, 6, 178, 167, 160, 129 }))
					{
						AddWayNode(wayPoints, 1);
						ParseJoinedTable(wayPoints);
						wayPointsClone2.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(wayPointsClone2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(wayPointsClone2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone1);
			}
		}
		
		
		/// <summary>
		/// Repetition of token 15, one token per pass, including the zero-pass exit.
		/// </summary>
		protected void ParseRepeatedComparison(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone.CopyFrom(wayPoints);
				AddWayNode(wayPointsClone, 0);
				do
				{
					if (CheckLAToken(wayPoints, new int[] { 15 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 15);
						ListAddWithWayNode(wayPointsClone, wayPoints, 0);
					}
				}
				while (wayPoints.Count != 0);
				wayPoints.MoveFrom(wayPointsClone);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone);
			}
		}
		
		
		/// <summary>
		/// Choice: branch 0, used only outside strict mode, reads 16, then optional range bounds,
		/// then one of four range keywords. Branch 1 parses a frame spec and is barred from
		/// starting with 16.
		/// </summary>
		protected void ParseNegatableRange(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone1 = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone1.MoveFrom(wayPoints);
				WayPointList wayPointsClone2 = Helpers.WayPointListCache.Get();
				
				try
				{
					wayPoints.CopyFrom(wayPointsClone1);
					if (!fStrictLogicalExpressions)
					{
						if (CheckLAToken(wayPoints, new int[] { 16 }))
						{
							AddWayNode(wayPoints, 0);
							Expect(wayPoints, 16);
							// ParseOptionalRangeBounds must run before ParseRangeKeywordChoice,
							// because its skip path is checked against 73 to 76, the tokens the
							// keyword choice then consumes.
							ParseOptionalRangeBounds(wayPoints);
							ParseRangeKeywordChoice(wayPoints);
							wayPointsClone2.AddFrom(wayPoints);
						}
					}
					wayPoints.CopyFrom(wayPointsClone1);
					// As in the other negatable choices, the excluded token 16 is also absent from
					// this start set.
					if (CheckLANotToken(wayPoints, new int[] { 16 }) && CheckLAToken(wayPoints, new int[] { 145, 141, 213, 105, 7, 89, 209, 184, 170, 228, 161, 188, 196, 165, 18, 60, 140, 143, 158, 203, 171, 210, 148, 1, 53, 208, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 77, 195, 242, 3, 12, 229, 138, 199, 20, 132, 156, 197, 99, 212, 19, 79, 91, 205, 226, 2, 80, 219, 201, 73, 214, 238, 102, 157, 194, 172, 85, 115, 193, 135, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 234, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 5, 162, 92, 75, 243, 186, 175, 221, 152, 230, 236, 189, 147, 239, 240, 104, 81, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 160, 129 }))
					{
						AddWayNode(wayPoints, 1);
						ParseFrameSpec(wayPoints);
						wayPointsClone2.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(wayPointsClone2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(wayPointsClone2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone1);
			}
		}
		
		
		/// <summary>
		/// Optional token 67. The skip path is checked against {75, 76, 74, 73}, the four tokens
		/// ParseRangeKeywordChoice accepts next.
		/// </summary>
		protected void ParseOptionalRangeBounds(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone.CopyFrom(wayPoints);
				if (CheckLAToken(wayPointsClone, new int[] { 75, 76, 74, 73 }))
				{
				    AddWayNode(wayPointsClone, 0);
				}
				
				if (CheckLAToken(wayPoints, new int[] { 67 }))
				{
					// Node 1 marks the path that reads 67, and Expect consumes it.
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 67);
				}
				
				wayPoints.AddFrom(wayPointsClone);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone);
			}
		}
		
		
		/// <summary>
		/// Four-way choice with one token each: 73, 74, 75 and 76, tagged 0 to 3 in that order. For
		/// example, with 75 next only the third set {75} contains it, so that path gets node 2,
		/// consumes 75 and is added to wayPointsClone2.
		/// </summary>
		protected void ParseRangeKeywordChoice(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			WayPointList wayPointsClone1 = Helpers.WayPointListCache.Get();
			
			try
			{
				wayPointsClone1.MoveFrom(wayPoints);
				WayPointList wayPointsClone2 = Helpers.WayPointListCache.Get();
				
				try
				{
					wayPoints.CopyFrom(wayPointsClone1);
					if (CheckLAToken(wayPoints, new int[] { 73 }))
					{
						AddWayNode(wayPoints, 0);
						Expect(wayPoints, 73);
						wayPointsClone2.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointsClone1);
					if (CheckLAToken(wayPoints, new int[] { 74 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 74);
						wayPointsClone2.AddFrom(wayPoints);
					}
					// Every branch restores from wayPointsClone1, so the third branch never sees
					// tokens consumed by the first two.
					wayPoints.CopyFrom(wayPointsClone1);
					if (CheckLAToken(wayPoints, new int[] { 75 }))
					{
						AddWayNode(wayPoints, 2);
						Expect(wayPoints, 75);
						wayPointsClone2.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointsClone1);
					if (CheckLAToken(wayPoints, new int[] { 76 }))
					{
						AddWayNode(wayPoints, 3);
						Expect(wayPoints, 76);
						wayPointsClone2.AddFrom(wayPoints);
					}
					// If none of the four tokens matched, wayPointsClone2 is empty and no paths
					// are handed back.
					wayPoints.MoveFrom(wayPointsClone2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(wayPointsClone2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointsClone1);
			}
		}
	}
}
