/*
 * Parses operand-level rules of an expression grammar over a list of way points rather than one
 * position, so every parse path is carried forward together. For a choice, a method snapshots the
 * incoming ways and replays that snapshot into each branch whose CheckLAToken test passes. It tags
 * the branch with AddWayNode and the branch's index, then unions all branch results back into
 * ways. Repetition and optional rules instead keep a skip path tagged 0 and merge it with the
 * paths that consumed tokens. Scratch lists come from WayPointListCache and are returned in
 * finally blocks, so they go back to the pool even when a nested parse throws.
 */
using System.Runtime.CompilerServices;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	#region Soucre ParserGen

	internal partial class ExpressionParser2 : BaseParser
	{
		/// <summary>
		/// Tries 17 operand alternatives against the same input snapshot. This is not a first-match
		/// choice: every branch whose CheckLAToken call returns true runs. For example, a lookahead
		/// of token 42 passes the tests of alternatives 1, 6 and 16, so all three run and each adds
		/// its way points.
		/// </summary>
		protected void ParseOperand(WayPointList ways)
		{
			// An empty list means no live path reaches this rule, so no alternative is tried.
			if (ways.Count == 0) return;
			// wpl1 holds the input snapshot for the whole method, and every alternative restores
			// ways from it before testing.
			var wpl1 = WayPointListCache.Get();
			try
			{
				wpl1.MoveFrom(ways);
				// wpl2 collects the union of all branch results. It is only handed to ways after
				// the last alternative, so earlier results never become a later branch's starting
				// state.
				var wpl2 = WayPointListCache.Get();
				try
				{
					// Restoring from the snapshot before each test keeps the alternatives
					// independent. Without it, a branch that consumed tokens would pass its
					// leftover state to the next branch.
					ways.CopyFrom(wpl1);
					// This set is the union of the two sets tested in ParsePrefixModifiers: 178
					// and 10 plus the nine single-token modifiers. So alternative 0 is tried only
					// for lookaheads that one of that method's branches also accepts.
					if (CheckLAToken(ways, 11, 79, 13, 178, 53, 80, 81, 10, 91, 87, 12))
					{
						// The index passed to AddWayNode records which alternative was taken; the
						// indices run 0 to 16 in the order written.
						AddWayNode(ways, 0);
						ParsePrefixModifiers(ways);
						ParseValueExpression(ways);
						// AddFrom appends rather than replaces, so paths from several matching
						// alternatives coexist in wpl2.
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 42))
					{
						AddWayNode(ways, 1);
						Expect(ways, 42);
						ParseValueExpression(ways);
						Expect(ways, 43);
						// The bracket repetitions continue from the paths left after the closing
						// 43, so they attach after the parenthesized expression.
						ParseBracketSequence(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 213, 7, 209, 170, 228, 161, 188, 196, 165, 130, 140, 224, 158, 203, 171, 210, 148, 1, 208, 3, 190, 185, 134, 137, 136, 159, 241, 17, 174, 173, 127, 149, 237, 150, 231, 9, 212, 200, 191, 164, 198, 74, 89, 168, 235, 222, 215, 154, 220, 232, 143, 167, 195, 242, 21, 229, 138, 199, 20, 132, 156, 197, 234, 19, 2, 226, 205, 216, 218, 219, 201, 73, 214, 238, 157, 194, 172, 193, 135, 151, 18, 217, 206, 233, 192, 6, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 5, 162, 75, 243, 186, 175, 221, 230, 236, 189, 147, 239, 240, 141, 144, 211, 153, 223, 187, 225, 204, 227, 128, 152, 145, 160, 129))
					{
						AddWayNode(ways, 2);
						ParseUsingClause(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 92))
					{
						AddWayNode(ways, 3);
						// Alternative 3 consumes 92 and then 3 before the repetition, which uses
						// the Tail variant with the same body as ParseBracketSequence.
						Expect(ways, 92);
						Expect(ways, 3);
						ParseBracketSequenceTail(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185))
					{
						AddWayNode(ways, 4);
						ParseNullablePredicate(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					// Alternatives 5 and 7 test identical token sets, so whenever one matches,
					// both run and contribute paths.
					if (CheckLAToken(ways, 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 209, 186, 231, 220, 194, 213, 225, 222, 187, 60, 228, 202, 20, 190, 200, 192, 211, 61, 199, 206, 1, 115, 204, 2, 234, 226, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185))
					{
						AddWayNode(ways, 5);
						ParseSubQueryInParens(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					// Token 42 also opens alternative 1, so a way point with this lookahead is
					// explored both as a parenthesized value expression and as a parenthesized
					// join clause.
					if (CheckLAToken(ways, 42))
					{
						AddWayNode(ways, 6);
						Expect(ways, 42);
						ParseJoinClause(ways);
						Expect(ways, 43);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 209, 186, 231, 220, 194, 213, 225, 222, 187, 60, 228, 202, 20, 190, 200, 192, 211, 61, 199, 206, 1, 115, 204, 2, 234, 226, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185))
					{
						AddWayNode(ways, 7);
						ParseLikePredicate(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 179))
					{
						AddWayNode(ways, 8);
						ParseCaseExpression2(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 184))
					{
						AddWayNode(ways, 9);
						ParseCoalesceArguments(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 97))
					{
						AddWayNode(ways, 10);
						ParseIsNullPredicate(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 105, 104, 102, 101, 103))
					{
						AddWayNode(ways, 11);
						ParseAggregateCall(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 93))
					{
						AddWayNode(ways, 12);
						// Alternative 12 is alternative 6 with a leading 93.
						Expect(ways, 93);
						Expect(ways, 42);
						ParseJoinClause(ways);
						Expect(ways, 43);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 94))
					{
						AddWayNode(ways, 13);
						Expect(ways, 94);
						ParseOptionalTail2(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					// Token 85 is consumed here; ParseSignOperator then chooses between a row
					// value and a bare token 3.
					if (CheckLAToken(ways, 85))
					{
						AddWayNode(ways, 14);
						Expect(ways, 85);
						ParseSignOperator(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 100))
					{
						AddWayNode(ways, 15);
						ParseIntervalLiteral(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					// Alternative 16 also accepts 42, making it the third branch open for that
					// token.
					if (CheckLAToken(ways, 42, 99))
					{
						AddWayNode(ways, 16);
						ParseArrayIndex(ways);
						wpl2.AddFrom(ways);
					}
					// ways receives the accumulated union from wpl2 rather than the state left by
					// the last branch tested.
					ways.MoveFrom(wpl2);
				}
				finally
				{
					// wpl2 goes back to the cache in the inner finally, before wpl1, even if a
					// nested parse throws.
					WayPointListCache.Put(wpl2);
				}
			}
			finally
			{
				WayPointListCache.Put(wpl1);
			}
		}

		/// <summary>
		/// Two alternatives. Tokens 178 and 10 lead to ParseEscapeClause, and the nine tokens
		/// tested next lead to ParseSimpleModifier, which tests those same nine one by one.
		/// </summary>
		protected void ParsePrefixModifiers(WayPointList ways)
		{
			if (ways.Count == 0) return;
			var wpl1 = WayPointListCache.Get();
			try
			{
				wpl1.MoveFrom(ways);
				var wpl2 = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 178, 10))
					{
						AddWayNode(ways, 0);
						ParseEscapeClause(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 11, 81, 13, 91, 53, 79, 80, 87, 12))
					{
						AddWayNode(ways, 1);
						ParseSimpleModifier(ways);
						wpl2.AddFrom(ways);
					}
					ways.MoveFrom(wpl2);
				}
				finally
				{
					WayPointListCache.Put(wpl2);
				}
			}
			finally
			{
				WayPointListCache.Put(wpl1);
			}
		}

		/// <summary>
		/// Nine single-token alternatives. Each branch consumes exactly the token it tested, and
		/// the index 0 to 8 records which one.
		/// </summary>
		protected void ParseSimpleModifier(WayPointList ways)
		{
			if (ways.Count == 0) return;
			var wpl1 = WayPointListCache.Get();
			try
			{
				wpl1.MoveFrom(ways);
				var wpl2 = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 11))
					{
						AddWayNode(ways, 0);
						Expect(ways, 11);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 12))
					{
						AddWayNode(ways, 1);
						Expect(ways, 12);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 13))
					{
						AddWayNode(ways, 2);
						Expect(ways, 13);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 53))
					{
						AddWayNode(ways, 3);
						Expect(ways, 53);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 79))
					{
						AddWayNode(ways, 4);
						Expect(ways, 79);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 80))
					{
						AddWayNode(ways, 5);
						Expect(ways, 80);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 81))
					{
						AddWayNode(ways, 6);
						Expect(ways, 81);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 87))
					{
						AddWayNode(ways, 7);
						Expect(ways, 87);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 91))
					{
						AddWayNode(ways, 8);
						Expect(ways, 91);
						wpl2.AddFrom(ways);
					}
					ways.MoveFrom(wpl2);
				}
				finally
				{
					WayPointListCache.Put(wpl2);
				}
			}
			finally
			{
				WayPointListCache.Put(wpl1);
			}
		}

		/// <summary>
		/// Zero or more repetitions of token 91 followed by a row value. wpl1 starts as the input
		/// tagged 0, the path that stops before any repetition. After each pass, ListAddWithWayNode
		/// adds the current ways to wpl1 tagged 0 again, so wpl1 gathers exit points after zero,
		/// one, two or more repetitions.
		/// </summary>
		protected void ParseBracketSequence(WayPointList ways)
		{
			if (ways.Count == 0) return;
			var wpl1 = WayPointListCache.Get();
			try
			{
				wpl1.CopyFrom(ways);
				AddWayNode(wpl1, 0);
				// Exit requires ways to be empty. When the test fails, nothing in the loop body
				// changes ways, so leaving on a lookahead other than 91 relies on CheckLAToken
				// itself emptying the list.
				do
				{
					if (CheckLAToken(ways, 91))
					{
						AddWayNode(ways, 1);
						Expect(ways, 91);
						ParseRowValue(ways);
						ListAddWithWayNode(wpl1, ways, 0);
					}
				} while (ways.Count != 0);
				// wpl1 holds the result: the exit points from every iteration, not the empty list
				// the loop ends with.
				ways.MoveFrom(wpl1);
			}
			finally
			{
				WayPointListCache.Put(wpl1);
			}
		}

		/// <summary>
		/// Same body as ParseBracketSequence: zero or more 91-plus-row-value repetitions, each
		/// iteration tagged 1 and each exit tagged 0.
		/// </summary>
		protected void ParseBracketSequenceTail(WayPointList ways)
		{
			if (ways.Count == 0) return;
			var wpl1 = WayPointListCache.Get();
			try
			{
				wpl1.CopyFrom(ways);
				AddWayNode(wpl1, 0);
				do
				{
					if (CheckLAToken(ways, 91))
					{
						AddWayNode(ways, 1);
						Expect(ways, 91);
						ParseRowValue(ways);
						ListAddWithWayNode(wpl1, ways, 0);
					}
				} while (ways.Count != 0);
				ways.MoveFrom(wpl1);
			}
			finally
			{
				WayPointListCache.Put(wpl1);
			}
		}

		/// <summary>
		/// Optional token 3. wpl1 keeps the skip path tagged 0, while ways takes the path through
		/// the token tagged 1.
		/// </summary>
		protected void ParseOptionalTail2(WayPointList ways)
		{
			if (ways.Count == 0) return;
			var wpl1 = WayPointListCache.Get();
			try
			{
				wpl1.CopyFrom(ways);
				AddWayNode(wpl1, 0);
				if (CheckLAToken(ways, 3))
				{
					AddWayNode(ways, 1);
					Expect(ways, 3);
				}
				// AddFrom, not MoveFrom, because ways already holds the paths that consumed token
				// 3, and both those and the skip paths must continue.
				ways.AddFrom(wpl1);
			}
			finally
			{
				WayPointListCache.Put(wpl1);
			}
		}

		/// <summary>
		/// Either a row value for the large token set or a bare token 3. The branches are unioned
		/// as in ParseOperand, and that set includes 3, so a lookahead of 3 can follow both.
		/// </summary>
		protected void ParseSignOperator(WayPointList ways)
		{
			if (ways.Count == 0) return;
			var wpl1 = WayPointListCache.Get();
			try
			{
				wpl1.MoveFrom(ways);
				var wpl2 = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185))
					{
						AddWayNode(ways, 0);
						ParseRowValue(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 3))
					{
						AddWayNode(ways, 1);
						Expect(ways, 3);
						wpl2.AddFrom(ways);
					}
					ways.MoveFrom(wpl2);
				}
				finally
				{
					WayPointListCache.Put(wpl2);
				}
			}
			finally
			{
				WayPointListCache.Put(wpl1);
			}
		}

		/// <summary>
		/// Three single-token alternatives, 9, 8 and 7, indexed 0 to 2 in that order.
		/// </summary>
		protected void ParseMultiplicativeOperator(WayPointList ways)
		{
			if (ways.Count == 0) return;
			var wpl1 = WayPointListCache.Get();
			try
			{
				wpl1.MoveFrom(ways);
				var wpl2 = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 9))
					{
						AddWayNode(ways, 0);
						Expect(ways, 9);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 8))
					{
						AddWayNode(ways, 1);
						Expect(ways, 8);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 7))
					{
						AddWayNode(ways, 2);
						Expect(ways, 7);
						wpl2.AddFrom(ways);
					}
					ways.MoveFrom(wpl2);
				}
				finally
				{
					WayPointListCache.Put(wpl2);
				}
			}
			finally
			{
				WayPointListCache.Put(wpl1);
			}
		}

		/// <summary>
		/// Tokens 1 and 2 are consumed directly, and the third branch hands its set to
		/// ParseFetchClause. That set contains neither 1 nor 2, so a lookahead of 1 or 2 runs only
		/// the single-token branches.
		/// </summary>
		protected void ParseAdditiveOperator(WayPointList ways)
		{
			if (ways.Count == 0) return;
			var wpl1 = WayPointListCache.Get();
			try
			{
				wpl1.MoveFrom(ways);
				var wpl2 = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 1))
					{
						AddWayNode(ways, 0);
						Expect(ways, 1);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 2))
					{
						AddWayNode(ways, 1);
						Expect(ways, 2);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 226, 204, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185))
					{
						AddWayNode(ways, 2);
						ParseFetchClause(ways);
						wpl2.AddFrom(ways);
					}
					ways.MoveFrom(wpl2);
				}
				finally
				{
					WayPointListCache.Put(wpl2);
				}
			}
			finally
			{
				WayPointListCache.Put(wpl1);
			}
		}

		/// <summary>
		/// Nineteen alternatives. Tokens 3, 4, 75, 73, 74, 6, 5, 236 and 240 to 243 are consumed
		/// alone. The remaining branches either go straight into a sub-rule or consume one token
		/// first and then continue into a sub-rule.
		/// </summary>
		protected void ParseComparisonOperator(WayPointList ways)
		{
			if (ways.Count == 0) return;
			var wpl1 = WayPointListCache.Get();
			try
			{
				wpl1.MoveFrom(ways);
				var wpl2 = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 3))
					{
						AddWayNode(ways, 0);
						Expect(ways, 3);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 4))
					{
						AddWayNode(ways, 1);
						Expect(ways, 4);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 75))
					{
						AddWayNode(ways, 2);
						Expect(ways, 75);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 73))
					{
						AddWayNode(ways, 3);
						Expect(ways, 73);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 74))
					{
						AddWayNode(ways, 4);
						Expect(ways, 74);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 6))
					{
						AddWayNode(ways, 5);
						Expect(ways, 6);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 5))
					{
						AddWayNode(ways, 6);
						Expect(ways, 5);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					// These are the three tokens ParseMultiplicativeOperator consumes. Here they
					// are not consumed by Expect but left for ParseExistsPredicate.
					if (CheckLAToken(ways, 8, 7, 9))
					{
						AddWayNode(ways, 7);
						ParseExistsPredicate(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 167))
					{
						AddWayNode(ways, 8);
						ParseWithClause(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					// Alternative 9 chains two sub-rules: ParseExistsPredicate continues from
					// whatever way points ParseOnCondition leaves.
					if (CheckLAToken(ways, 213, 209, 170, 222, 228, 161, 188, 196, 165, 130, 140, 224, 158, 203, 171, 210, 148, 1, 208, 190, 185, 134, 137, 159, 17, 174, 173, 149, 150, 231, 223, 212, 200, 191, 164, 198, 89, 168, 135, 215, 154, 220, 232, 143, 136, 195, 21, 229, 138, 199, 20, 132, 156, 197, 234, 19, 2, 226, 205, 216, 219, 201, 206, 214, 157, 194, 172, 193, 151, 18, 217, 233, 192, 139, 207, 133, 218, 166, 155, 202, 169, 146, 131, 167, 162, 186, 175, 221, 230, 189, 147, 141, 144, 211, 153, 127, 187, 225, 204, 227, 128, 152, 145, 160, 129))
					{
						AddWayNode(ways, 9);
						ParseOnCondition(ways);
						ParseExistsPredicate(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					// Token 235 is consumed first; ParseAggregateStar then optionally reads the
					// 42, 3, 43 group.
					if (CheckLAToken(ways, 235))
					{
						AddWayNode(ways, 10);
						Expect(ways, 235);
						ParseAggregateStar(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 236))
					{
						AddWayNode(ways, 11);
						Expect(ways, 236);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 237))
					{
						AddWayNode(ways, 12);
						Expect(ways, 237);
						ParseAggregateStarVariant(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 238))
					{
						AddWayNode(ways, 13);
						Expect(ways, 238);
						ParseParenthesizedWays(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 239))
					{
						AddWayNode(ways, 14);
						Expect(ways, 239);
						ParseBracketGroup(ways);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 240))
					{
						AddWayNode(ways, 15);
						Expect(ways, 240);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 241))
					{
						AddWayNode(ways, 16);
						Expect(ways, 241);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 242))
					{
						AddWayNode(ways, 17);
						Expect(ways, 242);
						wpl2.AddFrom(ways);
					}
					ways.CopyFrom(wpl1);
					if (CheckLAToken(ways, 243))
					{
						AddWayNode(ways, 18);
						Expect(ways, 243);
						wpl2.AddFrom(ways);
					}
					ways.MoveFrom(wpl2);
				}
				finally
				{
					WayPointListCache.Put(wpl2);
				}
			}
			finally
			{
				WayPointListCache.Put(wpl1);
			}
		}

		/// <summary>
		/// An optional group of 42, 3 and 43 in that order. The skip path tagged 0 is merged back,
		/// so paths that read no group continue alongside those that did.
		/// </summary>
		protected void ParseAggregateStar(WayPointList ways)
		{
			if (ways.Count == 0) return;
			var wpl1 = WayPointListCache.Get();
			try
			{
				wpl1.CopyFrom(ways);
				AddWayNode(wpl1, 0);
				if (CheckLAToken(ways, 42))
				{
					AddWayNode(ways, 1);
					Expect(ways, 42);
					Expect(ways, 3);
					Expect(ways, 43);
				}
				ways.AddFrom(wpl1);
			}
			finally
			{
				WayPointListCache.Put(wpl1);
			}
		}

		/// <summary>
		/// Same body as ParseAggregateStar, reached after token 237 instead of 235.
		/// </summary>
		protected void ParseAggregateStarVariant(WayPointList ways)
		{
			if (ways.Count == 0) return;
			var wpl1 = WayPointListCache.Get();
			try
			{
				wpl1.CopyFrom(ways);
				AddWayNode(wpl1, 0);
				if (CheckLAToken(ways, 42))
				{
					AddWayNode(ways, 1);
					Expect(ways, 42);
					Expect(ways, 3);
					Expect(ways, 43);
				}
				ways.AddFrom(wpl1);
			}
			finally
			{
				WayPointListCache.Put(wpl1);
			}
		}
	}

	#endregion
}
