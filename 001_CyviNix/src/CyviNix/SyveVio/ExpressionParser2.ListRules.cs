/*
 * Grammar rules for way lists, alternatives, operators, ranges and pairs, each moving a whole
 * WayPointList of entries forward together rather than a single position. The methods come in
 * three shapes. Optional rules join a copy that skips the rule with the entries that matched it.
 * Choice rules run each branch on a fresh copy of a saved backup and gather the branch results.
 * Repeat rules loop until Strings is empty, collecting the entries left after each pass.
 * AddWayNode is passed the branch index (0 or 1), CheckLAToken tests the lookahead against a token
 * set, and Expect consumes a required token, while scratch lists are borrowed from
 * Helpers.WayPointListCache and returned in finally blocks.
 */
namespace CyviNix.SyveVio
{
	#pragma warning disable 0162
	#pragma warning disable 0219
	#pragma warning disable 0324
	#region Parser
	internal partial class ExpressionParser2 : BaseParser
	{
		/// <summary>
		/// Optional rule: entries either skip it or, when the lookahead is 42, consume 42, 3 and 43
		/// in that order, and both groups are handed back in Strings. ParseBracketGroup has the
		/// same body, so an edit here does not reach it.
		/// </summary>
		protected void ParseParenthesizedWays(WayPointList Strings)
		{
			// With no entries there is nothing to advance, so the method returns before borrowing
			// a scratch list and Strings stays empty.
			if (Strings.Count == 0) return;

			WayPointList tmpStrings;
			// The list comes from a shared cache, and the finally block returns it even if Expect
			// or a nested rule throws, so tmpStrings must not be used after Put.
			tmpStrings = Helpers.WayPointListCache.Get();
			try
			{
				// This snapshot is taken before Strings is consumed below and serves as the skip
				// path.
				tmpStrings.CopyFrom(Strings);
				// The skip path is marked with way node 0 here without any lookahead test, unlike
				// the rules further down.
				AddWayNode(tmpStrings, 0);
				if (CheckLAToken(Strings, new int[] {42}))
				{
					AddWayNode(Strings, 1);
					Expect(Strings, 42);
					Expect(Strings, 3);
					Expect(Strings, 43);
				}
	
				// Merging the skip path back means an entry that stopped before 42 survives next
				// to the entries that consumed 42, 3 and 43.
				Strings.AddFrom(tmpStrings);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpStrings);
			}
		}

		/// <summary>
		/// Same shape and tokens as ParseParenthesizedWays: optional 42, 3, 43, with the skip path
		/// marked unconditionally.
		/// </summary>
		protected void ParseBracketGroup(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList tmpStrings;
			tmpStrings = Helpers.WayPointListCache.Get();
			try
			{
				tmpStrings.CopyFrom(Strings);
				AddWayNode(tmpStrings, 0);
				if (CheckLAToken(Strings, new int[] {42}))
				{
					AddWayNode(Strings, 1);
					Expect(Strings, 42);
					Expect(Strings, 3);
					Expect(Strings, 43);
				}

				Strings.AddFrom(tmpStrings);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpStrings);
			}
		}

		/// <summary>
		/// Optional rule whose body is ParseWayListTail, ParseRowValue and a closing 91. The skip
		/// test uses the entry set minus 91. So a lookahead of 91 marks only branch 1, while a
		/// lookahead of 223 passes both tests and marks both branches.
		/// </summary>
		protected void ParseWayList(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList tmpStrings;
			tmpStrings = Helpers.WayPointListCache.Get();
			try
			{
				tmpStrings.CopyFrom(Strings);
				if (CheckLAToken(tmpStrings, new int[] {223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185}))
					AddWayNode(tmpStrings, 0);
				if (CheckLAToken(Strings, new int[] {223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185}))
				{
					AddWayNode(Strings, 1);
					// The nested rules receive the same list and reshape it in place, so the
					// closing Expect(91) sees whatever entries they leave.
					ParseWayListTail(Strings);
					ParseRowValue(Strings);
					Expect(Strings, 91);
				}

				// The result holds the entries that went through the list body plus the untouched
				// snapshot from the start of the method.
				Strings.AddFrom(tmpStrings);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpStrings);
			}
		}

		/// <summary>
		/// The next level of the list chain: ParseWayList calls this, and this calls
		/// ParseWayListRest and then ParseWayAlternativesRest. Each level in the chain expects its
		/// own closing 91.
		/// </summary>
		protected void ParseWayListTail(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList tmpStrings;
			tmpStrings = Helpers.WayPointListCache.Get();
			try
			{
				tmpStrings.CopyFrom(Strings);
				// As in ParseWayList, the skip set lacks 91, so a lookahead of 91 records no way
				// node on the skip path.
				if (CheckLAToken(tmpStrings, new int[] {223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185}))
					AddWayNode(tmpStrings, 0);
				if (CheckLAToken(Strings, new int[] {223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185}))
				{
					AddWayNode(Strings, 1);
					ParseWayListRest(Strings);
					ParseWayAlternativesRest(Strings);
					Expect(Strings, 91);
				}

				Strings.AddFrom(tmpStrings);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpStrings);
			}
		}

		/// <summary>
		/// Optional rule whose body is ParseWayListItem, ParseWayAlternativesTail and 91. Here the
		/// skip set and the entry set both contain 91, so a lookahead of 91 marks both branches,
		/// which differs from the two levels above.
		/// </summary>
		protected void ParseWayListRest(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList tmpStrings;
			tmpStrings = Helpers.WayPointListCache.Get();
			try
			{
				tmpStrings.CopyFrom(Strings);
				if (CheckLAToken(tmpStrings, new int[] {223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185}))
					AddWayNode(tmpStrings, 0);
				if (CheckLAToken(Strings, new int[] {223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185}))
				{
					AddWayNode(Strings, 1);
					ParseWayListItem(Strings);
					ParseWayAlternativesTail(Strings);
					Expect(Strings, 91);
				}

				Strings.AddFrom(tmpStrings);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpStrings);
			}
		}

		/// <summary>
		/// The innermost level of the list chain: an optional ParseWayAlternatives followed by 91,
		/// with the same token sets as ParseWayListRest.
		/// </summary>
		protected void ParseWayListItem(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList tmpStrings;
			tmpStrings = Helpers.WayPointListCache.Get();
			try
			{
				tmpStrings.CopyFrom(Strings);
				if (CheckLAToken(tmpStrings, new int[] {223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185}))
					AddWayNode(tmpStrings, 0);
				if (CheckLAToken(Strings, new int[] {223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185}))
				{
					AddWayNode(Strings, 1);
					ParseWayAlternatives(Strings);
					Expect(Strings, 91);
				}

				Strings.AddFrom(tmpStrings);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpStrings);
			}
		}

		/// <summary>
		/// Choice rule. Branch 0 runs ParseRowValue when the lookahead is in the value set, and
		/// branch 1 runs when the lookahead is 91. The value set lacks 91, so a single lookahead
		/// cannot select both branches.
		/// </summary>
		protected void ParseWayAlternatives(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList backupStrings;
			backupStrings = Helpers.WayPointListCache.Get();
			try
			{
				// The caller's entries are moved aside so that every branch can restart from the
				// same input.
				backupStrings.MoveFrom(Strings);
				WayPointList tmpStrings;
				tmpStrings = Helpers.WayPointListCache.Get();
				try
				{
					// Each branch begins from a fresh copy of the backup, so whatever branch 0
					// consumed does not carry into branch 1.
					Strings.CopyFrom(backupStrings);
					if (CheckLAToken(Strings, new int[] {223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185}))
					{
						AddWayNode(Strings, 0);
						ParseRowValue(Strings);
						// Branch results collect in tmpStrings, because the next CopyFrom
						// overwrites Strings.
						tmpStrings.AddFrom(Strings);
					}
					Strings.CopyFrom(backupStrings);
					if (CheckLAToken(Strings, new int[] {91}))
					{
						// Branch 1 records the way node but consumes nothing, so the 91 is left
						// for the Expect(Strings, 91) in ParseWayListItem.
						AddWayNode(Strings, 1);
						tmpStrings.AddFrom(Strings);
					}
					// The gathered branch results become the list handed back to the caller.
					Strings.MoveFrom(tmpStrings);
				}
				finally
				{
					// The nested finally blocks return tmpStrings to the cache before
					// backupStrings, in reverse order of borrowing.
					Helpers.WayPointListCache.Put(tmpStrings);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(backupStrings);
			}
		}

		/// <summary>
		/// Same body as ParseWayAlternatives, with branch 0 taking the value set and branch 1
		/// taking 91 without consuming it. ParseWayListRest calls this just before its Expect(91).
		/// </summary>
		protected void ParseWayAlternativesTail(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList backupStrings;
			backupStrings = Helpers.WayPointListCache.Get();
			try
			{
				backupStrings.MoveFrom(Strings);
				WayPointList tmpStrings;
				tmpStrings = Helpers.WayPointListCache.Get();
				try
				{
					Strings.CopyFrom(backupStrings);
					if (CheckLAToken(Strings, new int[] {223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185}))
					{
						AddWayNode(Strings, 0);
						ParseRowValue(Strings);
						tmpStrings.AddFrom(Strings);
					}
					Strings.CopyFrom(backupStrings);
					if (CheckLAToken(Strings, new int[] {91}))
					{
						AddWayNode(Strings, 1);
						tmpStrings.AddFrom(Strings);
					}
					Strings.MoveFrom(tmpStrings);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmpStrings);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(backupStrings);
			}
		}

		/// <summary>
		/// Same body as ParseWayAlternatives as well. ParseWayListTail calls this just before its
		/// own Expect(91).
		/// </summary>
		protected void ParseWayAlternativesRest(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList backupStrings;
			backupStrings = Helpers.WayPointListCache.Get();
			try
			{
				backupStrings.MoveFrom(Strings);
				WayPointList tmpStrings;
				tmpStrings = Helpers.WayPointListCache.Get();
				try
				{
					Strings.CopyFrom(backupStrings);
					if (CheckLAToken(Strings, new int[] {223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185}))
					{
						AddWayNode(Strings, 0);
						ParseRowValue(Strings);
						tmpStrings.AddFrom(Strings);
					}
					Strings.CopyFrom(backupStrings);
					if (CheckLAToken(Strings, new int[] {91}))
					{
						AddWayNode(Strings, 1);
						tmpStrings.AddFrom(Strings);
					}
					Strings.MoveFrom(tmpStrings);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmpStrings);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(backupStrings);
			}
		}

		/// <summary>
		/// Choice rule. Branch 0 runs ParseTopExpression when the lookahead is 61, 60 or 115, and
		/// branch 1 runs ParseConcatenation for the value set. The value set contains none of 60,
		/// 61 or 115, so at most one branch fires for a given lookahead.
		/// </summary>
		protected void ParseSignedWay(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList backupStrings;
			backupStrings = Helpers.WayPointListCache.Get();
			try
			{
				backupStrings.MoveFrom(Strings);
				WayPointList tmpStrings;
				tmpStrings = Helpers.WayPointListCache.Get();
				try
				{
					Strings.CopyFrom(backupStrings);
					if (CheckLAToken(Strings, new int[] {61, 60, 115}))
					{
						AddWayNode(Strings, 0);
						ParseTopExpression(Strings);
						tmpStrings.AddFrom(Strings);
					}
					Strings.CopyFrom(backupStrings);
					if (CheckLAToken(Strings, new int[] {223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185}))
					{
						AddWayNode(Strings, 1);
						ParseConcatenation(Strings);
						tmpStrings.AddFrom(Strings);
					}
					Strings.MoveFrom(tmpStrings);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmpStrings);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(backupStrings);
			}
		}

		/// <summary>
		/// Choice rule. Branch 0 consumes just 53, and branch 1 parses a term, a parameter marker
		/// and modifiers. Branch 1's start set also contains 53, so with 53 next both branches run
		/// on separate copies and tmpStrings keeps both outcomes for later tokens to settle.
		/// </summary>
		protected void ParseWayExpression(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList backupStrings;
			backupStrings = Helpers.WayPointListCache.Get();
			try
			{
				backupStrings.MoveFrom(Strings);
				WayPointList tmpStrings;
				tmpStrings = Helpers.WayPointListCache.Get();
				try
				{
					Strings.CopyFrom(backupStrings);
					if (CheckLAToken(Strings, new int[] {53}))
					{
						AddWayNode(Strings, 0);
						Expect(Strings, 53);
						tmpStrings.AddFrom(Strings);
					}
					Strings.CopyFrom(backupStrings);
					if (CheckLAToken(Strings, new int[] {145, 24, 213, 105, 7, 240, 89, 209, 184, 170, 228, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 1, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 30, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 43, 157, 80, 194, 172, 85, 115, 193, 135, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 51, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 41, 186, 243, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129}))
					{
						AddWayNode(Strings, 1);
						// Branch 1 is a fixed sequence in which each call narrows or extends the
						// same list before the next one runs.
						ParseWayTerm(Strings);
						ParseParameterMarker(Strings);
						ParseWayModifiers(Strings);
						tmpStrings.AddFrom(Strings);
					}
					Strings.MoveFrom(tmpStrings);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmpStrings);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(backupStrings);
			}
		}

		/// <summary>
		/// Optional operator. The skip set leaves out 41 and 51, so when either of those is next
		/// only branch 1 gets a way node and ParseWayOperator decides between them.
		/// </summary>
		protected void ParseWayTerm(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList tmpStrings;
			tmpStrings = Helpers.WayPointListCache.Get();
			try
			{
				tmpStrings.CopyFrom(Strings);
				if (CheckLAToken(tmpStrings, new int[] {145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 30, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 43, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129}))
					AddWayNode(tmpStrings, 0);
				if (CheckLAToken(Strings, new int[] {51, 41}))
				{
					AddWayNode(Strings, 1);
					ParseWayOperator(Strings);
				}

				Strings.AddFrom(tmpStrings);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpStrings);
			}
		}

		/// <summary>
		/// Choice between the single tokens 41 (branch 0) and 51 (branch 1), each consumed with
		/// Expect. ParseWayTerm calls this only after CheckLAToken accepts 41 or 51.
		/// </summary>
		protected void ParseWayOperator(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList backupStrings;
			backupStrings = Helpers.WayPointListCache.Get();
			try
			{
				backupStrings.MoveFrom(Strings);
				WayPointList tmpStrings;
				tmpStrings = Helpers.WayPointListCache.Get();
				try
				{
					Strings.CopyFrom(backupStrings);
					if (CheckLAToken(Strings, new int[] {41}))
					{
						AddWayNode(Strings, 0);
						Expect(Strings, 41);
						tmpStrings.AddFrom(Strings);
					}
					Strings.CopyFrom(backupStrings);
					if (CheckLAToken(Strings, new int[] {51}))
					{
						AddWayNode(Strings, 1);
						Expect(Strings, 51);
						tmpStrings.AddFrom(Strings);
					}
					Strings.MoveFrom(tmpStrings);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmpStrings);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(backupStrings);
			}
		}

		/// <summary>
		/// Optional rule: the skip path is marked when 43 is next, and the branch taken on 30
		/// delegates to ParseParenthesizedClause. ParseWayPrefixModifier has the same body.
		/// </summary>
		protected void ParseWayModifiers(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList tmpStrings;
			tmpStrings = Helpers.WayPointListCache.Get();
			try
			{
				tmpStrings.CopyFrom(Strings);
				if (CheckLAToken(tmpStrings, new int[] {43}))
					AddWayNode(tmpStrings, 0);
				if (CheckLAToken(Strings, new int[] {30}))
				{
					AddWayNode(Strings, 1);
					ParseParenthesizedClause(Strings);
				}

				Strings.AddFrom(tmpStrings);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpStrings);
			}
		}

		/// <summary>
		/// Optional rule consuming 96 and 31, then a value, then any number of repetitions through
		/// ParseWayRepeat. The skip set {30, 43} matches the one ParseWayRepeat uses.
		/// </summary>
		protected void ParseWayRange(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList tmpStrings;
			tmpStrings = Helpers.WayPointListCache.Get();
			try
			{
				tmpStrings.CopyFrom(Strings);
				if (CheckLAToken(tmpStrings, new int[] {30, 43}))
					AddWayNode(tmpStrings, 0);
				if (CheckLAToken(Strings, new int[] {96}))
				{
					AddWayNode(Strings, 1);
					Expect(Strings, 96);
					Expect(Strings, 31);
					ParseValueExpression(Strings);
					ParseWayRepeat(Strings);
				}

				Strings.AddFrom(tmpStrings);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpStrings);
			}
		}

		/// <summary>
		/// Zero or more repetitions of 32 followed by a value. For an input ending in "32 a 32 b",
		/// tmpStrings ends up holding the entries after zero, one and two repetitions.
		/// </summary>
		protected void ParseWayRepeat(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList tmpStrings;
			tmpStrings = Helpers.WayPointListCache.Get();
			try
			{
				tmpStrings.CopyFrom(Strings);
				if (CheckLAToken(tmpStrings, new int[] {30, 43}))
					AddWayNode(tmpStrings, 0);
				// The body runs at least once, and the loop stops only when Strings is empty.
				// Termination therefore depends on CheckLAToken, Expect or ParseValueExpression
				// emptying Strings once no further 32 can be consumed.
				do
				{
					if (CheckLAToken(Strings, new int[] {32}))
					{
						AddWayNode(Strings, 1);
						Expect(Strings, 32);
						ParseValueExpression(Strings);
						// Entries that finished this repetition are added to the result with way
						// node 0, while Strings keeps them as the starting point for the next
						// pass.
						ListAddWithWayNode(tmpStrings, Strings, 0);
					}
				} while (Strings.Count != 0);

				// tmpStrings holds the zero-repetition snapshot plus the results of each pass, and
				// it replaces the entries that are left in Strings.
				Strings.MoveFrom(tmpStrings);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpStrings);
			}
		}

		/// <summary>
		/// Same body as ParseWayModifiers: the skip path is marked on 43, and
		/// ParseParenthesizedClause runs on 30.
		/// </summary>
		protected void ParseWayPrefixModifier(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList tmpStrings;
			tmpStrings = Helpers.WayPointListCache.Get();
			try
			{
				tmpStrings.CopyFrom(Strings);
				if (CheckLAToken(tmpStrings, new int[] {43}))
					AddWayNode(tmpStrings, 0);
				if (CheckLAToken(Strings, new int[] {30}))
				{
					AddWayNode(Strings, 1);
					ParseParenthesizedClause(Strings);
				}

				Strings.AddFrom(tmpStrings);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpStrings);
			}
		}

		/// <summary>
		/// Optional value expression. The skip path is marked when 180 is next, which is the token
		/// that starts each repetition in ParseWayPairs.
		/// </summary>
		protected void ParseWayOptionalPrefix(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList tmpStrings;
			tmpStrings = Helpers.WayPointListCache.Get();
			try
			{
				tmpStrings.CopyFrom(Strings);
				if (CheckLAToken(tmpStrings, new int[] {180}))
					AddWayNode(tmpStrings, 0);
				if (CheckLAToken(Strings, new int[] {145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129}))
				{
					AddWayNode(Strings, 1);
					ParseValueExpression(Strings);
				}

				Strings.AddFrom(tmpStrings);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpStrings);
			}
		}

		/// <summary>
		/// Zero or more repetitions of 180, a value, 181 and a value. The skip path is marked on
		/// 182 or 183, the two tokens ParseWayTrailer tests.
		/// </summary>
		protected void ParseWayPairs(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList tmpStrings;
			tmpStrings = Helpers.WayPointListCache.Get();
			try
			{
				tmpStrings.CopyFrom(Strings);
				if (CheckLAToken(tmpStrings, new int[] {182, 183}))
					AddWayNode(tmpStrings, 0);
				// This loop has the same termination rule as ParseWayRepeat: it continues while
				// any entry remains in Strings.
				do
				{
					if (CheckLAToken(Strings, new int[] {180}))
					{
						AddWayNode(Strings, 1);
						Expect(Strings, 180);
						ParseValueExpression(Strings);
						Expect(Strings, 181);
						ParseValueExpression(Strings);
						// Entries that completed a full pair are added to the result, and Strings
						// continues with them into the next pass.
						ListAddWithWayNode(tmpStrings, Strings, 0);
					}
				} while (Strings.Count != 0);

				Strings.MoveFrom(tmpStrings);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpStrings);
			}
		}

		/// <summary>
		/// Optional rule consuming 182 followed by a value, with the skip path marked when 183 is
		/// next.
		/// </summary>
		protected void ParseWayTrailer(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList tmpStrings;
			tmpStrings = Helpers.WayPointListCache.Get();
			try
			{
				tmpStrings.CopyFrom(Strings);
				if (CheckLAToken(tmpStrings, new int[] {183}))
					AddWayNode(tmpStrings, 0);
				if (CheckLAToken(Strings, new int[] {182}))
				{
					AddWayNode(Strings, 1);
					Expect(Strings, 182);
					ParseValueExpression(Strings);
				}

				Strings.AddFrom(tmpStrings);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpStrings);
			}
		}

		/// <summary>
		/// Choice between the single tokens 56 (branch 0) and 32 (branch 1), each consumed with
		/// Expect on its own copy of the backup.
		/// </summary>
		protected void ParseWayGroupChoice(WayPointList Strings)
		{
			if (Strings.Count == 0) return;

			WayPointList backupStrings;
			backupStrings = Helpers.WayPointListCache.Get();
			try
			{
				backupStrings.MoveFrom(Strings);
				WayPointList tmpStrings;
				tmpStrings = Helpers.WayPointListCache.Get();
				try
				{
					Strings.CopyFrom(backupStrings);
					if (CheckLAToken(Strings, new int[] {56}))
					{
						AddWayNode(Strings, 0);
						Expect(Strings, 56);
						tmpStrings.AddFrom(Strings);
					}
					Strings.CopyFrom(backupStrings);
					if (CheckLAToken(Strings, new int[] {32}))
					{
						AddWayNode(Strings, 1);
						Expect(Strings, 32);
						tmpStrings.AddFrom(Strings);
					}
					Strings.MoveFrom(tmpStrings);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmpStrings);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(backupStrings);
			}
		}
	}
	#endregion Parser
}
