/*
 * Explores grammar choices over a set of parse positions held in a WayPointList. Each choice
 * method restores the incoming states for every alternative, keeps the alternative only if its
 * lookahead check passes, tags it with its branch index through AddWayNode, consumes its tokens
 * with Expect, and merges the results back into the caller's list. Optional parts keep a copy
 * tagged 0 for the skipped path next to the path tagged 1 that consumed the bracketed tokens. The
 * methods call one another, so one state set flows through nested rules and collects a trail of
 * branch indexes. Scratch lists come from WayPointListCache, and each one taken is put back in a
 * finally block.
 */
using System;
using CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	internal partial class WayPointParser4 : BaseParser
	{
		#region Parser body

		/// <summary>
		/// Three-way choice: lookahead 112 leads to branch 0, which also runs ParseOptionalClause;
		/// 206 leads to branch 1; 92 leads to branch 2, which needs 92 followed by 199. The results
		/// of all passing branches are merged.
		/// </summary>
		protected void ParseWayPointAlternatives(WayPointList wayPointList)
		{
			// With no states there is nothing to explore, and returning here means no list is
			// taken from the cache.
			if (wayPointList.Count == 0) return;

			WayPointList WayPointList4;
			WayPointList WayPointList2Orig = WayPointListCache.Get();
			// MoveFrom moves the incoming states into the saved list, so every branch below can
			// restart from the same starting point.
			WayPointList2Orig.MoveFrom(wayPointList);
			try
			{
				// Accumulator for the states that come out of every branch that passes.
				WayPointList4 = WayPointListCache.Get();
				try
				{
					// Resetting before each branch is required; without it, branch 1 would start
					// from states that branch 0 had already advanced.
					wayPointList.CopyFrom(WayPointList2Orig);
					if (CheckLAToken(wayPointList, 112))
					{
						AddWayNode(wayPointList, (Int32)(0));
						Expect(wayPointList, 112);
						ParseOptionalClause(wayPointList);
						// AddFrom appends rather than replaces, so the outputs of several passing
						// branches are kept side by side.
						WayPointList4.AddFrom(wayPointList);
					}

					wayPointList.CopyFrom(WayPointList2Orig);
					if (CheckLAToken(wayPointList, 206))
					{
						AddWayNode(wayPointList, (Int32)(1));
						Expect(wayPointList, 206);
						WayPointList4.AddFrom(wayPointList);
					}

					wayPointList.CopyFrom(WayPointList2Orig);
					if (CheckLAToken(wayPointList, 92))
					{
						AddWayNode(wayPointList, (Int32)(2));
						Expect(wayPointList, 92);
						Expect(wayPointList, 199);
						WayPointList4.AddFrom(wayPointList);
					}
					// The merged result replaces the caller's states. Branches whose lookahead
					// check fails add nothing to it.
					wayPointList.MoveFrom(WayPointList4);
					return;
				}
				finally
				{
					// The nested finally blocks return both pooled lists on every exit, including
					// an exception from Expect or a nested parse call.
					WayPointListCache.Put(WayPointList4);
				}
			}
			finally
			{
				WayPointListCache.Put(WayPointList2Orig);
			}
		}

		/// <summary>
		/// Optional bracketed part 302, 1, 303. The result holds the skipped path (tag 0) next to
		/// the states that went through the brackets (tag 1).
		/// </summary>
		protected void ParseOptionalClause(WayPointList wayPointList)
		{
			if (wayPointList.Count == 0) return;

			WayPointList WayPointList6OrigSyntax = WayPointListCache.Get();
			try
			{
				WayPointList6OrigSyntax.CopyFrom(wayPointList);
				// The skip path is copied and tagged before any token is consumed, so it keeps the
				// original positions.
				AddWayNode(WayPointList6OrigSyntax, (Int32)(0));
				if (CheckLAToken(wayPointList, 302))
				{
					AddWayNode(wayPointList, (Int32)(1));
					Expect(wayPointList, 302);
					Expect(wayPointList, 1);
					Expect(wayPointList, 303);
				}
				// The skip copy is always appended, whether or not the bracket branch ran. If
				// Expect keeps the state, one state with lookahead 302 yields two: one tagged 1
				// past 303 and one tagged 0 at its start.
				wayPointList.AddFrom(WayPointList6OrigSyntax);
			}
			finally
			{
				WayPointListCache.Put(WayPointList6OrigSyntax);
			}
		}

		/// <summary>
		/// Two single-token alternatives: 324 gives tag 0 and 325 gives tag 1. It uses the same
		/// save, reset, and merge pattern as ParseWayPointAlternatives.
		/// </summary>
		protected void ParseTwoWayChoice(WayPointList wayPointList)
		{
			if (wayPointList.Count == 0) return;

			WayPointList WayPointList9;
			WayPointList WayPointList7Orig = WayPointListCache.Get();
			WayPointList7Orig.MoveFrom(wayPointList);
			try
			{
				WayPointList9 = WayPointListCache.Get();
				try
				{
					wayPointList.CopyFrom(WayPointList7Orig);
					if (CheckLAToken(wayPointList, 324))
					{
						AddWayNode(wayPointList, (Int32)(0));
						Expect(wayPointList, 324);
						WayPointList9.AddFrom(wayPointList);
					}

					wayPointList.CopyFrom(WayPointList7Orig);
					if (CheckLAToken(wayPointList, 325))
					{
						AddWayNode(wayPointList, (Int32)(1));
						Expect(wayPointList, 325);
						WayPointList9.AddFrom(wayPointList);
					}
					wayPointList.MoveFrom(WayPointList9);
					return;
				}
				finally
				{
					WayPointListCache.Put(WayPointList9);
				}
			}
			finally
			{
				WayPointListCache.Put(WayPointList7Orig);
			}
		}

		/// <summary>
		/// Three single-token alternatives: 321, 322 and 323 map to tags 0, 1 and 2 in that order.
		/// </summary>
		protected void ParseKeywordAlternatives(WayPointList wayPointList)
		{
			if (wayPointList.Count == 0) return;

			WayPointList WayPointList12;
			WayPointList WayPointList10Orig = WayPointListCache.Get();
			WayPointList10Orig.MoveFrom(wayPointList);
			try
			{
				WayPointList12 = WayPointListCache.Get();
				try
				{
					wayPointList.CopyFrom(WayPointList10Orig);
					if (CheckLAToken(wayPointList, 321))
					{
						AddWayNode(wayPointList, (Int32)(0));
						Expect(wayPointList, 321);
						WayPointList12.AddFrom(wayPointList);
					}

					wayPointList.CopyFrom(WayPointList10Orig);
					if (CheckLAToken(wayPointList, 322))
					{
						AddWayNode(wayPointList, (Int32)(1));
						Expect(wayPointList, 322);
						WayPointList12.AddFrom(wayPointList);
					}

					wayPointList.CopyFrom(WayPointList10Orig);
					if (CheckLAToken(wayPointList, 323))
					{
						AddWayNode(wayPointList, (Int32)(2));
						Expect(wayPointList, 323);
						WayPointList12.AddFrom(wayPointList);
					}
					wayPointList.MoveFrom(WayPointList12);
					return;
				}
				finally
				{
					WayPointListCache.Put(WayPointList12);
				}
			}
			finally
			{
				WayPointListCache.Put(WayPointList10Orig);
			}
		}

		/// <summary>
		/// Both sequences end with 263 followed by 326. They differ only in the leading token: 295
		/// gives tag 0 and 327 gives tag 1.
		/// </summary>
		protected void ParseTwoAlternativeSequences(WayPointList wayPointList)
		{
			if (wayPointList.Count == 0) return;

			WayPointList WayPointList15;
			WayPointList WayPointList13Orig = WayPointListCache.Get();
			WayPointList13Orig.MoveFrom(wayPointList);
			try
			{
				WayPointList15 = WayPointListCache.Get();
				try
				{
					wayPointList.CopyFrom(WayPointList13Orig);
					if (CheckLAToken(wayPointList, 295))
					{
						AddWayNode(wayPointList, (Int32)(0));
						Expect(wayPointList, 295);
						Expect(wayPointList, 263);
						Expect(wayPointList, 326);
						WayPointList15.AddFrom(wayPointList);
					}

					wayPointList.CopyFrom(WayPointList13Orig);
					if (CheckLAToken(wayPointList, 327))
					{
						AddWayNode(wayPointList, (Int32)(1));
						Expect(wayPointList, 327);
						Expect(wayPointList, 263);
						Expect(wayPointList, 326);
						WayPointList15.AddFrom(wayPointList);
					}
					wayPointList.MoveFrom(WayPointList15);
					return;
				}
				finally
				{
					WayPointListCache.Put(WayPointList15);
				}
			}
			finally
			{
				WayPointListCache.Put(WayPointList13Orig);
			}
		}

		protected void ParseSetAlternatives(WayPointList wayPointList)
		{
			if (wayPointList.Count == 0) return;

			WayPointList WayPointList19;
			WayPointList WayPointList18Orig = WayPointListCache.Get();
			WayPointList18Orig.MoveFrom(wayPointList);
			try
			{
				WayPointList19 = WayPointListCache.Get();
				try
				{
					wayPointList.CopyFrom(WayPointList18Orig);
					// This token set is the same five ids that ParseKeywordChoice accepts one by
					// one.
					if (CheckLAToken(wayPointList, 79, 298, 161, 165, 128))
					{
						AddWayNode(wayPointList, (Int32)(0));
						ParseNamedLiteral(wayPointList);
						Expect(wayPointList, 267);
						ParseCastExpression(wayPointList);
						WayPointList19.AddFrom(wayPointList);
					}

					wayPointList.CopyFrom(WayPointList18Orig);
					// The second set repeats the first and adds 235. A state whose lookahead is in
					// both sets follows both branches, and both outcomes are kept rather than one
					// being picked.
					if (CheckLAToken(wayPointList, 79, 298, 161, 165, 235, 128))
					{
						AddWayNode(wayPointList, (Int32)(1));
						ParseModifiers(wayPointList);
						WayPointList19.AddFrom(wayPointList);
					}
					wayPointList.MoveFrom(WayPointList19);
					return;
				}
				finally
				{
					WayPointListCache.Put(WayPointList19);
				}
			}
			finally
			{
				WayPointListCache.Put(WayPointList18Orig);
			}
		}

		/// <summary>
		/// Zero or more repetitions of token 10 followed by a union operand. allNodes3 gathers each
		/// state that can leave the loop.
		/// </summary>
		protected void ParseRepeatedItems(WayPointList wayPointList)
		{
			if (wayPointList.Count == 0) return;

			WayPointList allNodes3 = WayPointListCache.Get();
			try
			{
				allNodes3.CopyFrom(wayPointList);
				// The exit path, tagged 0, is recorded before the first repetition only when
				// lookahead 303 passes on the copy.
				if (CheckLAToken(allNodes3, 303))
				{
					AddWayNode(allNodes3, (Int32)(0));
				}

				do
				{
					if (CheckLAToken(wayPointList, 10))
					{
						AddWayNode(wayPointList, (Int32)(1));
						Expect(wayPointList, 10);
						ParseUnionOperand(wayPointList);
						// After each repetition, the states reached are added to the exit set with
						// tag 0, so the exit set holds every count of repetitions.
						ListAddWithWayNode(allNodes3, wayPointList, 0);
					}
				} while (wayPointList.Count != 0);
				// Exit states gathered across all passes replace the now-empty working list.
				wayPointList.MoveFrom(allNodes3);
			}
			finally
			{
				WayPointListCache.Put(allNodes3);
			}
		}

		protected void ParseOptionalWithKeyword(WayPointList wayPointList)
		{
			if (wayPointList.Count == 0) return;

			WayPointList WayPointList6;
			WayPointList WayPointList3Orig = WayPointListCache.Get();
			WayPointList3Orig.MoveFrom(wayPointList);
			try
			{
				WayPointList6 = WayPointListCache.Get();
				try
				{
					wayPointList.CopyFrom(WayPointList3Orig);
					// These twelve ids include 321, 322 and 323, the same tokens
					// ParseKeywordAlternatives branches on.
					if (CheckLAToken(wayPointList, 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3))
					{
						AddWayNode(wayPointList, (Int32)(0));
						ParseArgumentList2(wayPointList);
						WayPointList6.AddFrom(wayPointList);
					}

					wayPointList.CopyFrom(WayPointList3Orig);
					if (CheckLAToken(wayPointList, 164))
					{
						AddWayNode(wayPointList, (Int32)(1));
						Expect(wayPointList, 164);
						WayPointList6.AddFrom(wayPointList);
					}
					wayPointList.MoveFrom(WayPointList6);
					return;
				}
				finally
				{
					WayPointListCache.Put(WayPointList6);
				}
			}
			finally
			{
				WayPointListCache.Put(WayPointList3Orig);
			}
		}

		/// <summary>
		/// Branch 0 reads a literal value and then an optional parenthesized part. Branch 1 reads
		/// token 235 and then ParseNestedOptional. Both start from the same saved states.
		/// </summary>
		protected void ParseFollowingClause(WayPointList wayPointList)
		{
			if (wayPointList.Count == 0) return;

			WayPointList WayPointList32;
			WayPointList WayPointList30Orig = WayPointListCache.Get();
			WayPointList30Orig.MoveFrom(wayPointList);
			try
			{
				WayPointList32 = WayPointListCache.Get();
				try
				{
					wayPointList.CopyFrom(WayPointList30Orig);
					if (CheckLAToken(wayPointList, 79, 298, 161, 165, 128))
					{
						AddWayNode(wayPointList, (Int32)(0));
						ParseLiteralValue(wayPointList);
						ParseParenthesizedOptional(wayPointList);
						WayPointList32.AddFrom(wayPointList);
					}

					wayPointList.CopyFrom(WayPointList30Orig);
					if (CheckLAToken(wayPointList, 235))
					{
						AddWayNode(wayPointList, (Int32)(1));
						Expect(wayPointList, 235);
						ParseNestedOptional(wayPointList);
						WayPointList32.AddFrom(wayPointList);
					}
					wayPointList.MoveFrom(WayPointList32);
					return;
				}
				finally
				{
					WayPointListCache.Put(WayPointList32);
				}
			}
			finally
			{
				WayPointListCache.Put(WayPointList30Orig);
			}
		}

		/// <summary>
		/// Same shape as ParseOptionalClause: a skip copy tagged 0, plus a path tagged 1 through
		/// 302, 1, 303.
		/// </summary>
		protected void ParseParenthesizedOptional(WayPointList wayPointList)
		{
			if (wayPointList.Count == 0) return;

			WayPointList WayPointList32OrigSyntax = WayPointListCache.Get();
			try
			{
				WayPointList32OrigSyntax.CopyFrom(wayPointList);
				AddWayNode(WayPointList32OrigSyntax, (Int32)(0));
				if (CheckLAToken(wayPointList, 302))
				{
					AddWayNode(wayPointList, (Int32)(1));
					Expect(wayPointList, 302);
					Expect(wayPointList, 1);
					Expect(wayPointList, 303);
				}
				wayPointList.AddFrom(WayPointList32OrigSyntax);
			}
			finally
			{
				WayPointListCache.Put(WayPointList32OrigSyntax);
			}
		}

		/// <summary>
		/// Like ParseParenthesizedOptional, but ParseTrailingOptional runs between token 1 and the
		/// closing 303. The trailing part is thus only tried inside the brackets.
		/// </summary>
		protected void ParseNestedOptional(WayPointList wayPointList)
		{
			if (wayPointList.Count == 0) return;

			WayPointList WayPointList33OrigSyntax = WayPointListCache.Get();
			try
			{
				WayPointList33OrigSyntax.CopyFrom(wayPointList);
				AddWayNode(WayPointList33OrigSyntax, (Int32)(0));
				if (CheckLAToken(wayPointList, 302))
				{
					AddWayNode(wayPointList, (Int32)(1));
					Expect(wayPointList, 302);
					Expect(wayPointList, 1);
					ParseTrailingOptional(wayPointList);
					Expect(wayPointList, 303);
				}
				wayPointList.AddFrom(WayPointList33OrigSyntax);
			}
			finally
			{
				WayPointListCache.Put(WayPointList33OrigSyntax);
			}
		}

		protected void ParseTrailingOptional(WayPointList wayPointList)
		{
			if (wayPointList.Count == 0) return;

			WayPointList WayPointList34OrigSyntax = WayPointListCache.Get();
			try
			{
				WayPointList34OrigSyntax.CopyFrom(wayPointList);
				// Unlike the other optional rules, the skip copy is tagged only when its lookahead
				// is 303, the token the caller expects next.
				if (CheckLAToken(WayPointList34OrigSyntax, 303))
				{
					AddWayNode(WayPointList34OrigSyntax, (Int32)(0));
				}

				// The optional tail is token 9 followed by token 1.
				if (CheckLAToken(wayPointList, 9))
				{
					AddWayNode(wayPointList, (Int32)(1));
					Expect(wayPointList, 9);
					Expect(wayPointList, 1);
				}
				// The copy is appended even when the 303 check failed, in which case it carries no
				// tag 0 node.
				wayPointList.AddFrom(WayPointList34OrigSyntax);
			}
			finally
			{
				WayPointListCache.Put(WayPointList34OrigSyntax);
			}
		}

		/// <summary>
		/// Five single-token alternatives in fixed order. 298, 165, 79, 128 and 161 map to tags 0
		/// to 4, so a state with lookahead 79 is tagged 2.
		/// </summary>
		protected void ParseKeywordChoice(WayPointList wayPointList)
		{
			if (wayPointList.Count == 0) return;

			WayPointList WayPointList38;
			WayPointList WayPointList36Orig = WayPointListCache.Get();
			WayPointList36Orig.MoveFrom(wayPointList);
			try
			{
				WayPointList38 = WayPointListCache.Get();
				try
				{
					wayPointList.CopyFrom(WayPointList36Orig);
					if (CheckLAToken(wayPointList, 298))
					{
						AddWayNode(wayPointList, (Int32)(0));
						Expect(wayPointList, 298);
						WayPointList38.AddFrom(wayPointList);
					}

					wayPointList.CopyFrom(WayPointList36Orig);
					if (CheckLAToken(wayPointList, 165))
					{
						AddWayNode(wayPointList, (Int32)(1));
						Expect(wayPointList, 165);
						WayPointList38.AddFrom(wayPointList);
					}

					wayPointList.CopyFrom(WayPointList36Orig);
					if (CheckLAToken(wayPointList, 79))
					{
						AddWayNode(wayPointList, (Int32)(2));
						Expect(wayPointList, 79);
						WayPointList38.AddFrom(wayPointList);
					}

					wayPointList.CopyFrom(WayPointList36Orig);
					if (CheckLAToken(wayPointList, 128))
					{
						AddWayNode(wayPointList, (Int32)(3));
						Expect(wayPointList, 128);
						WayPointList38.AddFrom(wayPointList);
					}

					wayPointList.CopyFrom(WayPointList36Orig);
					if (CheckLAToken(wayPointList, 161))
					{
						AddWayNode(wayPointList, (Int32)(4));
						Expect(wayPointList, 161);
						WayPointList38.AddFrom(wayPointList);
					}
					wayPointList.MoveFrom(WayPointList38);
					return;
				}
				finally
				{
					WayPointListCache.Put(WayPointList38);
				}
			}
			finally
			{
				WayPointListCache.Put(WayPointList36Orig);
			}
		}

		/// <summary>
		/// Optional bracketed part with the same flow as ParseOptionalClause: the skip path is
		/// tagged 0 and the 302, 1, 303 path is tagged 1.
		/// </summary>
		protected void ParseBracketedOptional(WayPointList wayPointList)
		{
			if (wayPointList.Count == 0) return;

			WayPointList allNodes18 = WayPointListCache.Get();
			try
			{
				allNodes18.CopyFrom(wayPointList);
				AddWayNode(allNodes18, (Int32)(0));
				if (CheckLAToken(wayPointList, 302))
				{
					AddWayNode(wayPointList, (Int32)(1));
					Expect(wayPointList, 302);
					Expect(wayPointList, 1);
					Expect(wayPointList, 303);
				}
				wayPointList.AddFrom(allNodes18);
			}
			finally
			{
				WayPointListCache.Put(allNodes18);
			}
		}

		/// <summary>
		/// Same branches as ParseFollowingClause, except that branch 0 stops after the literal
		/// value and branch 1 follows 235 with ParseBracketedSuffix.
		/// </summary>
		protected void ParseAlternativeWithSuffix(WayPointList wayPointList)
		{
			if (wayPointList.Count == 0) return;

			WayPointList WayPointList48;
			WayPointList WayPointList46Orig = WayPointListCache.Get();
			WayPointList46Orig.MoveFrom(wayPointList);
			try
			{
				WayPointList48 = WayPointListCache.Get();
				try
				{
					wayPointList.CopyFrom(WayPointList46Orig);
					if (CheckLAToken(wayPointList, 79, 298, 161, 165, 128))
					{
						AddWayNode(wayPointList, (Int32)(0));
						ParseLiteralValue(wayPointList);
						WayPointList48.AddFrom(wayPointList);
					}

					wayPointList.CopyFrom(WayPointList46Orig);
					if (CheckLAToken(wayPointList, 235))
					{
						AddWayNode(wayPointList, (Int32)(1));
						Expect(wayPointList, 235);
						ParseBracketedSuffix(wayPointList);
						WayPointList48.AddFrom(wayPointList);
					}
					wayPointList.MoveFrom(WayPointList48);
					return;
				}
				finally
				{
					WayPointListCache.Put(WayPointList48);
				}
			}
			finally
			{
				WayPointListCache.Put(WayPointList46Orig);
			}
		}

		/// <summary>
		/// Optional suffix 302, 1, 303. The result holds both the skipped state tagged 0 and the
		/// consumed state tagged 1.
		/// </summary>
		protected void ParseBracketedSuffix(WayPointList wayPointList)
		{
			if (wayPointList.Count == 0) return;

			WayPointList WayPointList49OrigSyntax = WayPointListCache.Get();
			try
			{
				WayPointList49OrigSyntax.CopyFrom(wayPointList);
				AddWayNode(WayPointList49OrigSyntax, (Int32)(0));
				if (CheckLAToken(wayPointList, 302))
				{
					AddWayNode(wayPointList, (Int32)(1));
					Expect(wayPointList, 302);
					Expect(wayPointList, 1);
					Expect(wayPointList, 303);
				}
				wayPointList.AddFrom(WayPointList49OrigSyntax);
			}
			finally
			{
				WayPointListCache.Put(WayPointList49OrigSyntax);
			}
		}
		#endregion
	}
}
