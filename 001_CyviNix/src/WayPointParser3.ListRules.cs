/*
 * Advances sets of parse positions through grammar rules by lookahead. Each method takes a
 * WayPointList, follows every way the rule can continue from those positions, and leaves the
 * resulting positions in the same list. Three shapes recur. An optional element keeps a copy for
 * the skip path beside the taken path and joins them at the end. A repetition is a loop that folds
 * each pass into an accumulating list until the working list is empty. A choice restarts each
 * alternative from the saved input and merges what they produce. The second argument of AddWayNode
 * tags which branch a position took. Scratch lists come from WayPointListCache and are handed back
 * in finally blocks, so they return even when a nested call throws.
 */
#region __USING

using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;


#endregion

#pragma warning disable 162

internal partial class WayPointParser3 : BaseParser
{
	/// <summary>
	/// Optional token 194. The skip branch is kept for lookahead 212, 268, 119, 211 or 209. These
	/// are the four tokens ParseLogicalOperator accepts, plus 119, which is the skip token of
	/// ParseAddSubOperator.
	/// </summary>
	protected void ParseSignPrefix(WayPointList points)
	{
		// With no positions there is nothing to extend, so the method returns before taking any
		// scratch list; every method here starts this way.
		if (points.Count == 0)
			return;
		// skipped holds a copy of the incoming positions for the branch that bypasses the optional
		// token, while points itself carries the branch that consumes it.
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);
			if (CheckLAToken(skipped, 212, 268, 119, 211, 209))
			{
				// Tag 0 marks the skip branch; the consuming branch below is tagged 1.
				AddWayNode(skipped, 0);
			}
			// This test runs on points, not on skipped, so the two branches are judged separately
			// and both can survive.
			if (CheckLAToken(points, 194))
			{
				AddWayNode(points, 1);
				// CheckLAToken only looks at the token; Expect is what consumes 194.
				Expect(points, 194);
			}
			// Joining here makes the result the union of both branches, with 194 consumed and with
			// it skipped.
			points.AddFrom(skipped);
		}
		finally { WayPointListCache.Put(skipped); }
	}


	/// <summary>
	/// Same optional shape. Here the taken branch starts on 212, 268, 211 or 209 and continues into
	/// ParseCreateStatement, and the skip branch needs lookahead 119.
	/// </summary>
	protected void ParseAddSubOperator(WayPointList points)
	{
		if (points.Count == 0)
			return;
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);
			if (CheckLAToken(skipped, 119))
			{
				AddWayNode(skipped, 0);
			}
			if (CheckLAToken(points, 212, 268, 211, 209))
			{
				AddWayNode(points, 1);
				ParseCreateStatement(points);
			}
			points.AddFrom(skipped);
		}
		finally { WayPointListCache.Put(skipped); }
	}


	/// <summary>
	/// A single optional pass. On one of its seven entry tokens it parses a hint list, then hands
	/// the positions to ParseComparisonChain2, which repeats the same step with the same entry and
	/// skip tokens.
	/// </summary>
	protected void ParseComparisonTail3(WayPointList points)
	{
		if (points.Count == 0)
			return;
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);
			if (CheckLAToken(skipped, 167))
			{
				AddWayNode(skipped, 0);
			}
			if (CheckLAToken(points, 203, 66, 128, 82, 119, 104, 121))
			{
				AddWayNode(points, 1);
				ParseHintList(points);
				ParseComparisonChain2(points);
			}
			points.AddFrom(skipped);
		}
		finally { WayPointListCache.Put(skipped); }
	}


	/// <summary>
	/// Repetition. Each pass that starts on one of the seven entry tokens parses a hint list and
	/// folds the resulting positions into skipped. skipped therefore gathers the positions after
	/// every number of passes, including zero when lookahead 167 allows it.
	/// </summary>
	protected void ParseComparisonChain2(WayPointList points)
	{
		if (points.Count == 0)
			return;
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);
			if (CheckLAToken(skipped, 167))
			{
				AddWayNode(skipped, 0);
			}
			// The loop condition checks only points, so the loop exits only once points is empty;
			// skipped may grow on every pass without affecting it.
			do
			{
				if (CheckLAToken(points, 203, 66, 128, 82, 119, 104, 121))
				{
					AddWayNode(points, 1);
					ParseHintList(points);
					// After a pass, its positions are added to the accumulated set with tag 0, and
					// points goes on as the start of the next pass.
					ListAddWithWayNode(skipped, points, 0);
				}
			} while (points.Count != 0);
			// points is empty here, because the loop only ends that way, so it takes over
			// everything gathered in skipped.
			points.MoveFrom(skipped);
		}
		finally { WayPointListCache.Put(skipped); }
	}


	/// <summary>
	/// Optional token 41. The skip branch is kept only when the lookahead is in the long follow set
	/// below.
	/// </summary>
	protected void ParseCollationSuffix(WayPointList points)
	{
		if (points.Count == 0)
			return;
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);
			if (CheckLAToken(skipped, 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277))
			{
				AddWayNode(skipped, 0);
			}
			if (CheckLAToken(points, 41))
			{
				AddWayNode(points, 1);
				Expect(points, 41);
			}
			points.AddFrom(skipped);
		}
		finally { WayPointListCache.Put(skipped); }
	}


	/// <summary>
	/// Unlike the optional rules above, the skip branch is tagged with no lookahead check, so every
	/// incoming position may bypass the whole list. When the lookahead can begin an item,
	/// ParseSelectCore parses the first item and ParseSelectItemRest parses those after it.
	/// </summary>
	protected void ParseSelectItemList(WayPointList points)
	{
		if (points.Count == 0)
			return;
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);
			AddWayNode(skipped, 0);
			if (CheckLAToken(points, 298, 232, 328, 115, 275, 208, 25, 327, 21, 322, 337, 280, 315, 320, 239, 29, 8, 24, 294, 338, 311, 333, 283, 323, 244, 301, 278, 233, 6, 155, 241, 279, 209, 313, 90, 302, 326, 325, 5, 237, 350, 123, 303, 230, 34, 300, 321, 284, 317, 14, 330, 272, 312, 9, 1, 259, 82, 136, 236, 2, 204, 307, 293, 335, 344, 296, 152, 286, 224, 4, 342, 3, 210, 15, 349, 249, 318, 262, 13, 264, 265, 19, 347, 268, 223, 105, 139, 7, 269, 334, 17, 22, 329, 92, 258, 277, 310, 226, 324, 140, 292, 285, 304, 190, 257, 332, 348, 175, 331, 345, 206, 263, 213, 231, 12, 23, 254, 336, 212, 319, 308, 18, 16, 299, 250, 234, 255, 128, 215, 169, 222, 133, 274, 207, 316, 346, 281, 171, 260, 214, 11, 295, 10, 245, 343, 74, 306, 235, 225, 211, 339, 20, 340, 351, 305, 309, 341, 314, 297))
			{
				AddWayNode(points, 1);
				ParseSelectCore(points);
				ParseSelectItemRest(points);
			}
			points.AddFrom(skipped);
		}
		finally { WayPointListCache.Put(skipped); }
	}


	/// <summary>
	/// Repetition of token 203 followed by a ParseSelectCore item. The zero-pass branch is tagged 0
	/// before the loop without any lookahead check.
	/// </summary>
	protected void ParseSelectItemRest(WayPointList points)
	{
		if (points.Count == 0)
			return;
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);
			AddWayNode(skipped, 0);
			do
			{
				if (CheckLAToken(points, 203))
				{
					AddWayNode(points, 1);
					// Token 203 is consumed before the item is parsed, so each repeated item must
					// be preceded by it.
					Expect(points, 203);
					ParseSelectCore(points);
					ListAddWithWayNode(skipped, points, 0);
				}
			} while (points.Count != 0);
			points.MoveFrom(skipped);
		}
		finally { WayPointListCache.Put(skipped); }
	}


	/// <summary>
	/// Optional token 195, with the skip branch kept on lookahead 204.
	/// </summary>
	protected void ParseOptionalPair(WayPointList points)
	{
		if (points.Count == 0)
			return;
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);
			if (CheckLAToken(skipped, 204))
			{
				AddWayNode(skipped, 0);
			}
			if (CheckLAToken(points, 195))
			{
				AddWayNode(points, 1);
				Expect(points, 195);
			}
			points.AddFrom(skipped);
		}
		finally { WayPointListCache.Put(skipped); }
	}


	/// <summary>
	/// Repetition whose passes each run ParseJoinKeyword2 and then ParseValueList; bypassing the
	/// whole list needs lookahead 205. The entry set is 203 plus the 25 tokens that
	/// ParseJoinKeyword2 accepts for its own skip branch. A pass therefore either consumes 203
	/// first or goes on to the value list directly.
	/// </summary>
	protected void ParseFromSourceList(WayPointList points)
	{
		if (points.Count == 0)
			return;
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);
			if (CheckLAToken(skipped, 205))
			{
				AddWayNode(skipped, 0);
			}
			do
			{
				if (CheckLAToken(points, 203, 282, 277, 285, 269, 283, 290, 84, 279, 272, 276, 275, 281, 289, 284, 271, 101, 287, 273, 280, 270, 291, 274, 278, 286, 288))
				{
					AddWayNode(points, 1);
					ParseJoinKeyword2(points);
					ParseValueList(points);
					ListAddWithWayNode(skipped, points, 0);
				}
			} while (points.Count != 0);
			points.MoveFrom(skipped);
		}
		finally { WayPointListCache.Put(skipped); }
	}


	/// <summary>
	/// Optional token 203. The skip branch needs one of the same 25 tokens that ParseFromSourceList
	/// lists, beside 203, as its entry set.
	/// </summary>
	protected void ParseJoinKeyword2(WayPointList points)
	{
		if (points.Count == 0)
			return;
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);
			if (CheckLAToken(skipped, 288, 282, 277, 285, 269, 283, 290, 84, 279, 272, 276, 275, 281, 289, 284, 271, 101, 287, 273, 280, 270, 291, 274, 278, 286))
			{
				AddWayNode(skipped, 0);
			}
			if (CheckLAToken(points, 203))
			{
				AddWayNode(points, 1);
				Expect(points, 203);
			}
			points.AddFrom(skipped);
		}
		finally { WayPointListCache.Put(skipped); }
	}


	/// <summary>
	/// Choice among four single tokens, 212, 209, 211 and 268, tagged 0 to 3 in that order.
	/// </summary>
	protected void ParseLogicalOperator(WayPointList points)
	{
		if (points.Count == 0)
			return;
		WayPointList start = WayPointListCache.Get();
		try
		{
			// start takes over the incoming positions so that every alternative can be restarted
			// from the same set.
			start.MoveFrom(points);
			// merged sits in its own try, so both scratch lists go back to the cache even if an
			// alternative throws.
			WayPointList merged = WayPointListCache.Get();
			try
			{
				// Restoring points from start before each test keeps the alternatives independent.
				// Without one of these copies, the leftover positions of one alternative would
				// feed the next.
				points.CopyFrom(start);
				if (CheckLAToken(points, 212))
				{
					AddWayNode(points, 0);
					Expect(points, 212);
					// Each accepted alternative adds its positions to merged. Positions with
					// different lookaheads can each pass a different alternative, and all of them
					// are kept.
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 209))
				{
					AddWayNode(points, 1);
					Expect(points, 209);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 211))
				{
					AddWayNode(points, 2);
					Expect(points, 211);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 268))
				{
					AddWayNode(points, 3);
					Expect(points, 268);
					merged.AddFrom(points);
				}
				// points ends up holding what merged collected from the alternatives that were
				// taken.
				points.MoveFrom(merged);
			}
			finally { WayPointListCache.Put(merged); }
		}
		finally { WayPointListCache.Put(start); }
	}


	/// <summary>
	/// Choice among eight single tokens, 29, 169, 128, 82, 263, 292, 293 and 155. Each is tagged by
	/// its place in that order, 0 to 7, so a position whose lookahead is 292 comes out tagged 5.
	/// </summary>
	protected void ParseComparisonOperator2(WayPointList points)
	{
		if (points.Count == 0)
			return;
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				points.CopyFrom(start);
				if (CheckLAToken(points, 29))
				{
					AddWayNode(points, 0);
					Expect(points, 29);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 169))
				{
					AddWayNode(points, 1);
					Expect(points, 169);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 128))
				{
					AddWayNode(points, 2);
					Expect(points, 128);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 82))
				{
					AddWayNode(points, 3);
					Expect(points, 82);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 263))
				{
					AddWayNode(points, 4);
					Expect(points, 263);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 292))
				{
					AddWayNode(points, 5);
					Expect(points, 292);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 293))
				{
					AddWayNode(points, 6);
					Expect(points, 293);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 155))
				{
					AddWayNode(points, 7);
					Expect(points, 155);
					merged.AddFrom(points);
				}
				points.MoveFrom(merged);
			}
			finally { WayPointListCache.Put(merged); }
		}
		finally { WayPointListCache.Put(start); }
	}


	/// <summary>
	/// Choice among the 33 consecutive tokens 294 to 326. The tag is always the token minus 294, so
	/// token 310 is tagged 16 and token 326 is tagged 32.
	/// </summary>
	protected void ParseReservedWord(WayPointList points)
	{
		if (points.Count == 0)
			return;
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				points.CopyFrom(start);
				if (CheckLAToken(points, 294))
				{
					AddWayNode(points, 0);
					Expect(points, 294);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 295))
				{
					AddWayNode(points, 1);
					Expect(points, 295);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 296))
				{
					AddWayNode(points, 2);
					Expect(points, 296);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 297))
				{
					AddWayNode(points, 3);
					Expect(points, 297);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 298))
				{
					AddWayNode(points, 4);
					Expect(points, 298);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 299))
				{
					AddWayNode(points, 5);
					Expect(points, 299);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 300))
				{
					AddWayNode(points, 6);
					Expect(points, 300);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 301))
				{
					AddWayNode(points, 7);
					Expect(points, 301);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 302))
				{
					AddWayNode(points, 8);
					Expect(points, 302);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 303))
				{
					AddWayNode(points, 9);
					Expect(points, 303);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 304))
				{
					AddWayNode(points, 10);
					Expect(points, 304);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 305))
				{
					AddWayNode(points, 11);
					Expect(points, 305);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 306))
				{
					AddWayNode(points, 12);
					Expect(points, 306);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 307))
				{
					AddWayNode(points, 13);
					Expect(points, 307);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 308))
				{
					AddWayNode(points, 14);
					Expect(points, 308);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 309))
				{
					AddWayNode(points, 15);
					Expect(points, 309);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 310))
				{
					AddWayNode(points, 16);
					Expect(points, 310);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 311))
				{
					AddWayNode(points, 17);
					Expect(points, 311);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 312))
				{
					AddWayNode(points, 18);
					Expect(points, 312);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 313))
				{
					AddWayNode(points, 19);
					Expect(points, 313);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 314))
				{
					AddWayNode(points, 20);
					Expect(points, 314);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 315))
				{
					AddWayNode(points, 21);
					Expect(points, 315);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 316))
				{
					AddWayNode(points, 22);
					Expect(points, 316);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 317))
				{
					AddWayNode(points, 23);
					Expect(points, 317);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 318))
				{
					AddWayNode(points, 24);
					Expect(points, 318);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 319))
				{
					AddWayNode(points, 25);
					Expect(points, 319);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 320))
				{
					AddWayNode(points, 26);
					Expect(points, 320);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 321))
				{
					AddWayNode(points, 27);
					Expect(points, 321);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 322))
				{
					AddWayNode(points, 28);
					Expect(points, 322);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 323))
				{
					AddWayNode(points, 29);
					Expect(points, 323);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 324))
				{
					AddWayNode(points, 30);
					Expect(points, 324);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 325))
				{
					AddWayNode(points, 31);
					Expect(points, 325);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, 326))
				{
					AddWayNode(points, 32);
					Expect(points, 326);
					merged.AddFrom(points);
				}
				// The result is the union of the alternatives matched across all incoming
				// positions.
				points.MoveFrom(merged);
			}
			finally { WayPointListCache.Put(merged); }
		}
		finally { WayPointListCache.Put(start); }
	}

}
