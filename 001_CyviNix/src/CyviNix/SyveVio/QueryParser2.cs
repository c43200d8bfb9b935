/*
 * Parses the query grammar along every possible path at once. Each method takes a WayPointList of
 * current positions and leaves in it the positions reachable after its grammar rule. Choice
 * methods stash the entry positions, replay them for every branch whose lookahead tokens pass
 * CheckLAToken, mark the branch number with AddWayNode, and collect the outcomes in a merged list.
 * Optional methods run the present branch on the list, then add back a marked copy of the entry
 * positions. Repetition methods loop until the working list is empty. Every scratch list comes
 * from WayPointListCache and goes back in a finally block, and an empty input list makes a method
 * return at once.
 */
using System.Runtime.CompilerServices;
using CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	#pragma warning disable 162, 219, 642

	/// <exclude/>
	internal partial class QueryParser2 : BaseParser
	{
		/// <summary>
		/// Chooses between two parenthesized forms. Because 240 is in both lookahead sets, input
		/// starting with 240 runs both branches, and ways ends with the union of their positions.
		/// </summary>
		protected void ParseParenthesizedPredicates(WayPointList ways)
		{
			WayPointList saved;
			WayPointList merged;
			if (ways.Count == 0)
				return;

			// saved holds the entry positions so every branch can restart from them. The finally
			// returns it to the cache even if a nested call throws.
			saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(ways);

				merged = WayPointListCache.Get();
				try
				{
					// Each branch starts from a fresh copy of the entry positions, so what an
					// earlier branch consumed never leaks into a later one.
					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 13, 215, 10, 4, 12, 11, 96, 14, 240, 5))
					{
						AddWayNode(ways, 0);
						ParseAdditivePredicate(ways); Expect(ways, 241);

						// Results are gathered in merged rather than in ways, because ways is
						// overwritten at the start of the next branch.
						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 240, 188))
					{
						AddWayNode(ways, 1);
						ParseQueryExpression(ways); Expect(ways, 241); ParseOptionalOperatorSuffix(ways);

						merged.AddFrom(ways);
					}
					// ways receives only what the branches produced. When no lookahead matched,
					// nothing was added to merged.
					ways.MoveFrom(merged);
				}
				finally
				{
					WayPointListCache.Put(merged);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// The skip path is a copy of the entry positions marked 0. The taken path consumes a
		/// concatenation and is marked 1, and both sets end up in ways.
		/// </summary>
		protected void ParseOptionalOperatorSuffix(WayPointList ways)
		{
			WayPointList saved;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.CopyFrom(ways);

				// The skip path is marked unconditionally, so ending here is always allowed, even
				// when 24 or another listed token follows.
				AddWayNode(saved, 0);
				if (CheckLAToken(ways, 13, 215, 10, 4, 12, 11, 24, 14, 96, 5))
				{
					AddWayNode(ways, 1);
					ParseConcatenation(ways);
				}
				// Merging after the taken branch keeps both readings alive. With 13 next, for
				// example, ways holds the positions after a concatenation plus the entry
				// positions.
				ways.AddFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Has the same body as ParseOptionalOperatorSuffix, so a change to one does not reach the
		/// other.
		/// </summary>
		protected void ParseOptionalOperatorTail(WayPointList ways)
		{
			WayPointList saved;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.CopyFrom(ways);

				AddWayNode(saved, 0);
				if (CheckLAToken(ways, 13, 215, 10, 4, 12, 11, 24, 14, 96, 5))
				{
					AddWayNode(ways, 1);
					ParseConcatenation(ways);
				}
				ways.AddFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Has the same body as ParseOptionalOperatorSuffix and ParseOptionalOperatorTail.
		/// </summary>
		protected void ParseOptionalOperatorClause(WayPointList ways)
		{
			WayPointList saved;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.CopyFrom(ways);

				AddWayNode(saved, 0);
				if (CheckLAToken(ways, 13, 215, 10, 4, 12, 11, 24, 14, 96, 5))
				{
					AddWayNode(ways, 1);
					ParseConcatenation(ways);
				}
				ways.AddFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Has three branches: 9 then a multiplicative term; 59 and 129 then a term; or a longer
		/// form opening with a value list. Token 129 on its own also selects branch 2, because
		/// ParseValueList has an empty branch for 129 that leaves it for Expect(ways, 129).
		/// </summary>
		protected void ParseAlternativeTerms(WayPointList ways)
		{
			WayPointList saved;
			WayPointList merged;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(ways);

				merged = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 9))
					{
						AddWayNode(ways, 0);
						Expect(ways, 9); ParseMultiplicativeTerm(ways);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 59))
					{
						AddWayNode(ways, 1);
						Expect(ways, 59); Expect(ways, 129); ParseMultiplicativeTerm(ways);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 134, 104, 181, 118, 129))
					{
						AddWayNode(ways, 2);
						// Order matters here. ParseOptionalTerminator marks its skip path only
						// when 155 is next, which is the token the following Expect needs.
						ParseValueList(ways); Expect(ways, 129); ParseMultiplicativeTerm(ways); ParseOptionalTerminator(ways); Expect(ways, 155); ParseOrderTail(ways);

						merged.AddFrom(ways);
					}
					ways.MoveFrom(merged);
				}
				finally
				{
					WayPointListCache.Put(merged);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Either a comparison tail, or nothing at all when 129 is next.
		/// </summary>
		protected void ParseValueList(WayPointList ways)
		{
			WayPointList saved;
			WayPointList merged;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(ways);

				merged = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 134, 104, 181, 118))
					{
						AddWayNode(ways, 0);
						ParseComparisonTail(ways);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					// This branch consumes nothing, so with 129 next the caller's Expect(ways,
					// 129) sees that token directly.
					if (CheckLAToken(ways, 129))
					{
						AddWayNode(ways, 1);

						merged.AddFrom(ways);
					}
					ways.MoveFrom(merged);
				}
				finally
				{
					WayPointListCache.Put(merged);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Accepts either a bare 118, or one of 134, 181 or 104 followed by optional modifiers.
		/// </summary>
		protected void ParseComparisonTail(WayPointList ways)
		{
			WayPointList saved;
			WayPointList merged;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(ways);

				merged = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 118))
					{
						AddWayNode(ways, 0);
						Expect(ways, 118);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 134, 104, 181))
					{
						AddWayNode(ways, 1);
						ParseKeywordAlternatives(ways); ParseOptionalModifiers(ways);

						merged.AddFrom(ways);
					}
					ways.MoveFrom(merged);
				}
				finally
				{
					WayPointListCache.Put(merged);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Accepts exactly one of three keyword tokens. The branch numbers 0, 1 and 2 follow the
		/// order 134, 181, 104, not the order of the caller's lookahead list.
		/// </summary>
		protected void ParseKeywordAlternatives(WayPointList ways)
		{
			WayPointList saved;
			WayPointList merged;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(ways);

				merged = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 134))
					{
						AddWayNode(ways, 0);
						Expect(ways, 134);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 181))
					{
						AddWayNode(ways, 1);
						Expect(ways, 181);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 104))
					{
						AddWayNode(ways, 2);
						Expect(ways, 104);

						merged.AddFrom(ways);
					}
					ways.MoveFrom(merged);
				}
				finally
				{
					WayPointListCache.Put(merged);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		protected void ParseOptionalModifiers(WayPointList ways)
		{
			WayPointList saved;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.CopyFrom(ways);

				// The skip path is marked only when 129 follows, which matches the token
				// ParseAlternativeTerms expects after the value list. The copied positions are
				// merged back either way.
				if (CheckLAToken(saved, 129))
					AddWayNode(saved, 0);

				// The check runs on ways, not saved, so the present branch is judged on the
				// original positions while saved keeps the skip copy.
				if (CheckLAToken(ways, 161))
				{
					AddWayNode(ways, 1);
					Expect(ways, 161);
				}
				ways.AddFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		protected void ParseOptionalTerminator(WayPointList ways)
		{
			WayPointList saved;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.CopyFrom(ways);

				if (CheckLAToken(saved, 155))
					AddWayNode(saved, 0);

				// The present branch accepts the same tokens that open the branches of
				// ParseAlternativeTerms, then parses a unary term and any further repetitions.
				if (CheckLAToken(ways, 9, 134, 104, 181, 59, 118, 129))
				{
					AddWayNode(ways, 1);
					ParseUnaryTerm(ways); ParseItemRepetition(ways);
				}
				ways.AddFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		protected void ParseItemRepetition(WayPointList ways)
		{
			WayPointList saved;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.CopyFrom(ways);

				if (CheckLAToken(saved, 155))
					AddWayNode(saved, 0);

				// The loop ends only once ways is empty, so each pass must drain ways. After each
				// parsed item, saved and ways are passed to ListAddWithWayNode with node 0, so
				// saved, not ways, carries the result out of the loop.
				do
				{
					if (CheckLAToken(ways, 9, 134, 104, 181, 59, 118, 129))
					{
						AddWayNode(ways, 1);
						ParseUnaryTerm(ways);

						ListAddWithWayNode(saved, ways, 0);
					}
				} while (ways.Count != 0);

				// ways is empty after the loop, so moving saved in yields the final positions: the
				// exit marked when 155 was next, plus whatever the loop added.
				ways.MoveFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		protected void ParseOptionalFlagKeyword(WayPointList ways)
		{
			WayPointList saved;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.CopyFrom(ways);

				// The skip path is marked only when one of the listed tokens follows. The present
				// branch consumes just 24.
				if (CheckLAToken(saved, 13, 215, 10, 4, 12, 11, 14, 96, 5))
					AddWayNode(saved, 0);

				if (CheckLAToken(ways, 24))
				{
					AddWayNode(ways, 1);
					Expect(ways, 24);
				}
				ways.AddFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// The skip path is always marked 0. The present branch parses one list item and then any
		/// number of further items, each introduced by 9.
		/// </summary>
		protected void ParseOptionalExpressionGroup(WayPointList ways)
		{
			WayPointList saved;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.CopyFrom(ways);

				AddWayNode(saved, 0);
				if (CheckLAToken(ways, 56, 5, 151, 252, 38, 63, 32, 200, 43, 96, 10, 245, 64, 1, 13, 250, 46, 37, 11, 12, 246, 95, 212, 190, 214, 251, 4, 215, 150, 7, 2, 166, 3, 240, 14, 201, 153, 138, 42, 6, 62, 220))
				{
					AddWayNode(ways, 1);
					ParseListItem(ways); ParseRepeatedListItems(ways);
				}
				ways.AddFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Handles zero or more repetitions of 9 followed by a list item. The entry positions
		/// marked 0 stand for zero repetitions.
		/// </summary>
		protected void ParseRepeatedListItems(WayPointList ways)
		{
			WayPointList saved;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.CopyFrom(ways);

				AddWayNode(saved, 0);
				do
				{
					if (CheckLAToken(ways, 9))
					{
						AddWayNode(ways, 1);
						Expect(ways, 9); ParseListItem(ways);

						ListAddWithWayNode(saved, ways, 0);
					}
				} while (ways.Count != 0);
				ways.MoveFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Accepts a single 4, a single 5, or one of seven other tokens handled by
		/// ParseSecondKeywordOptional.
		/// </summary>
		protected void ParseOperatorPair(WayPointList ways)
		{
			WayPointList saved;
			WayPointList merged;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(ways);

				merged = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 4))
					{
						AddWayNode(ways, 0);
						Expect(ways, 4);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 5))
					{
						AddWayNode(ways, 1);
						Expect(ways, 5);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 12, 10, 13, 96, 215, 14, 11))
					{
						AddWayNode(ways, 2);
						ParseSecondKeywordOptional(ways);

						merged.AddFrom(ways);
					}
					ways.MoveFrom(merged);
				}
				finally
				{
					WayPointListCache.Put(merged);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Has the same body as ParseRepeatedListItems: 9 as the separator and a list item as each
		/// repetition.
		/// </summary>
		protected void ParseBracketedListItems(WayPointList ways)
		{
			WayPointList saved;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.CopyFrom(ways);

				AddWayNode(saved, 0);
				do
				{
					if (CheckLAToken(ways, 9))
					{
						AddWayNode(ways, 1);
						Expect(ways, 9); ParseListItem(ways);

						ListAddWithWayNode(saved, ways, 0);
					}
				} while (ways.Count != 0);
				ways.MoveFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Uses the same loop shape with 21 as the separator and ParseSortDirectionTail as each
		/// item.
		/// </summary>
		protected void ParseRepeatedAlternativeItems(WayPointList ways)
		{
			WayPointList saved;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.CopyFrom(ways);

				AddWayNode(saved, 0);
				do
				{
					if (CheckLAToken(ways, 21))
					{
						AddWayNode(ways, 1);
						Expect(ways, 21); ParseSortDirectionTail(ways);

						ListAddWithWayNode(saved, ways, 0);
					}
				} while (ways.Count != 0);
				ways.MoveFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		protected void ParseNegatedPrimary(WayPointList ways)
		{
			WayPointList saved;
			WayPointList merged;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(ways);

				merged = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(saved);
					// The 149 test is combined with CheckLA2NotToken on 136, 30 and 115. Those are
					// the tokens that follow an optional 149 in ParseLogicalOperatorChain, and 149
					// is also in the second branch's lookahead, so such input is handled by the
					// second branch.
					if ((CheckLA2NotToken(ways, 136, 30, 115)) && (CheckLAToken(ways, 149)))
					{
						AddWayNode(ways, 0);
						Expect(ways, 149); ParseSortDirectionTail(ways);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 56, 5, 64, 252, 166, 63, 93, 96, 253, 37, 200, 43, 10, 30, 245, 2, 1, 243, 13, 250, 46, 95, 38, 260, 11, 258, 12, 246, 257, 115, 212, 190, 214, 251, 4, 215, 127, 7, 254, 149, 136, 151, 3, 32, 240, 14, 201, 255, 153, 138, 42, 259, 6, 256, 62, 150, 220))
					{
						AddWayNode(ways, 1);
						ParseNullsOrder(ways);

						merged.AddFrom(ways);
					}
					ways.MoveFrom(merged);
				}
				finally
				{
					WayPointListCache.Put(merged);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// 240 is in the lookahead of both branch 0 and branch 1, so a leading 240 is tried both as
		/// a wrapped order tail and as an operand followed by a logical chain. 93 starts a third
		/// form that wraps a whole query expression.
		/// </summary>
		protected void ParseParenthesizedExpression(WayPointList ways)
		{
			WayPointList saved;
			WayPointList merged;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(ways);

				merged = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 240))
					{
						AddWayNode(ways, 0);
						Expect(ways, 240); ParseOrderTail(ways); Expect(ways, 241);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 56, 5, 64, 252, 166, 63, 96, 253, 37, 200, 43, 10, 30, 245, 2, 1, 243, 13, 250, 46, 95, 38, 260, 11, 258, 12, 246, 257, 115, 212, 190, 214, 251, 4, 215, 127, 7, 254, 149, 136, 151, 3, 32, 240, 14, 201, 255, 153, 138, 42, 259, 6, 256, 62, 150, 220))
					{
						AddWayNode(ways, 1);
						ParseNonStrictLogicalOperand(ways); ParseLogicalOperatorChain(ways);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 93))
					{
						AddWayNode(ways, 2);
						Expect(ways, 93); Expect(ways, 240); ParseQueryExpression(ways); Expect(ways, 241);

						merged.AddFrom(ways);
					}
					ways.MoveFrom(merged);
				}
				finally
				{
					WayPointListCache.Put(merged);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		protected void ParseNonStrictLogicalOperand(WayPointList ways)
		{
			WayPointList saved;
			WayPointList merged;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(ways);

				merged = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(saved);
					// When fStrictLogicalExpressions is false and a token that starts a
					// ParseLogicalOperatorChain branch comes next, this empty branch lets the
					// operand be omitted, so the chain starts from the entry positions. In strict
					// mode an operand is required.
					if (!fStrictLogicalExpressions && CheckLAToken(ways, 30, 256, 253, 149, 260, 254, 243, 258, 136, 257, 259, 115, 255, 127))
					{
						AddWayNode(ways, 0);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 56, 5, 151, 252, 38, 63, 32, 200, 43, 96, 10, 245, 64, 1, 13, 250, 46, 37, 11, 12, 246, 95, 212, 190, 214, 251, 4, 215, 150, 7, 2, 166, 3, 240, 14, 201, 153, 138, 42, 6, 62, 220))
					{
						AddWayNode(ways, 1);
						ParseListItem(ways);

						merged.AddFrom(ways);
					}
					ways.MoveFrom(merged);
				}
				finally
				{
					WayPointListCache.Put(merged);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		protected void ParseLogicalOperatorChain(WayPointList ways)
		{
			WayPointList saved;
			WayPointList merged;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(ways);

				merged = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(saved);
					// Branch 0 exists only in non-strict mode. 243 also matches branch 1, so in
					// non-strict mode input starting with 243 runs both branches.
					if (!fStrictLogicalExpressions)
					{
						if (CheckLAToken(ways, 243))
						{
							AddWayNode(ways, 0);
							Expect(ways, 243); ParseUnaryOperator(ways);

							merged.AddFrom(ways);
						}
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 256, 253, 260, 254, 243, 258, 257, 259, 255))
					{
						AddWayNode(ways, 1);
						ParseLiteral(ways); ParsePrefixedWayNodes(ways);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 127))
					{
						AddWayNode(ways, 2);
						Expect(ways, 127); ParseOptionalTrailing150(ways); Expect(ways, 150);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					// 149 opens branches 3, 4 and 5, so a leading 149 is explored three ways. Each
					// way goes through its own optional-prefix helper before Expect on 136, 30 or
					// 115.
					if (CheckLAToken(ways, 136, 149))
					{
						AddWayNode(ways, 3);
						ParseOptionalTrailing136(ways); Expect(ways, 136); ParseListItem(ways); ParseOptionalSuffix88(ways);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 30, 149))
					{
						AddWayNode(ways, 4);
						// Branch 4 needs two list items with 21 between them.
						ParseOptionalTrailing30(ways); Expect(ways, 30); ParseListItem(ways); Expect(ways, 21); ParseListItem(ways);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 115, 149))
					{
						AddWayNode(ways, 5);
						// Branch 5 wraps the result of ParseWrappedWayNodes in 240 and 241 after
						// 115.
						ParseOptionalTrailing115(ways); Expect(ways, 115); Expect(ways, 240); ParseWrappedWayNodes(ways); Expect(ways, 241);

						merged.AddFrom(ways);
					}
					ways.MoveFrom(merged);
				}
				finally
				{
					WayPointListCache.Put(merged);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Accepts one of two single tokens, 215 or 96. It is reached after 243 in branch 0 of
		/// ParseLogicalOperatorChain.
		/// </summary>
		protected void ParseUnaryOperator(WayPointList ways)
		{
			WayPointList saved;
			WayPointList merged;
			if (ways.Count == 0)
				return;

			saved = WayPointListCache.Get();
			try
			{
				saved.MoveFrom(ways);

				merged = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 215))
					{
						AddWayNode(ways, 0);
						Expect(ways, 215);

						merged.AddFrom(ways);
					}

					ways.CopyFrom(saved);
					if (CheckLAToken(ways, 96))
					{
						AddWayNode(ways, 1);
						Expect(ways, 96);

						merged.AddFrom(ways);
					}
					ways.MoveFrom(merged);
				}
				finally
				{
					WayPointListCache.Put(merged);
				}
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}
	}
}
