/*
 * Explores a group of grammar rules for an SQL expression parser by carrying a list of way points
 * through each rule instead of committing to a single parse. Each method returns at once on an
 * empty list. Otherwise it sets the incoming points aside and replays them into every alternative
 * whose lookahead check passes. It marks the branch with AddWayNode, runs the sub-rules or Expect
 * calls, and merges the results back into the same list. Optional rules keep a skip branch next to
 * the taken branch, and every temporary list comes from WayPointListCache and goes back to it in a
 * finally block.
 */
namespace CyviNix.SyveVio
{
	using static CyviNix.SyveVio.Helpers;

	internal partial class SqlExpressionParser : BaseParser
	{
		/// <summary>
		/// Three alternatives, tagged 0 to 2: a value list, token 77 when IsIDS(0) also holds, or
		/// token 47. The alternatives are not exclusive: every branch whose check passes adds its
		/// results to collected.
		/// </summary>
		protected void ParseTrailingSlash(WayPointList wayPoints)
		{
			// With no way points there is nothing to extend, so the method returns without
			// touching the list or taking anything from the pool.
			if (wayPoints.Count == 0)
			{
				return;
			}
			// saved holds the entry way points, and wayPoints becomes the working list that each
			// branch rebuilds from saved.
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				WayPointList collected = WayPointListCache.Get();
				try
				{
					// Restoring from saved before every check keeps one branch's Expect calls from
					// changing the next branch's starting state.
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 9, 63, 10, 13, 16, 64, 15, 5, 12, 132, 11, 14, 4 }))
					{
						AddWayNode(wayPoints, 0);
						ParseValueList(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					// IsIDS(0) is evaluated first, so the token check runs only when it returns
					// true.
					if (IsIDS(0) && CheckLAToken(wayPoints, new int[] { 77 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 77);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 47 }))
					{
						AddWayNode(wayPoints, 2);
						Expect(wayPoints, 47);
						collected.AddFrom(wayPoints);
					}
					// wayPoints ends as the merge of all taken branches; if no check passed,
					// nothing was added to collected.
					wayPoints.MoveFrom(collected);
				}
				finally
				{
					// Returned before saved, in reverse order of taking; the nested finally blocks
					// keep the pool balanced even when a sub-rule throws.
					WayPointListCache.Put(collected);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Twelve alternatives, tagged 0 to 11. Several share a lookahead set: 6 and 7 use the same
		/// set, and 8 and 9 both start on token 35. The same input can therefore run down more than
		/// one branch, and all results are kept.
		/// </summary>
		protected void ParseSegmentAlternatives(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				WayPointList collected = WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 130 }))
					{
						AddWayNode(wayPoints, 0);
						ParseWindowClause(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 9, 63, 10, 77, 13, 16, 64, 15, 5, 12, 132, 11, 14, 4 }))
					{
						AddWayNode(wayPoints, 1);
						ParseLeadingMarker(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 86 }))
					{
						AddWayNode(wayPoints, 2);
						ParseIdentifierCall(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					// Branches 3 and 4 overlap on token 84 and both need IsIDS(0), so when both
					// pass, the bracket and paren-list parses are collected side by side.
					if (IsIDS(0) && CheckLAToken(wayPoints, new int[] { 85, 84, 83, 82 }))
					{
						AddWayNode(wayPoints, 3);
						ParseBracketExpression(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (IsIDS(0) && CheckLAToken(wayPoints, new int[] { 84 }))
					{
						AddWayNode(wayPoints, 4);
						ParseParenList(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					// The branch 5 set contains every token of the set shared by branches 6 and 7,
					// plus others such as 1, 2 and 7.
					if (CheckLAToken(wayPoints, new int[] { 137, 13, 4, 12, 10, 127, 64, 2, 15, 133, 7, 132, 14, 1, 66, 135, 63, 128, 138, 136, 11, 134, 5, 139, 9, 16 }))
					{
						AddWayNode(wayPoints, 5);
						ParseSignedLiteral(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 9, 63, 10, 13, 16, 64, 15, 5, 12, 132, 11, 14, 4 }))
					{
						AddWayNode(wayPoints, 6);
						ParseOptionalTail(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 9, 63, 10, 13, 16, 64, 15, 5, 12, 132, 11, 14, 4 }))
					{
						AddWayNode(wayPoints, 7);
						ParseSubQueryList(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 35 }))
					{
						// Branches 8 and 9 both need token 35, then their body, then token 36, and
						// differ only in the inner rule. A parenthesised input is therefore tried
						// both as a statement and as an expression.
						AddWayNode(wayPoints, 8);
						Expect(wayPoints, 35);
						ParseStatementWithTail(wayPoints);
						Expect(wayPoints, 36);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 35 }))
					{
						AddWayNode(wayPoints, 9);
						Expect(wayPoints, 35);
						ParseExpression5(wayPoints);
						Expect(wayPoints, 36);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 80 }))
					{
						AddWayNode(wayPoints, 10);
						Expect(wayPoints, 80);
						// After token 80 the terminator is optional, so this branch can yield both
						// the skip path and the path that reads token 1.
						ParseOptionalTerminator(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 81 }))
					{
						AddWayNode(wayPoints, 11);
						Expect(wayPoints, 81);
						// After token 81, ParseAlternativeTerminator accepts either a value list
						// or token 1.
						ParseAlternativeTerminator(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(collected);
				}
				finally
				{
					WayPointListCache.Put(collected);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Two alternatives: a value list (tag 0) or token 77 (tag 1). Unlike branch 1 of
		/// ParseTrailingSlash, token 77 here is not gated by IsIDS(0).
		/// </summary>
		protected void ParseLeadingMarker(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				WayPointList collected = WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 9, 63, 10, 13, 16, 64, 15, 5, 12, 132, 11, 14, 4 }))
					{
						AddWayNode(wayPoints, 0);
						ParseValueList(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 77 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 77);
						collected.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(collected);
				}
				finally
				{
					WayPointListCache.Put(collected);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Optional token 1. skipped copies the entry points and records tag 0 for the path that
		/// omits the token. The entry list takes tag 1 and consumes the token only when the
		/// lookahead check passes.
		/// </summary>
		protected void ParseOptionalTerminator(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList skipped = WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(wayPoints);
				AddWayNode(skipped, 0);
				if (CheckLAToken(wayPoints, new int[] { 1 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 1);
				}
				// The skip path is merged in whether or not the token was present. If the check
				// failed, wayPoints still holds the untouched entry points next to the tag-0
				// copies.
				wayPoints.AddFrom(skipped);
			}
			finally
			{
				WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// Two alternatives: a value list (tag 0) or token 1 (tag 1), each tried from the saved
		/// entry points.
		/// </summary>
		protected void ParseAlternativeTerminator(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				WayPointList collected = WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 9, 63, 10, 13, 16, 64, 15, 5, 12, 132, 11, 14, 4 }))
					{
						AddWayNode(wayPoints, 0);
						ParseValueList(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 1 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 1);
						collected.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(collected);
				}
				finally
				{
					WayPointListCache.Put(collected);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Chooses between a compound query (tag 0, needs IsIDS(0) and the shared start set) and a
		/// compound way point (tag 1). The tag-1 set is exactly the union of the six branch sets in
		/// ParseCompoundWayPoint.
		/// </summary>
		protected void ParseTopLevelWayPoint(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				WayPointList collected = WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(saved);
					if (IsIDS(0) && CheckLAToken(wayPoints, new int[] { 9, 63, 10, 13, 16, 64, 15, 5, 12, 132, 11, 14, 4 }))
					{
						AddWayNode(wayPoints, 0);
						ParseCompoundQuery(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 109, 106, 120, 98, 126, 101, 100, 112, 113, 114, 127, 105, 117, 123, 118, 83, 111, 124, 108, 115, 125, 128, 110, 99, 107, 102, 121, 104, 82, 103, 116, 84, 85 }))
					{
						AddWayNode(wayPoints, 1);
						ParseCompoundWayPoint(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(collected);
				}
				finally
				{
					WayPointListCache.Put(collected);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Six alternatives, tagged 0 to 5. Token 112 is in both the range set and the sequence
		/// set, so branches 1 and 2 can both be taken for it.
		/// </summary>
		protected void ParseCompoundWayPoint(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				WayPointList collected = WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 105, 108, 107, 101, 100, 99, 98, 103, 102, 110, 109, 106, 104 }))
					{
						AddWayNode(wayPoints, 0);
						ParseNamedKeyword(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 112, 114, 113, 111, 118, 115, 116, 117 }))
					{
						AddWayNode(wayPoints, 1);
						ParseRangeKeyword(wayPoints);
						ParseBracketedGroup(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 120, 125, 121, 126, 112, 123, 124 }))
					{
						AddWayNode(wayPoints, 2);
						ParseSequenceKeyword(wayPoints);
						ParseBracketedSuffix(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 127, 128 }))
					{
						AddWayNode(wayPoints, 3);
						ParseBooleanKeyword(wayPoints);
						ParseSearchCondition(wayPoints);
						ParseSignedGroupPrefix(wayPoints);
						// Token 129 separates the two search conditions of branch 3.
						Expect(wayPoints, 129);
						ParseSearchCondition(wayPoints);
						ParseRequiredPrefixGroup(wayPoints);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (IsIDS(0) && CheckLAToken(wayPoints, new int[] { 82 }))
					{
						AddWayNode(wayPoints, 4);
						// Branch 4 needs IsIDS(0) and token 82, then encloses its value list,
						// predicate and items in tokens 35 and 36.
						Expect(wayPoints, 82);
						Expect(wayPoints, 35);
						ParseValueList(wayPoints);
						ParseSubQueryPredicate(wayPoints);
						ParseOptionalMarkerThenItems(wayPoints);
						Expect(wayPoints, 36);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (IsIDS(0) && CheckLAToken(wayPoints, new int[] { 85, 84, 83 }))
					{
						AddWayNode(wayPoints, 5);
						// In branch 5 the suffix alternatives come before the predicate enclosed
						// by tokens 35 and 36.
						ParseSuffixAlternatives(wayPoints);
						Expect(wayPoints, 35);
						ParseSubQueryPredicate(wayPoints);
						Expect(wayPoints, 36);
						collected.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(collected);
				}
				finally
				{
					WayPointListCache.Put(collected);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Each keyword token from 98 to 110 gets tag token - 98, so 98 gets tag 0 and 110 gets tag
		/// 12. Every token is tried from saved.
		/// </summary>
		protected void ParseNamedKeyword(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				WayPointList collected = WayPointListCache.Get();
				try
				{
					for (int token = 98; token <= 106; token++)
					{
						wayPoints.CopyFrom(saved);
						if (CheckLAToken(wayPoints, new int[] { token }))
						{
							AddWayNode(wayPoints, token - 98);
							Expect(wayPoints, token);
							collected.AddFrom(wayPoints);
						}
					}
					// Tokens 107 to 110 (tags 9 to 12) also need IsIDS(0); for example, token 109
					// is tagged 11 only when IsIDS(0) returns true.
					for (int token = 107; token <= 110; token++)
					{
						wayPoints.CopyFrom(saved);
						if (IsIDS(0) && CheckLAToken(wayPoints, new int[] { token }))
						{
							AddWayNode(wayPoints, token - 98);
							Expect(wayPoints, token);
							collected.AddFrom(wayPoints);
						}
					}
					wayPoints.MoveFrom(collected);
				}
				finally
				{
					WayPointListCache.Put(collected);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Tokens 111 to 117 map to tags 0 to 6 by token - 111. Token 118 takes tag 7 and must be
		/// followed by token 119.
		/// </summary>
		protected void ParseRangeKeyword(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				WayPointList collected = WayPointListCache.Get();
				try
				{
					for (int token = 111; token <= 117; token++)
					{
						wayPoints.CopyFrom(saved);
						// Only token 114 (tag 3) depends on IsIDS(0); for every other token
						// allowed is true without calling it.
						bool allowed = token != 114 || IsIDS(0);
						if (allowed && CheckLAToken(wayPoints, new int[] { token }))
						{
							AddWayNode(wayPoints, token - 111);
							Expect(wayPoints, token);
							collected.AddFrom(wayPoints);
						}
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 118 }))
					{
						AddWayNode(wayPoints, 7);
						Expect(wayPoints, 118);
						Expect(wayPoints, 119);
						collected.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(collected);
				}
				finally
				{
					WayPointListCache.Put(collected);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Optional group of token 35, token 1 and token 36. Tag 0 marks the path without the
		/// group, tag 1 the path that reads it, and both are merged.
		/// </summary>
		protected void ParseBracketedGroup(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList skipped = WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(wayPoints);
				AddWayNode(skipped, 0);
				if (CheckLAToken(wayPoints, new int[] { 35 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 35);
					Expect(wayPoints, 1);
					Expect(wayPoints, 36);
				}
				wayPoints.AddFrom(skipped);
			}
			finally
			{
				WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// Tokens 120 and 121 get tags 0 and 1, and token 112 followed by 122 gets tag 2. Tokens
		/// 123 to 126 get tags 3 to 6 by token - 120, so 125 gives 5.
		/// </summary>
		protected void ParseSequenceKeyword(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				WayPointList collected = WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 120 }))
					{
						AddWayNode(wayPoints, 0);
						Expect(wayPoints, 120);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 121 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 121);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 112 }))
					{
						AddWayNode(wayPoints, 2);
						Expect(wayPoints, 112);
						Expect(wayPoints, 122);
						collected.AddFrom(wayPoints);
					}
					for (int token = 123; token <= 126; token++)
					{
						wayPoints.CopyFrom(saved);
						if (CheckLAToken(wayPoints, new int[] { token }))
						{
							AddWayNode(wayPoints, token - 120);
							Expect(wayPoints, token);
							collected.AddFrom(wayPoints);
						}
					}
					wayPoints.MoveFrom(collected);
				}
				finally
				{
					WayPointListCache.Put(collected);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Same optional shape as ParseBracketedGroup, but inside the 35 and 36 pair, token 1 may
		/// be followed by the optional token 28 and token 1 of ParseOptionalClosing.
		/// </summary>
		protected void ParseBracketedSuffix(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList skipped = WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(wayPoints);
				AddWayNode(skipped, 0);
				if (CheckLAToken(wayPoints, new int[] { 35 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 35);
					Expect(wayPoints, 1);
					ParseOptionalClosing(wayPoints);
					Expect(wayPoints, 36);
				}
				wayPoints.AddFrom(skipped);
			}
			finally
			{
				WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// Unlike the other optional rules, the skip path gets tag 0 only when the check on skipped
		/// for token 36 passes. The taken path, tag 1, reads token 28 and then token 1.
		/// </summary>
		protected void ParseOptionalClosing(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList skipped = WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(wayPoints);
				if (CheckLAToken(skipped, new int[] { 36 }))
				{
					AddWayNode(skipped, 0);
				}
				if (CheckLAToken(wayPoints, new int[] { 28 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 28);
					Expect(wayPoints, 1);
				}
				// skipped is merged back even when its token-36 check failed, in which case
				// AddWayNode was never called on it.
				wayPoints.AddFrom(skipped);
			}
			finally
			{
				WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// Tokens 127 and 128 take tags 0 and 1; these are the same two tokens that gate branch 3
		/// of ParseCompoundWayPoint.
		/// </summary>
		protected void ParseBooleanKeyword(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				WayPointList collected = WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 127 }))
					{
						AddWayNode(wayPoints, 0);
						Expect(wayPoints, 127);
						collected.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 128 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 128);
						collected.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(collected);
				}
				finally
				{
					WayPointListCache.Put(collected);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}
	}
}
