/*
 * Grammar rules that pass a WayPointList named Context from rule to rule and replace its contents
 * with the way points that are left once the rule has run. Branches are chosen by checking integer
 * token codes against the lookahead with CheckLAToken, and AddWayNode records the index of the
 * branch taken. The rules come in three shapes. Alternatives keep the incoming way points in a
 * source list and gather every matching branch into a result list. Optional parts combine a
 * skipped copy with the attempted branch, and repetitions loop until Context runs out. Every
 * scratch list comes from WayPointListCache and is handed back in a finally block.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser3 : BaseParser
{
		/// <summary>
		/// An alternative rule with two branches: one led by token 249, 254 or 250 that goes on to
		/// keyword flags and a join condition, and one led by a long token set that goes on to an
		/// apply clause. Both branches are tried from the same starting way points, and whatever
		/// each leaves behind is pooled.
		/// </summary>
		protected void ParseLeadingModifiers(WayPointList Context) {
			// An empty Context has nothing to advance, so the rule returns before taking any list
			// from the cache; all rules here begin with this guard.
			if (Context.Count == 0)
				return;

		    // source holds the incoming way points so that every branch can restart from them
		    // after earlier branches have consumed or changed Context.
		    WayPointList source = WayPointListCache.Get();
			try
			{
				// MoveFrom leaves Context to be refilled from source; the rule's real output is
				// built up separately in result.
				source.MoveFrom(Context);

		        WayPointList result = WayPointListCache.Get();
				try
				{
					// Context is refilled from source before each branch. Without this step, a
					// branch would start from the way points the previous branch left behind
					// instead of the rule's input.
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 249, 254, 250 }))
		            {
						AddWayNode(Context, 0);
		                ParseOptionalKeywordFlags(Context);
						ParseJoinCondition(Context);
			            // AddFrom appends rather than replaces, so when the lookahead matches more
			            // than one branch, result keeps the way points of all of them.
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 298, 232, 328, 115, 275, 208, 25, 327, 21, 322, 337, 280, 315, 320, 239, 29, 8, 24, 294, 338, 311, 333, 283, 323, 244, 301, 278, 233, 6, 155, 241, 279, 209, 313, 90, 302, 326, 325, 5, 237, 350, 123, 303, 230, 34, 300, 321, 284, 317, 14, 330, 272, 312, 9, 1, 140, 82, 136, 236, 2, 204, 307, 293, 335, 344, 296, 152, 286, 224, 4, 342, 3, 210, 15, 349, 310, 318, 262, 13, 264, 265, 19, 347, 268, 223, 105, 139, 7, 269, 334, 17, 22, 329, 92, 258, 277, 259, 226, 324, 292, 285, 304, 190, 257, 332, 348, 175, 331, 345, 206, 263, 213, 231, 12, 23, 336, 212, 319, 308, 18, 16, 299, 169, 234, 255, 128, 215, 222, 133, 274, 207, 316, 346, 281, 171, 260, 214, 11, 295, 10, 245, 343, 74, 306, 235, 225, 211, 339, 20, 340, 351, 305, 309, 341, 314, 297 }))
		            {
						AddWayNode(Context, 1);
		                ParseApplyClause(Context);
			            result.AddFrom(Context);
		                }
					// Context ends up holding the union of all matched branches; it is empty if no
					// branch matched.
					Context.MoveFrom(result);

				}
				finally
				{
				    // Releasing result here, before source in the outer finally, returns both
				    // lists to the cache even when a nested parse call throws.
				    WayPointListCache.Put(result);
				}

			}
			finally
			{
			    WayPointListCache.Put(source);
			}
		}

		/// <summary>
		/// Matches exactly one of the single tokens 250, 249 or 254 and records branch 0, 1 or 2
		/// respectively. These are the same three codes that lead the first branch of
		/// ParseLeadingModifiers.
		/// </summary>
		protected void ParseOptionalKeywordFlags(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList source = WayPointListCache.Get();
			try
			{
				source.MoveFrom(Context);

		        WayPointList result = WayPointListCache.Get();
				try
				{
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 250 }))
		            {
						AddWayNode(Context, 0);
						Expect(Context, 250);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 249 }))
		            {
						AddWayNode(Context, 1);
						Expect(Context, 249);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 254 }))
		            {
						AddWayNode(Context, 2);
						Expect(Context, 254);
			            result.AddFrom(Context);
		                }
					// Because the three token sets are single distinct codes, at most one branch
					// can contribute to result for a given lookahead.
					Context.MoveFrom(result);

				}
				finally
				{
				    WayPointListCache.Put(result);
				}

			}
			finally
			{
			    WayPointListCache.Put(source);
			}
		}

		/// <summary>
		/// A repetition of token 255 followed by an insert source. Zero repetitions are allowed,
		/// because result starts with a copy of the input.
		/// </summary>
		protected void ParseRepeatedRefinements(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList result = WayPointListCache.Get();
			try
			{
				// The copy tagged with branch 0 is the exit taken when no 255 follows; it stays in
				// result next to any exits added by later iterations.
				result.CopyFrom(Context);
				AddWayNode(result, 0);
				// The loop condition tests Context alone, so it ends only once the calls inside
				// have drained Context to empty.
				do
				{
		            if (CheckLAToken(Context, new int[] { 255 }))
		            {
						AddWayNode(Context, 1);
						Expect(Context, 255);
						ParseInsertSource(Context);
						// The way points left after this iteration go into result with index 0,
						// the same index as the zero-iteration copy. For example, input followed
						// by 255 X 255 Y can end after zero, one or two repetitions.
						ListAddWithWayNode(result, Context, 0);
		                }

				}
				while (Context.Count != 0);
				// Context is replaced by every exit collected during the loop.
				Context.MoveFrom(result);

			}
			finally
			{
			    WayPointListCache.Put(result);
			}
		}

		/// <summary>
		/// Chooses among twelve branches, numbered 0 to 11. Several of their token sets overlap, so
		/// one lookahead can send the same way points down more than one branch.
		/// </summary>
		protected void ParseSelectExpression(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList source = WayPointListCache.Get();
			try
			{
				source.MoveFrom(Context);

		        WayPointList result = WayPointListCache.Get();
				try
				{
					Context.CopyFrom(source);
		            // Token 204 leads both this branch and branch 4. A lookahead of 204 therefore
		            // yields two candidates: the select core here and the query body there, each
		            // closed by 205.
		            if (CheckLAToken(Context, new int[] { 204 }))
		            {
						AddWayNode(Context, 0);
						Expect(Context, 204);
						ParseSelectCore(Context);
						Expect(Context, 205);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 310, 321, 105, 308, 2, 315, 298, 1, 309, 3, 295, 9, 171, 152, 323, 133, 7, 307, 123, 12, 311, 303, 313, 92, 305, 314, 325, 317, 316, 319, 296, 294, 299, 297, 322, 8, 302, 300, 320, 318, 306, 136, 324, 326, 304, 312, 301 }))
		            {
						AddWayNode(Context, 1);
						ParseLiteralRow(Context);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            // Lookahead 265 appears in this set and also in the sets for branches 3, 6 and
		            // 11. It therefore feeds four branches, and result gathers the way points of
		            // all four.
		            if (CheckLAToken(Context, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 90, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 92, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277 }))
		            {
						AddWayNode(Context, 2);
						ParseJoinSequence(Context);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 232, 328, 275, 25, 155, 341, 280, 239, 348, 82, 338, 19, 244, 278, 233, 128, 241, 283, 279, 209, 235, 263, 5, 237, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 293, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 24, 223, 21, 139, 268, 6, 334, 17, 22, 329, 269, 226, 292, 285, 190, 332, 331, 345, 206, 213, 231, 29, 23, 212, 18, 169, 234, 215, 222, 336, 207, 343, 346, 281, 214, 245, 262, 211, 339, 20, 340, 274, 208, 277 }))
		            {
						AddWayNode(Context, 3);
						ParseInsertSource(Context);
						ParseOptionalTrailingClause(Context);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 204 }))
		            {
						AddWayNode(Context, 4);
						Expect(Context, 204);
						ParseQueryBody(Context);
						Expect(Context, 205);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 74 }))
		            {
						AddWayNode(Context, 5);
						ParseRowLocking(Context);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 265 }))
		            {
						AddWayNode(Context, 6);
						ParseIntoTarget(Context);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 115 }))
		            {
						AddWayNode(Context, 7);
						ParseCommonTableQuery(Context);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            // Four token codes lead to the output clause; any one of them selects branch
		            // 8.
		            if (CheckLAToken(Context, new int[] { 258, 260, 257, 259 }))
		            {
						AddWayNode(Context, 8);
						ParseOutputClause(Context);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 10 }))
		            {
						AddWayNode(Context, 9);
						Expect(Context, 10);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 11 }))
		            {
						AddWayNode(Context, 10);
						Expect(Context, 11);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            // Branch 11 parses a sub-select body, requires token 256, and then parses a
		            // second select core.
		            if (CheckLAToken(Context, new int[] { 232, 328, 275, 25, 280, 239, 140, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 263, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 175, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 264, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277 }))
		            {
						AddWayNode(Context, 11);
						ParseSubSelectBody(Context);
						Expect(Context, 256);
						ParseSelectCore(Context);
			            result.AddFrom(Context);
		                }
					// If no lookahead matched, result is empty and so is Context, which makes all
					// later rules return at once.
					Context.MoveFrom(result);

				}
				finally
				{
				    WayPointListCache.Put(result);
				}

			}
			finally
			{
			    WayPointListCache.Put(source);
			}
		}

		/// <summary>
		/// An optional table hint introduced by token 197. The skipped copy, tagged with branch 0,
		/// stands for leaving the hint out.
		/// </summary>
		protected void ParseOptionalTrailingClause(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList skipped = WayPointListCache.Get();
			try
			{
				// skipped is copied before any branch runs, so it holds the way points exactly as
				// they were before token 197 was examined.
				skipped.CopyFrom(Context);
				AddWayNode(skipped, 0);
		        if (CheckLAToken(Context, new int[] { 197 }))
				{
					AddWayNode(Context, 1);
					ParseTableHint(Context);
					}
				// Both outcomes are kept: the way points that parsed a hint and those that skipped
				// it.
				Context.AddFrom(skipped);

			}
			finally
			{
			    WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// An optional term led by token 91 that goes to ParseTopPercentTerm. It follows the same
		/// skip-or-take shape as ParseOptionalTrailingClause.
		/// </summary>
		protected void ParseBracketedSuffix(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList skipped = WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(Context);
				AddWayNode(skipped, 0);
		        if (CheckLAToken(Context, new int[] { 91 }))
				{
					AddWayNode(Context, 1);
					ParseTopPercentTerm(Context);
					}
				Context.AddFrom(skipped);

			}
			finally
			{
			    WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// Two alternatives: an eight-token set leads to ParseAlterStatement as branch 0, and a
		/// larger set leads to a column list as branch 1.
		/// </summary>
		protected void ParseFirstOperandGroup(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList source = WayPointListCache.Get();
			try
			{
				source.MoveFrom(Context);

		        WayPointList result = WayPointListCache.Get();
				try
				{
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 155, 263, 128, 169, 293, 292, 82, 29 }))
		            {
						AddWayNode(Context, 0);
						ParseAlterStatement(Context);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277 }))
		            {
						AddWayNode(Context, 1);
						ParseColumnList(Context);
			            result.AddFrom(Context);
		                }
					Context.MoveFrom(result);

				}
				finally
				{
				    WayPointListCache.Put(result);
				}

			}
			finally
			{
			    WayPointListCache.Put(source);
			}
		}

		/// <summary>
		/// Branch 0 takes the lone token 246. Branch 1 takes a long token set that also contains
		/// 205, 249, 250 and 254, and goes on to comma-separated items and a window clause.
		/// </summary>
		protected void ParsePrimaryExpression(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList source = WayPointListCache.Get();
			try
			{
				source.MoveFrom(Context);

		        WayPointList result = WayPointListCache.Get();
				try
				{
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 246 }))
		            {
						AddWayNode(Context, 0);
						Expect(Context, 246);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 298, 232, 328, 115, 275, 208, 25, 327, 21, 322, 337, 280, 263, 320, 239, 140, 8, 24, 294, 338, 311, 333, 283, 323, 244, 301, 278, 233, 315, 155, 241, 12, 279, 209, 313, 90, 302, 326, 325, 5, 237, 350, 123, 303, 230, 34, 300, 321, 284, 317, 14, 330, 272, 312, 9, 205, 1, 259, 82, 136, 236, 2, 204, 307, 293, 335, 344, 296, 152, 286, 224, 4, 342, 3, 210, 15, 349, 249, 318, 262, 13, 264, 265, 19, 347, 268, 223, 105, 139, 7, 269, 334, 17, 22, 329, 92, 258, 277, 310, 226, 324, 292, 285, 304, 190, 257, 332, 348, 175, 331, 345, 206, 213, 231, 29, 23, 254, 336, 212, 319, 308, 18, 16, 299, 169, 250, 234, 255, 128, 215, 222, 133, 274, 207, 316, 346, 281, 171, 6, 260, 214, 11, 295, 10, 245, 343, 74, 306, 235, 225, 211, 339, 20, 340, 351, 305, 309, 341, 314, 297 }))
		            {
						AddWayNode(Context, 1);
						ParseCommaSeparatedItems(Context);
						ParseWindowClause(Context);
			            result.AddFrom(Context);
		                }
					Context.MoveFrom(result);

				}
				finally
				{
				    WayPointListCache.Put(result);
				}

			}
			finally
			{
			    WayPointListCache.Put(source);
			}
		}

		/// <summary>
		/// An optional keyword pair led by 169 or 29. Unlike the earlier optional rules, the
		/// skipped copy is tagged with branch 0 only when its lookahead is in the long token set
		/// listed here.
		/// </summary>
		protected void ParseCommaSeparatedItems(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList skipped = WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(Context);
		        // This check runs on skipped, not Context, so tagging the skip path does not
		        // affect the branch tried below.
		        if (CheckLAToken(skipped, new int[] { 298, 232, 328, 115, 275, 208, 25, 327, 21, 322, 337, 280, 315, 320, 239, 29, 8, 24, 294, 338, 311, 333, 283, 323, 244, 301, 278, 233, 6, 155, 241, 279, 209, 313, 90, 302, 326, 325, 5, 237, 350, 123, 303, 230, 34, 300, 321, 284, 317, 14, 330, 272, 312, 9, 205, 1, 259, 82, 136, 236, 2, 204, 307, 293, 335, 344, 296, 152, 286, 224, 4, 342, 3, 210, 15, 349, 249, 318, 262, 13, 264, 265, 19, 347, 268, 223, 105, 139, 7, 269, 334, 17, 22, 329, 92, 258, 277, 310, 226, 324, 140, 292, 285, 304, 190, 257, 332, 348, 175, 331, 345, 206, 263, 213, 231, 12, 23, 254, 336, 212, 319, 308, 18, 16, 299, 250, 234, 255, 128, 215, 169, 222, 133, 274, 207, 316, 346, 281, 171, 260, 214, 11, 295, 10, 245, 343, 74, 306, 235, 225, 211, 339, 20, 340, 351, 305, 309, 341, 314, 297 }))
					AddWayNode(skipped, 0);
		        if (CheckLAToken(Context, new int[] { 169, 29 }))
				{
					AddWayNode(Context, 1);
					ParseOptionalKeywordPair(Context);
					}
				// The skip path is joined into Context after the keyword branch has run, so both
				// outcomes come out together.
				Context.AddFrom(skipped);

			}
			finally
			{
			    WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// Matches either token 29 (branch 0) or token 169 (branch 1), the two codes that
		/// ParseCommaSeparatedItems checks before calling this rule.
		/// </summary>
		protected void ParseOptionalKeywordPair(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList source = WayPointListCache.Get();
			try
			{
				source.MoveFrom(Context);

		        WayPointList result = WayPointListCache.Get();
				try
				{
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 29 }))
		            {
						AddWayNode(Context, 0);
						Expect(Context, 29);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 169 }))
		            {
						AddWayNode(Context, 1);
						Expect(Context, 169);
			            result.AddFrom(Context);
		                }
					Context.MoveFrom(result);

				}
				finally
				{
				    WayPointListCache.Put(result);
				}

			}
			finally
			{
			    WayPointListCache.Put(source);
			}
		}

		/// <summary>
		/// An optional part led by tokens 261 and 68 in that order, followed by a select core and
		/// repeated items. The skip path is tagged only when the lookahead is 191 or 205.
		/// </summary>
		protected void ParseTypeDeclaration(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList skipped = WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(Context);
		        if (CheckLAToken(skipped, new int[] { 191, 205 }))
					AddWayNode(skipped, 0);
		        if (CheckLAToken(Context, new int[] { 261 }))
				{
					AddWayNode(Context, 1);
					Expect(Context, 261);
					// Expect is called twice in a row, so the branch needs 261 immediately
					// followed by 68.
					Expect(Context, 68);
					ParseSelectCore(Context);
					ParseRepeatedTypeItems(Context);
					}
				Context.AddFrom(skipped);

			}
			finally
			{
			    WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// Repeats token 203 followed by a select core. The starting copy is tagged with branch 0
		/// only when the lookahead is 191 or 205, the same check ParseTypeDeclaration makes before
		/// calling here.
		/// </summary>
		protected void ParseRepeatedTypeItems(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList result = WayPointListCache.Get();
			try
			{
				result.CopyFrom(Context);
		        if (CheckLAToken(result, new int[] { 191, 205 }))
					AddWayNode(result, 0);
				do
				{
		            // As in the other loops, Context must run empty for the do-while to stop; each
		            // iteration's remainder is saved into result before that happens.
		            if (CheckLAToken(Context, new int[] { 203 }))
		            {
						AddWayNode(Context, 1);
						Expect(Context, 203);
						ParseSelectCore(Context);
						ListAddWithWayNode(result, Context, 0);
		                }

				}
				while (Context.Count != 0);
				Context.MoveFrom(result);

			}
			finally
			{
			    WayPointListCache.Put(result);
			}
		}

		/// <summary>
		/// An optional part led by token 191 that goes on to ParseWayPointSuffix2. The skip path is
		/// tagged with branch 0 only when the lookahead is 205.
		/// </summary>
		protected void ParseOptionalModifierSequence(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList skipped = WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(Context);
		        if (CheckLAToken(skipped, new int[] { 205 }))
					AddWayNode(skipped, 0);
		        if (CheckLAToken(Context, new int[] { 191 }))
				{
					AddWayNode(Context, 1);
					ParseWayPointSuffix2(Context);
					}
				Context.AddFrom(skipped);

			}
			finally
			{
			    WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// Two forms that share the 186 … 132 pair. Branch 0 starts with a select core before the
		/// first 186 and then repeats pairs through ParseRepeatedPairsWithSuffix. Branch 1 starts
		/// directly at 186 with an order part and repeats through
		/// ParseRepeatedPairsWithDiscriminator.
		/// </summary>
		protected void ParseCastOrConversion(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList source = WayPointListCache.Get();
			try
			{
				source.MoveFrom(Context);

		        WayPointList result = WayPointListCache.Get();
				try
				{
					Context.CopyFrom(source);
		            // Token 186 is not in this set, so a lookahead of 186 only reaches branch 1
		            // below.
		            if (CheckLAToken(Context, new int[] { 298, 232, 328, 115, 275, 208, 25, 327, 21, 322, 337, 280, 315, 320, 239, 29, 8, 24, 294, 338, 311, 333, 283, 323, 244, 301, 278, 233, 6, 155, 241, 279, 209, 313, 90, 302, 326, 325, 5, 237, 350, 123, 303, 230, 34, 300, 321, 284, 317, 14, 330, 272, 312, 9, 1, 259, 82, 136, 236, 2, 204, 307, 293, 335, 344, 296, 152, 286, 224, 4, 342, 3, 210, 15, 349, 249, 318, 262, 13, 264, 265, 19, 347, 268, 223, 105, 139, 7, 269, 334, 17, 22, 329, 92, 258, 277, 310, 226, 324, 140, 292, 285, 304, 190, 257, 332, 348, 175, 331, 345, 206, 263, 213, 231, 12, 23, 254, 336, 212, 319, 308, 18, 16, 299, 250, 234, 255, 128, 215, 169, 222, 133, 274, 207, 316, 346, 281, 171, 260, 214, 11, 295, 10, 245, 343, 74, 306, 235, 225, 211, 339, 20, 340, 351, 305, 309, 341, 314, 297 }))
		            {
						AddWayNode(Context, 0);
						ParseSelectCore(Context);
						// The order is fixed: select core, 186, select core, 132, select core,
						// then the repeated pairs.
						Expect(Context, 186);
						ParseSelectCore(Context);
						Expect(Context, 132);
						ParseSelectCore(Context);
						ParseRepeatedPairsWithSuffix(Context);
			            result.AddFrom(Context);
		                }
					Context.CopyFrom(source);
		            if (CheckLAToken(Context, new int[] { 186 }))
		            {
						AddWayNode(Context, 1);
						Expect(Context, 186);
						// This branch uses ParseOrderPart in the slot where branch 0 parses a
						// select core.
						ParseOrderPart(Context);
						Expect(Context, 132);
						ParseSelectCore(Context);
						ParseRepeatedPairsWithDiscriminator(Context);
			            result.AddFrom(Context);
		                }
					Context.MoveFrom(result);

				}
				finally
				{
				    WayPointListCache.Put(result);
				}

			}
			finally
			{
			    WayPointListCache.Put(source);
			}
		}

		/// <summary>
		/// Repeats the pair 186, select core, 132, select core. The starting copy is tagged with
		/// branch 0 only when the lookahead is 190 or 187.
		/// </summary>
		protected void ParseRepeatedPairsWithSuffix(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList result = WayPointListCache.Get();
			try
			{
				result.CopyFrom(Context);
		        // 187 and 190 are the two tokens ParseOptionalAlias handles, so this tag marks the
		        // way points that stop repeating before that part.
		        if (CheckLAToken(result, new int[] { 190, 187 }))
					AddWayNode(result, 0);
				do
				{
		            if (CheckLAToken(Context, new int[] { 186 }))
		            {
						AddWayNode(Context, 1);
						Expect(Context, 186);
						ParseSelectCore(Context);
						Expect(Context, 132);
						ParseSelectCore(Context);
						// Each finished pair adds its way points to result with index 0, so the
						// rule can end after any number of pairs, including none.
						ListAddWithWayNode(result, Context, 0);
		                }

				}
				while (Context.Count != 0);
				Context.MoveFrom(result);

			}
			finally
			{
			    WayPointListCache.Put(result);
			}
		}

		/// <summary>
		/// Same loop as ParseRepeatedPairsWithSuffix, except that the first element of each pair
		/// goes through ParseOrderPart instead of ParseSelectCore.
		/// </summary>
		protected void ParseRepeatedPairsWithDiscriminator(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList result = WayPointListCache.Get();
			try
			{
				result.CopyFrom(Context);
		        if (CheckLAToken(result, new int[] { 190, 187 }))
					AddWayNode(result, 0);
				do
				{
		            if (CheckLAToken(Context, new int[] { 186 }))
		            {
						AddWayNode(Context, 1);
						Expect(Context, 186);
						ParseOrderPart(Context);
						Expect(Context, 132);
						ParseSelectCore(Context);
						ListAddWithWayNode(result, Context, 0);
		                }

				}
				while (Context.Count != 0);
				Context.MoveFrom(result);

			}
			finally
			{
			    WayPointListCache.Put(result);
			}
		}

		/// <summary>
		/// An optional part made of token 187 and a select core. The skip path is tagged with
		/// branch 0 only when the lookahead is 190.
		/// </summary>
		protected void ParseOptionalAlias(WayPointList Context) {
			if (Context.Count == 0)
				return;

		    WayPointList skipped = WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(Context);
		        if (CheckLAToken(skipped, new int[] { 190 }))
					AddWayNode(skipped, 0);
		        if (CheckLAToken(Context, new int[] { 187 }))
				{
					AddWayNode(Context, 1);
					Expect(Context, 187);
					ParseSelectCore(Context);
					}
				// The 187 path and the skip path come out together in Context for the next rule to
				// continue from.
				Context.AddFrom(skipped);

			}
			finally
			{
			    WayPointListCache.Put(skipped);
			}
		}

}
