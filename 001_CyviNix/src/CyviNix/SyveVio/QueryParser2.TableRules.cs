/*
 * Parses a set of grammar rules by carrying every live parse position at once in a WayPointList,
 * so a rule never commits to a single path. Rules with alternatives set the incoming positions
 * aside and replay them into each branch whose lookahead check passes. Each such branch is tagged
 * with AddWayNode, consumes its tokens with Expect, and the surviving positions are gathered into
 * a second list that becomes the result. Optional rules instead copy the input, tag the copy as
 * the skipped path, parse the present path in place and then merge both. Every method borrows its
 * scratch lists from WayPointListCache, returns them in finally blocks, and returns at once when
 * no positions are live.
 */
namespace CyviNix.SyveVio {
	/// <summary>
	/// Grammar parser.
	/// </summary>
	internal partial class QueryParser2 : BaseParser  {

		/// <summary>
		/// Tries six alternatives, each starting from the same saved positions; the fifth alone
		/// needs two tokens in a row, 83 then 167, while the others consume one.
		/// </summary>
		protected void ParseLeadingKeywordAlternatives(WayPointList
 waypoint) {
			// With no live positions there is nothing to extend, and returning here also avoids
			// borrowing any pooled lists.
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				// The incoming positions are parked in rollback so each alternative below can
				// start from an identical copy, while waypoint serves as the working list for one
				// branch at a time.
				rollback.MoveFrom(waypoint);

				// Collects the positions of every branch that passes its check.
				WayPointList
 resolved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					// Restoring before every branch matters because Expect advances the working
					// positions; without it a later alternative would start where an earlier one
					// ended.
					waypoint.CopyFrom(rollback);
					// The checks are separate ifs, not else-if, so when several alternatives pass,
					// the positions from all of them are kept in resolved and the ambiguity is
					// carried forward.
					if (CheckLAToken(waypoint, new int[] {122}))
					{
						// The second argument tags which branch this path took, numbered from zero
						// in the order the alternatives appear.
						AddWayNode(waypoint, 0);
						Expect(waypoint, 122);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {123}))
					{
						AddWayNode(waypoint, 1);
						Expect(waypoint, 123);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {193}))
					{
						AddWayNode(waypoint, 2);
						Expect(waypoint, 193);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {176}))
					{
						AddWayNode(waypoint, 3);
						Expect(waypoint, 176);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {83}))
					{
						AddWayNode(waypoint, 4);
						Expect(waypoint, 83);
						Expect(waypoint, 167);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {66}))
					{
						AddWayNode(waypoint, 5);
						Expect(waypoint, 66);
						resolved.AddFrom(waypoint);
					}
					// The positions gathered from all passing branches become the rule's result in
					// waypoint.
					waypoint.MoveFrom(resolved);
				}
				finally
				{
					// Putting the lists back in finally returns them to the cache even when Expect
					// or a nested rule throws; resolved goes back before rollback because it was
					// borrowed second.
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(resolved);
				}

			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}
		}

		/// <summary>
		/// Five alternatives; the first is chosen by any of three lookahead tokens and is built
		/// from three sub-rules in sequence, while the others consume one token, two of them
		/// followed by an optional rule.
		/// </summary>
		protected void ParseSelectItemAlternatives(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.MoveFrom(waypoint);

				WayPointList
 resolved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					waypoint.CopyFrom(rollback);
					// Tokens 41, 40 and 144 cover every way the first branch can begin, since
					// ParseOptionalParenPair either consumes 144 or is skipped when 40 or 41 is
					// next, and ParseOpenOrCloseParen then needs 40 or 41.
					if(CheckLAToken(waypoint, new int[] {41, 40, 144}))
					{
						this.AddWayNode(waypoint, 0);
						// The three calls run in order on the same list, each extending the
						// positions the previous one left.
						ParseOptionalParenPair(waypoint);
						ParseOpenOrCloseParen(waypoint);
						ParseOptionalTrailingKeyword(waypoint);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {226}))
					{
						AddWayNode(waypoint, 1);
						Expect(waypoint, 226);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {146}))
					{
						AddWayNode(waypoint, 2);
						Expect(waypoint, 146);
						// After 146, the optional rule may add 227 or leave the position as it is,
						// so this branch can yield both outcomes.
						ParseOptionalTrailingOperand(waypoint);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {31}))
					{
						AddWayNode(waypoint, 3);
						Expect(waypoint, 31);
						ParseOptionalCommaOperand(waypoint);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {99}))
					{
						AddWayNode(waypoint, 4);
						Expect(waypoint, 99);
						resolved.AddFrom(waypoint);
					}
					waypoint.MoveFrom(resolved);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(resolved);
				}

			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}
		}

		/// <summary>
		/// Optional 144 whose skipped path is tagged only when the next token is 40 or 41, the two
		/// tokens ParseOpenOrCloseParen accepts right after it.
		/// </summary>
		protected void ParseOptionalParenPair(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				// The copy is taken before Expect moves waypoint past 144, so rollback still holds
				// the positions for the skipped case.
				rollback.CopyFrom(waypoint);
				if(CheckLAToken(rollback, new int[] {41, 40}))
				{
					AddWayNode(rollback, 0);
				}

				if(CheckLAToken(waypoint, new int[] {144}))
				{
					AddWayNode(waypoint, 1);
					Expect(waypoint, 144);
				}
				// Merging puts the skipped and the consumed paths into one list for the next rule.
				waypoint.AddFrom(rollback);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}

		}

		/// <summary>
		/// Exactly one of 40 or 41, each tagged with its own branch index.
		/// </summary>
		protected void ParseOpenOrCloseParen(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.MoveFrom(waypoint);

				WayPointList
 resolved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {40}))
					{
						AddWayNode(waypoint, 0);
						Expect(waypoint, 40);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {41}))
					{
						AddWayNode(waypoint, 1);
						Expect(waypoint, 41);
						resolved.AddFrom(waypoint);
					}
					waypoint.MoveFrom(resolved);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(resolved);
				}

			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}
		}

		/// <summary>
		/// Optional 227: the copy in rollback is tagged 0 as the skipped path with no lookahead
		/// check, and the original is tagged 1 and advanced when 227 is next.
		/// </summary>
		protected void ParseOptionalTrailingKeyword(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.CopyFrom(waypoint);
				// Tagging before the merge lets a skipped path be told apart from one that
				// consumed the token.
				AddWayNode(rollback, 0);

				if(CheckLAToken(waypoint, new int[] {227}))
				{
					AddWayNode(waypoint, 1);
					Expect(waypoint, 227);
				}
				waypoint.AddFrom(rollback);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}

		}

		/// <summary>
		/// Same steps as ParseOptionalTrailingKeyword: 227 may follow or be skipped, and both
		/// outcomes are kept.
		/// </summary>
		protected void ParseOptionalTrailingOperand(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.CopyFrom(waypoint);
				AddWayNode(rollback, 0);

				if(CheckLAToken(waypoint, new int[] {227}))
				{
					AddWayNode(waypoint, 1);
					Expect(waypoint, 227);
				}
				waypoint.AddFrom(rollback);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}

		}

		/// <summary>
		/// The same optional 227, used after 31 in ParseSelectItemAlternatives.
		/// </summary>
		protected void ParseOptionalCommaOperand(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.CopyFrom(waypoint);
				AddWayNode(rollback, 0);

				if(CheckLAToken(waypoint, new int[] {227}))
				{
					AddWayNode(waypoint, 1);
					Expect(waypoint, 227);
				}
				waypoint.AddFrom(rollback);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}

		}

		/// <summary>
		/// Optional three-token group 240, 1, 241; only 240 is checked ahead, so once it is seen
		/// the other two must follow through Expect, while the skipped copy stays tagged 0.
		/// </summary>
		protected void ParseBracketedSuffix(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.CopyFrom(waypoint);
				AddWayNode(rollback, 0);

				if(CheckLAToken(waypoint, new int[] {240}))
				{
					AddWayNode(waypoint, 1);
					Expect(waypoint, 240);
					Expect(waypoint, 1);
					Expect(waypoint, 241);
				}
				waypoint.AddFrom(rollback);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}

		}

		/// <summary>
		/// Exactly one of 70, 69 or 152, tagged 0, 1 or 2 in that order.
		/// </summary>
		protected void ParseOrderDirectionAlternatives(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.MoveFrom(waypoint);

				WayPointList
 resolved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {70}))
					{
						AddWayNode(waypoint, 0);
						Expect(waypoint, 70);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {69}))
					{
						AddWayNode(waypoint, 1);
						Expect(waypoint, 69);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {152}))
					{
						AddWayNode(waypoint, 2);
						Expect(waypoint, 152);
						resolved.AddFrom(waypoint);
					}
					waypoint.MoveFrom(resolved);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(resolved);
				}

			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}
		}

		/// <summary>
		/// Optional group that opens with 240 and 1, then allows an optional 9 and 1 pair, then
		/// requires 241.
		/// </summary>
		protected void ParseBracketedSuffixWithNested(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.CopyFrom(waypoint);
				AddWayNode(rollback, 0);

				if(CheckLAToken(waypoint, new int[] {240}))
				{
					AddWayNode(waypoint, 1);
					Expect(waypoint, 240);
					Expect(waypoint, 1);
					// This runs before Expect(241) because its skipped path is tagged only when
					// 241 is the next token.
					ParseOptionalClosingBracket(waypoint);
					Expect(waypoint, 241);
				}
				waypoint.AddFrom(rollback);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}

		}

		/// <summary>
		/// Optional pair 9 then 1; the skipped copy is tagged only if 241 comes next, the token its
		/// callers expect right afterwards.
		/// </summary>
		protected void ParseOptionalClosingBracket(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.CopyFrom(waypoint);
				if(CheckLAToken(rollback, new int[] {241}))
				{
					AddWayNode(rollback, 0);
				}

				if(CheckLAToken(waypoint, new int[] {9}))
				{
					AddWayNode(waypoint, 1);
					Expect(waypoint, 9);
					Expect(waypoint, 1);
				}
				waypoint.AddFrom(rollback);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}

		}

		/// <summary>
		/// Exactly one of 205 or 206.
		/// </summary>
		protected void ParseRangeAlternatives(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.MoveFrom(waypoint);

				WayPointList
 resolved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {205}))
					{
						AddWayNode(waypoint, 0);
						Expect(waypoint, 205);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {206}))
					{
						AddWayNode(waypoint, 1);
						Expect(waypoint, 206);
						resolved.AddFrom(waypoint);
					}
					waypoint.MoveFrom(resolved);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(resolved);
				}

			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}
		}

		/// <summary>
		/// Same optional 240, 1, 241 group as ParseBracketedSuffix, kept as a separate rule.
		/// </summary>
		protected void ParseBracketedSuffixVariantA(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.CopyFrom(waypoint);
				AddWayNode(rollback, 0);

				if(CheckLAToken(waypoint, new int[] {240}))
				{
					AddWayNode(waypoint, 1);
					Expect(waypoint, 240);
					Expect(waypoint, 1);
					Expect(waypoint, 241);
				}
				waypoint.AddFrom(rollback);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}

		}

		/// <summary>
		/// Optional fixed sequence 232, 205, 236; the lookahead only checks 232, so a path that
		/// starts it must match all three tokens through Expect.
		/// </summary>
		protected void ParseJoinKeywordSuffix(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.CopyFrom(waypoint);
				AddWayNode(rollback, 0);

				if(CheckLAToken(waypoint, new int[] {232}))
				{
					AddWayNode(waypoint, 1);
					Expect(waypoint, 232);
					Expect(waypoint, 205);
					Expect(waypoint, 236);
				}
				waypoint.AddFrom(rollback);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}

		}

		/// <summary>
		/// Two alternatives whose lookahead sets overlap: with 235, 67, 142, 140 or 112 next, both
		/// branches run and both results are kept.
		/// </summary>
		protected void ParseJoinTargetAlternatives(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.MoveFrom(waypoint);

				WayPointList
 resolved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					waypoint.CopyFrom(rollback);
					if(CheckLAToken(waypoint, new int[] {235, 67, 142, 140, 112}))
					{
						AddWayNode(waypoint, 0);
						// The first branch is an aggregate expression, then token 209, then a
						// window spec, each extending the same positions.
						ParseAggregateExpression(waypoint);
						Expect(waypoint, 209);
						ParseWindowSpec(waypoint);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					// 186 appears only in this set, so a position followed by 186 reaches
					// ParseFrameSpec alone.
					if(CheckLAToken(waypoint, new int[] {235, 67, 186, 142, 140, 112}))
					{
						this.AddWayNode(waypoint, 1);
						ParseFrameSpec(waypoint);
						resolved.AddFrom(waypoint);
					}
					waypoint.MoveFrom(resolved);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(resolved);
				}

			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}
		}

		/// <summary>
		/// Another copy of the optional 240, 1, 241 group.
		/// </summary>
		protected void ParseBracketedSuffixVariantB(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.CopyFrom(waypoint);
				AddWayNode(rollback, 0);

				if(CheckLAToken(waypoint, new int[] {240}))
				{
					AddWayNode(waypoint, 1);
					Expect(waypoint, 240);
					Expect(waypoint, 1);
					Expect(waypoint, 241);
				}
				waypoint.AddFrom(rollback);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}

		}

		/// <summary>
		/// Either ParseElseClause, picked by the same five-token set as in
		/// ParseJoinTargetAlternatives, or token 186 with an optional bracketed group; the two
		/// lookahead sets share no token.
		/// </summary>
		protected void ParseTableReferenceAlternatives(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.MoveFrom(waypoint);

				WayPointList
 resolved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					waypoint.CopyFrom(rollback);
					if(CheckLAToken(waypoint, new int[] {235, 67, 142, 140, 112}))
					{
						AddWayNode(waypoint, 0);
						ParseElseClause(waypoint);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {186}))
					{
						AddWayNode(waypoint, 1);
						Expect(waypoint, 186);
						ParseOptionalBracketedSuffix(waypoint);
						resolved.AddFrom(waypoint);
					}
					waypoint.MoveFrom(resolved);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(resolved);
				}

			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}
		}

		/// <summary>
		/// Optional 240, 1, 241 group that follows 186.
		/// </summary>
		protected void ParseOptionalBracketedSuffix(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.CopyFrom(waypoint);
				AddWayNode(rollback, 0);

				if(CheckLAToken(waypoint, new int[] {240}))
				{
					AddWayNode(waypoint, 1);
					Expect(waypoint, 240);
					Expect(waypoint, 1);
					Expect(waypoint, 241);
				}
				waypoint.AddFrom(rollback);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}

		}

		/// <summary>
		/// Same two branches as ParseTableReferenceAlternatives, except the first adds an optional
		/// bracketed group after ParseElseClause and the second allows a nested 9 and 1 pair inside
		/// its brackets.
		/// </summary>
		protected void ParseTableReferenceWithAlias(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.MoveFrom(waypoint);

				WayPointList
 resolved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					waypoint.CopyFrom(rollback);
					if(CheckLAToken(waypoint, new int[] {235, 67, 142, 140, 112}))
					{
						AddWayNode(waypoint, 0);
						// ParseOptionalAliasSuffix runs on the positions ParseElseClause left, so
						// its skipped path is that result without brackets.
						ParseElseClause(waypoint);
						ParseOptionalAliasSuffix(waypoint);
						resolved.AddFrom(waypoint);
					}
					waypoint.CopyFrom(rollback);
					if (CheckLAToken(waypoint, new int[] {186}))
					{
						AddWayNode(waypoint, 1);
						Expect(waypoint, 186);
						ParseOptionalNestedSuffix(waypoint);
						resolved.AddFrom(waypoint);
					}
					waypoint.MoveFrom(resolved);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(resolved);
				}

			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}
		}

		/// <summary>
		/// Optional 240, 1, 241 group; the copy tagged 0 keeps the unbracketed path.
		/// </summary>
		protected void ParseOptionalAliasSuffix(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.CopyFrom(waypoint);
				AddWayNode(rollback, 0);

				if(CheckLAToken(waypoint, new int[] {240}))
				{
					AddWayNode(waypoint, 1);
					Expect(waypoint, 240);
					Expect(waypoint, 1);
					Expect(waypoint, 241);
				}
				waypoint.AddFrom(rollback);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}

		}

		/// <summary>
		/// Optional 240 and 1, then an optional 9 and 1 pair, then 241, built the same way as
		/// ParseBracketedSuffixWithNested.
		/// </summary>
		protected void ParseOptionalNestedSuffix(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.CopyFrom(waypoint);
				AddWayNode(rollback, 0);

				if(CheckLAToken(waypoint, new int[] {240}))
				{
					AddWayNode(waypoint, 1);
					Expect(waypoint, 240);
					Expect(waypoint, 1);
					ParseOptionalNestedTail(waypoint);
					Expect(waypoint, 241);
				}
				waypoint.AddFrom(rollback);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}

		}

		/// <summary>
		/// Optional 9 then 1, with the skipped path tagged only when 241 is next, as in
		/// ParseOptionalClosingBracket.
		/// </summary>
		protected void ParseOptionalNestedTail(WayPointList
 waypoint) {
			if(waypoint.Count == 0) return;
			WayPointList
 rollback = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				rollback.CopyFrom(waypoint);
				if(CheckLAToken(rollback, new int[] {241}))
				{
					AddWayNode(rollback, 0);
				}

				if(CheckLAToken(waypoint, new int[] {9}))
				{
					AddWayNode(waypoint, 1);
					Expect(waypoint, 9);
					Expect(waypoint, 1);
				}
				waypoint.AddFrom(rollback);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(rollback);
			}

		}

	}
}
