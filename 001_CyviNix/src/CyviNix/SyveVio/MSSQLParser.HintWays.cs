/*
 * Extends a set of parse way points through small grammar fragments. Each method takes a
 * WayPointList of current positions, tags the path it follows with a branch index through
 * AddWayNode, calls Expect for each required token, and leaves the reachable end positions in the
 * same list. Three shapes repeat. Opt methods keep a skip copy beside the taken path and merge the
 * two, Alt methods run every branch from a saved start and collect the results in a union list,
 * and Iter methods loop on a lead token while gathering each point where the repetition may stop.
 * Scratch lists are borrowed from Helpers.WayPointListCache and handed back in finally blocks.
 * Calls nest in a fixed way, such as Opt27 into Alt12 and Opt28, Alt14 into Alt15 to Alt19 and
 * Iter15, and Alt18 into Iter14.
 */
using CyviNix.SyveVio;
using System.Runtime.CompilerServices;

namespace CyviNix.SyveVio
{
/// <summary>
/// Implementation of Transact SQL (MSSQL) syntax parser.
/// </summary>
internal partial class MSSQLParser : BaseParser
{
	/// <summary>
	/// Optional part led by token 139. The skip path is a copy of ends tagged 0. The taken path is
	/// tagged 1 and needs token 139, then an expression, Alt12 and Opt28 in that order. Both paths
	/// are merged at the end, so the caller sees the positions where the part was left out and
	/// where it was read.
	/// </summary>
	protected void Opt27(WayPointList ends)
	{
		// An empty set has no position to extend, so the method returns before borrowing a cached
		// list; every method here starts with this guard.
		if (ends.Count == 0) return;
		WayPointList secondEnds = Helpers.WayPointListCache.Get();
		try
		{
		// The copy must be taken before the branch, because the calls below change ends in place
		// and the positions where the part is skipped would otherwise be lost.
		secondEnds.CopyFrom(ends);
		AddWayNode(secondEnds, 0);
		if (CheckLAToken(ends, new int[]{139}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 139);
			expressionWayCalc(ends);
			Alt12(ends);
			Opt28(ends);
		}
		// Puts the skip path back beside whatever the branch left. With one start point, ends can
		// hold both an end past the token 139 chain and an end tagged 0 that consumed nothing.
		ends.AddFrom(secondEnds);
		return;
		}
		finally
		{
			// Returned in finally, so the cache gets the list back even when a nested rule throws;
			// it must not be touched after this.
			Helpers.WayPointListCache.Put(secondEnds);
		}
	}
	/// <summary>
	/// Two-way choice whose branch 0 is empty. That branch is tagged and added to the union with no
	/// token check, while branch 1 needs token 29, so the result acts as an optional token 29
	/// recorded as alternatives.
	/// </summary>
	protected void Alt12(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList firstEnds = Helpers.WayPointListCache.Get();
		try
		{
		// firstEnds keeps the start positions and leaves ends to be refilled per branch, so each
		// branch begins from the same start and never sees what an earlier branch consumed.
		firstEnds.MoveFrom(ends);
		WayPointList unionEnds = Helpers.WayPointListCache.Get();
		try
		{
		ends.CopyFrom(firstEnds);
		AddWayNode(ends, 0);
		// Branch 0 consumes nothing, so the start positions themselves, tagged 0, become part of
		// the result.
		unionEnds.AddFrom(ends);
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{29}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 29);
			unionEnds.AddFrom(ends);
		}
		// The result is the union of every branch that was followed, not just the last one tried.
		ends.MoveFrom(unionEnds);
		return;
		} // try
		finally
		{
			// The inner list is released first by the nested finally, then firstEnds by the outer
			// one, so both lists are returned on any exit.
			Helpers.WayPointListCache.Put(unionEnds);
		}
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(firstEnds);
		}
	}
	/// <summary>
	/// Optional pair: token 196 followed by token 205 on the path tagged 1, with the
	/// untagged-by-token skip copy tagged 0 merged back afterwards.
	/// </summary>
	protected void Opt28(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList secondEnds = Helpers.WayPointListCache.Get();
		try
		{
		secondEnds.CopyFrom(ends);
		AddWayNode(secondEnds, 0);
		if (CheckLAToken(ends, new int[]{196}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 196);
			Expect(ends, 205);
		}
		ends.AddFrom(secondEnds);
		return;
		}
		finally
		{
			Helpers.WayPointListCache.Put(secondEnds);
		}
	}
	/// <summary>
	/// Optional table source. The skip copy is tagged 0 whatever follows, and the branch tagged 1
	/// is entered only when the lookahead is in the listed start set.
	/// </summary>
	protected void Opt29(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList secondEnds = Helpers.WayPointListCache.Get();
		try
		{
		secondEnds.CopyFrom(ends);
		AddWayNode(secondEnds, 0);
		// The set is tested on ends, not on the skip copy, so the skip path survives even when the
		// lookahead matches and is merged at the end.
		if (CheckLAToken(ends, new int[]{235, 326, 274, 244, 278, 15, 344, 22, 264, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 61, 260, 271, 140, 19, 280, 17, 346, 270, 203, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 177, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 289, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 110, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265}))
		{
			AddWayNode(ends, 1);
			tableSourceWayCalc(ends);
		}
		ends.AddFrom(secondEnds);
		return;
		}
		finally
		{
			Helpers.WayPointListCache.Put(secondEnds);
		}
	}
	/// <summary>
	/// Repeats token 189 followed by expressionAnd. indexEnds starts as the zero-round exit tagged
	/// 0, each finished round adds its end to it, and after the loop those exits replace ends. For
	/// input with two rounds, indexEnds ends up holding the exits after zero, one and two rounds.
	/// </summary>
	protected void Iter10(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList indexEnds = Helpers.WayPointListCache.Get();
		try
		{
		indexEnds.CopyFrom(ends);
		AddWayNode(indexEnds, 0);
		// The loop leaves only when ends is empty, so ending it depends on the lead-token check,
		// Expect or the expression rule leaving no live position; every stop point has already
		// been saved in indexEnds by then.
		do
		{
			if (CheckLAToken(ends, new int[]{189}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 189);
				expressionAndWayCalc(ends);
				// Saves the position after this round as a possible stop point, tagged 0, before
				// the next pass tries to extend it further.
				ListAddWithWayNode(indexEnds, ends, 0);
			}
		} while(ends.Count != 0);
		// Exits collected over all rounds become the result; ends itself is empty at this point.
		ends.MoveFrom(indexEnds);
		return;
		}
		finally
		{
			Helpers.WayPointListCache.Put(indexEnds);
		}
	}
	/// <summary>
	/// Optional token 30. Unlike Opt27, the skip copy is tagged 0 only when the lookahead belongs
	/// to the large set, so whether the skip path is tagged depends on the token that follows.
	/// </summary>
	protected void Opt30(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList secondEnds = Helpers.WayPointListCache.Get();
		try
		{
		secondEnds.CopyFrom(ends);
		// The check runs on the copy, so the later test for token 30 on ends is not affected by
		// it.
		if (CheckLAToken(secondEnds, new int[]{296, 235, 326, 257, 274, 277, 244, 325, 24, 320, 334, 278, 313, 318, 15, 129, 248, 243, 292, 140, 309, 205, 321, 323, 299, 275, 212, 231, 255, 191, 207, 153, 311, 170, 300, 137, 134, 6, 9, 172, 301, 260, 271, 298, 319, 280, 315, 17, 346, 270, 310, 249, 331, 12, 156, 124, 262, 7, 328, 305, 254, 333, 287, 294, 3, 14, 211, 5, 229, 290, 206, 18, 345, 1, 316, 335, 16, 209, 22, 343, 221, 223, 93, 337, 13, 213, 332, 20, 25, 327, 289, 11, 265, 308, 238, 322, 116, 281, 302, 224, 10, 330, 344, 329, 341, 225, 75, 266, 273, 291, 26, 2, 259, 214, 317, 306, 21, 19, 297, 253, 230, 30, 288, 210, 83, 276, 106, 35, 240, 314, 342, 279, 91, 222, 208, 293, 203, 324, 340, 256, 304, 234, 232, 268, 336, 23, 4, 338, 8, 303, 307, 339, 312, 295}))
		{
			AddWayNode(secondEnds, 0);
		}
		if (CheckLAToken(ends, new int[]{30}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 30);
		}
		// Merges the skip copy, tagged or not, with the path through token 30.
		ends.AddFrom(secondEnds);
		return;
		}
		finally
		{
			Helpers.WayPointListCache.Put(secondEnds);
		}
	}
	/// <summary>
	/// Same loop shape as Iter10, but each round is token 202 followed by an expression, and the
	/// zero-round exit is tagged 0 unconditionally.
	/// </summary>
	protected void Iter11(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList indexEnds = Helpers.WayPointListCache.Get();
		try
		{
		indexEnds.CopyFrom(ends);
		AddWayNode(indexEnds, 0);
		do
		{
			if (CheckLAToken(ends, new int[]{202}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 202);
				expressionWayCalc(ends);
				ListAddWithWayNode(indexEnds, ends, 0);
			}
		} while(ends.Count != 0);
		ends.MoveFrom(indexEnds);
		return;
		}
		finally
		{
			Helpers.WayPointListCache.Put(indexEnds);
		}
	}
	/// <summary>
	/// Optional part: token 196 followed by one of the two tokens chosen in Alt13, on the path
	/// tagged 1; the skip copy is tagged 0.
	/// </summary>
	protected void Opt31(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList secondEnds = Helpers.WayPointListCache.Get();
		try
		{
		secondEnds.CopyFrom(ends);
		AddWayNode(secondEnds, 0);
		if (CheckLAToken(ends, new int[]{196}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 196);
			Alt13(ends);
		}
		ends.AddFrom(secondEnds);
		return;
		}
		finally
		{
			Helpers.WayPointListCache.Put(secondEnds);
		}
	}
	/// <summary>
	/// Choice between token 206, tagged 0, and token 207, tagged 1. Unlike Alt12, both branches sit
	/// behind a lookahead check, so nothing is added to the union when neither token is next.
	/// </summary>
	protected void Alt13(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList firstEnds = Helpers.WayPointListCache.Get();
		try
		{
		firstEnds.MoveFrom(ends);
		WayPointList unionEnds = Helpers.WayPointListCache.Get();
		try
		{
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{206}))
		{
			AddWayNode(ends, 0);
			Expect(ends, 206);
			unionEnds.AddFrom(ends);
		}
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{207}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 207);
			unionEnds.AddFrom(ends);
		}
		ends.MoveFrom(unionEnds);
		return;
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(unionEnds);
		}
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(firstEnds);
		}
	}
	/// <summary>
	/// Optional list of select items, entered on the large start set. The first item is read
	/// directly and Iter12 reads the rest; the skip copy is tagged 0 regardless.
	/// </summary>
	protected void Opt32(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList secondEnds = Helpers.WayPointListCache.Get();
		try
		{
		secondEnds.CopyFrom(ends);
		AddWayNode(secondEnds, 0);
		if (CheckLAToken(ends, new int[]{296, 235, 326, 257, 7, 274, 30, 244, 255, 320, 313, 278, 15, 316, 344, 156, 292, 294, 309, 293, 22, 321, 323, 299, 339, 212, 243, 191, 205, 207, 222, 13, 3, 311, 170, 234, 137, 134, 6, 275, 300, 172, 301, 260, 271, 140, 19, 280, 315, 17, 346, 270, 310, 203, 331, 12, 124, 262, 334, 328, 245, 305, 254, 333, 287, 8, 232, 14, 129, 211, 5, 229, 290, 206, 18, 345, 1, 307, 16, 325, 343, 221, 223, 24, 337, 329, 231, 332, 20, 268, 327, 289, 11, 308, 213, 238, 322, 116, 281, 9, 302, 224, 10, 330, 25, 341, 225, 75, 266, 273, 291, 26, 2, 214, 317, 306, 21, 319, 297, 253, 230, 314, 288, 210, 83, 276, 318, 106, 259, 240, 340, 342, 93, 279, 298, 91, 303, 208, 248, 295, 23, 153, 324, 256, 304, 335, 277, 336, 4, 338, 35, 209, 265, 312, 249}))
		{
			AddWayNode(ends, 1);
			selectItemWayCalc(ends);
			Iter12(ends);
		}
		ends.AddFrom(secondEnds);
		return;
		}
		finally
		{
			Helpers.WayPointListCache.Put(secondEnds);
		}
	}
	/// <summary>
	/// Each further item is token 202 followed by a select item, and every round's end is kept as a
	/// possible stop point.
	/// </summary>
	protected void Iter12(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList indexEnds = Helpers.WayPointListCache.Get();
		try
		{
		indexEnds.CopyFrom(ends);
		AddWayNode(indexEnds, 0);
		do
		{
			if (CheckLAToken(ends, new int[]{202}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 202);
				selectItemWayCalc(ends);
				ListAddWithWayNode(indexEnds, ends, 0);
			}
		} while(ends.Count != 0);
		ends.MoveFrom(indexEnds);
		return;
		}
		finally
		{
			Helpers.WayPointListCache.Put(indexEnds);
		}
	}
	/// <summary>
	/// Repeats an identifier followed by token 289. The zero-round exit is tagged 0 only when the
	/// lookahead is in the same identifier start set the loop tests, and each finished round is
	/// added as another exit.
	/// </summary>
	protected void Iter13(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList secondEnds = Helpers.WayPointListCache.Get();
		try
		{
		secondEnds.CopyFrom(ends);
		if (CheckLAToken(secondEnds, new int[]{235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265}))
		{
			AddWayNode(secondEnds, 0);
		}
		do
		{
			if (CheckLAToken(ends, new int[]{235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265}))
			{
				AddWayNode(ends, 1);
				identifierWayCalc(ends);
				// Token 289 is required after every identifier, so a round that reads an
				// identifier without it contributes no exit.
				Expect(ends, 289);
				ListAddWithWayNode(secondEnds, ends, 0);
			}
		} while(ends.Count != 0);
		ends.MoveFrom(secondEnds);
		return;
		}
		finally
		{
			Helpers.WayPointListCache.Put(secondEnds);
		}
	}
	/// <summary>
	/// Sixteen alternatives tagged 0 to 15 in order, each restarted from firstEnds and merged into
	/// unionEnds, so every branch whose lookahead check is met contributes its ends.
	/// </summary>
	protected void Alt14(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList firstEnds = Helpers.WayPointListCache.Get();
		try
		{
		firstEnds.MoveFrom(ends);
		WayPointList unionEnds = Helpers.WayPointListCache.Get();
		try
		{
		ends.CopyFrom(firstEnds);
		// Token 208 also appears in the sets of branches 1 and 2, so with 208 next, three branches
		// can be tried; the closing tokens 79, 157 and 120 they each expect afterwards differ.
		if (CheckLAToken(ends, new int[]{192, 208}))
		{
			AddWayNode(ends, 0);
			Alt15(ends);
			// Alt15 picks between 208 and 192, the same two tokens tested above, before token 79
			// is required.
			Expect(ends, 79);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{209, 210, 208}))
		{
			AddWayNode(ends, 1);
			Alt16(ends);
			Expect(ends, 157);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{210, 208, 211}))
		{
			AddWayNode(ends, 2);
			Alt17(ends);
			Expect(ends, 120);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		// Branches 3, 4 and 5 are fixed pairs: 212 then 1, 213 then 192, 214 then 1.
		if (CheckLAToken(ends, new int[]{212}))
		{
			AddWayNode(ends, 3);
			Expect(ends, 212);
			Expect(ends, 1);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{213}))
		{
			AddWayNode(ends, 4);
			Expect(ends, 213);
			Expect(ends, 192);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{214}))
		{
			AddWayNode(ends, 5);
			Expect(ends, 214);
			Expect(ends, 1);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		// Token 215 then 52, followed by the choice in Alt18.
		if (CheckLAToken(ends, new int[]{215}))
		{
			AddWayNode(ends, 6);
			Expect(ends, 215);
			Expect(ends, 52);
			Alt18(ends);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{217}))
		{
			AddWayNode(ends, 7);
			Expect(ends, 217);
			Alt19(ends);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{220}))
		{
			AddWayNode(ends, 8);
			Expect(ends, 220);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		// Branches 9, 10 and 11 share the shape of one lead token (221, 222, 223) followed by
		// token 32.
		if (CheckLAToken(ends, new int[]{221}))
		{
			AddWayNode(ends, 9);
			Expect(ends, 221);
			Expect(ends, 32);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{222}))
		{
			AddWayNode(ends, 10);
			Expect(ends, 222);
			Expect(ends, 32);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{223}))
		{
			AddWayNode(ends, 11);
			Expect(ends, 223);
			Expect(ends, 32);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{224}))
		{
			AddWayNode(ends, 12);
			Expect(ends, 224);
			Expect(ends, 225);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{226}))
		{
			AddWayNode(ends, 13);
			Expect(ends, 226);
			Expect(ends, 1);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		// Token 169 then 32, then a string literal.
		if (CheckLAToken(ends, new int[]{169}))
		{
			AddWayNode(ends, 14);
			Expect(ends, 169);
			Expect(ends, 32);
			stringLiteralWayCalc(ends);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		// The longest branch: tokens 127, 227 and 203, a qualified name, the table hint list in
		// Iter15, and token 204 to close it.
		if (CheckLAToken(ends, new int[]{127}))
		{
			AddWayNode(ends, 15);
			Expect(ends, 127);
			Expect(ends, 227);
			Expect(ends, 203);
			qualifiedNameWayCalc(ends);
			Iter15(ends);
			Expect(ends, 204);
			unionEnds.AddFrom(ends);
		}
		
		ends.MoveFrom(unionEnds);
		return;
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(unionEnds);
		}
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(firstEnds);
		}
	}
	/// <summary>
	/// Choice of token 208, tagged 0, or 192, tagged 1, matching the two tokens Alt14 tests before
	/// calling it.
	/// </summary>
	protected void Alt15(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList firstEnds = Helpers.WayPointListCache.Get();
		try
		{
		firstEnds.MoveFrom(ends);
		WayPointList unionEnds = Helpers.WayPointListCache.Get();
		try
		{
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{208}))
		{
			AddWayNode(ends, 0);
			Expect(ends, 208);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{192}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 192);
			unionEnds.AddFrom(ends);
		}
		
		ends.MoveFrom(unionEnds);
		return;
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(unionEnds);
		}
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(firstEnds);
		}
	}
	/// <summary>
	/// Three single-token branches, 209, 208 and 210, tagged 0 to 2; the same set Alt14 tests
	/// before calling this.
	/// </summary>
	protected void Alt16(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList firstEnds = Helpers.WayPointListCache.Get();
		try
		{
		firstEnds.MoveFrom(ends);
		WayPointList unionEnds = Helpers.WayPointListCache.Get();
		try
		{
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{209}))
		{
			AddWayNode(ends, 0);
			Expect(ends, 209);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{208}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 208);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{210}))
		{
			AddWayNode(ends, 2);
			Expect(ends, 210);
			unionEnds.AddFrom(ends);
		}
		
		ends.MoveFrom(unionEnds);
		return;
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(unionEnds);
		}
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(firstEnds);
		}
	}
	/// <summary>
	/// Three single-token branches, 211, 210 and 208, tagged 0 to 2; the same set Alt14 tests
	/// before calling this.
	/// </summary>
	protected void Alt17(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList firstEnds = Helpers.WayPointListCache.Get();
		try
		{
		firstEnds.MoveFrom(ends);
		WayPointList unionEnds = Helpers.WayPointListCache.Get();
		try
		{
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{211}))
		{
			AddWayNode(ends, 0);
			Expect(ends, 211);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{210}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 210);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{208}))
		{
			AddWayNode(ends, 2);
			Expect(ends, 208);
			unionEnds.AddFrom(ends);
		}
		
		ends.MoveFrom(unionEnds);
		return;
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(unionEnds);
		}
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(firstEnds);
		}
	}
	/// <summary>
	/// Either token 216 alone, tagged 0, or a list tagged 1: token 203, one
	/// queryHintOptimizeVariable, further items through Iter14, and token 204.
	/// </summary>
	protected void Alt18(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList firstEnds = Helpers.WayPointListCache.Get();
		try
		{
		firstEnds.MoveFrom(ends);
		WayPointList unionEnds = Helpers.WayPointListCache.Get();
		try
		{
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{216}))
		{
			AddWayNode(ends, 0);
			Expect(ends, 216);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{203}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 203);
			queryHintOptimizeVariableWayCalc(ends);
			Iter14(ends);
			Expect(ends, 204);
			unionEnds.AddFrom(ends);
		}
		
		ends.MoveFrom(unionEnds);
		return;
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(unionEnds);
		}
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(firstEnds);
		}
	}
	/// <summary>
	/// Loop of token 202 plus queryHintOptimizeVariable. The zero-round exit is tagged 0 only when
	/// the next token is 204, which Alt18 expects right after this list.
	/// </summary>
	protected void Iter14(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList indexEnds = Helpers.WayPointListCache.Get();
		try
		{
		indexEnds.CopyFrom(ends);
		if (CheckLAToken(indexEnds, new int[]{204}))
		{
			AddWayNode(indexEnds, 0);
		}
		do
		{
			if (CheckLAToken(ends, new int[]{202}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 202);
				queryHintOptimizeVariableWayCalc(ends);
				ListAddWithWayNode(indexEnds, ends, 0);
			}
		} while(ends.Count != 0);
		ends.MoveFrom(indexEnds);
		return;
		}
		finally
		{
			Helpers.WayPointListCache.Put(indexEnds);
		}
	}
	/// <summary>
	/// Choice of token 218, tagged 0, or token 219, tagged 1.
	/// </summary>
	protected void Alt19(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList firstEnds = Helpers.WayPointListCache.Get();
		try
		{
		firstEnds.MoveFrom(ends);
		WayPointList unionEnds = Helpers.WayPointListCache.Get();
		try
		{
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{218}))
		{
			AddWayNode(ends, 0);
			Expect(ends, 218);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{219}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 219);
			unionEnds.AddFrom(ends);
		}
		
		ends.MoveFrom(unionEnds);
		return;
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(unionEnds);
		}
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(firstEnds);
		}
	}
	/// <summary>
	/// Loop over table hints. The zero-round exit is tagged only when 204 is next, the token Alt14
	/// expects after this list. The loop set is the set Opt33 tests plus 202, so a round can open
	/// with the optional 202 or directly with a hint token.
	/// </summary>
	protected void Iter15(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList indexEnds = Helpers.WayPointListCache.Get();
		try
		{
		indexEnds.CopyFrom(ends);
		if (CheckLAToken(indexEnds, new int[]{204}))
		{
			AddWayNode(indexEnds, 0);
		}
		do
		{
			if (CheckLAToken(ends, new int[]{285, 281, 272, 202, 286, 274, 275, 266, 276, 267, 279, 280, 270, 283, 277, 278, 284, 269, 271, 282, 102, 268, 85, 273}))
			{
				AddWayNode(ends, 1);
				// Opt33 reads an optional 202 before each hint, then tableHintWayCalc reads the
				// hint itself.
				Opt33(ends);
				tableHintWayCalc(ends);
				ListAddWithWayNode(indexEnds, ends, 0);
			}
		} while(ends.Count != 0);
		ends.MoveFrom(indexEnds);
		return;
		}
		finally
		{
			Helpers.WayPointListCache.Put(indexEnds);
		}
	}
	/// <summary>
	/// Optional token 202, tagged 1. The skip copy is tagged 0 only when the lookahead is in its
	/// set, and that set holds exactly the 23 tokens that open the branches of Alt22.
	/// </summary>
	protected void Opt33(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList secondEnds = Helpers.WayPointListCache.Get();
		try
		{
		secondEnds.CopyFrom(ends);
		if (CheckLAToken(secondEnds, new int[]{285, 281, 272, 286, 275, 274, 276, 267, 279, 280, 270, 283, 277, 278, 284, 269, 271, 282, 102, 268, 85, 273, 266}))
		{
			AddWayNode(secondEnds, 0);
		}
		if (CheckLAToken(ends, new int[]{202}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 202);
		}
		ends.AddFrom(secondEnds);
		return;
		}
		finally
		{
			Helpers.WayPointListCache.Put(secondEnds);
		}
	}
	/// <summary>
	/// Choice of token 216 alone, tagged 0, or token 228 followed by a constant, tagged 1.
	/// </summary>
	protected void Alt20(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList firstEnds = Helpers.WayPointListCache.Get();
		try
		{
		firstEnds.MoveFrom(ends);
		WayPointList unionEnds = Helpers.WayPointListCache.Get();
		try
		{
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{216}))
		{
			AddWayNode(ends, 0);
			Expect(ends, 216);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{228}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 228);
			constantWayCalc(ends);
			unionEnds.AddFrom(ends);
		}
		
		ends.MoveFrom(unionEnds);
		return;
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(unionEnds);
		}
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(firstEnds);
		}
	}
	/// <summary>
	/// Choice of token 9, tagged 0, or token 8, tagged 1.
	/// </summary>
	protected void Alt21(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList firstEnds = Helpers.WayPointListCache.Get();
		try
		{
		firstEnds.MoveFrom(ends);
		WayPointList unionEnds = Helpers.WayPointListCache.Get();
		try
		{
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{9}))
		{
			AddWayNode(ends, 0);
			Expect(ends, 9);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{8}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 8);
			unionEnds.AddFrom(ends);
		}
		
		ends.MoveFrom(unionEnds);
		return;
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(unionEnds);
		}
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(firstEnds);
		}
	}
	/// <summary>
	/// Twenty-three alternatives tagged 0 to 22, each led by one token. Only branch 0 (token 102)
	/// reads more, through Alt23. The rest are single tokens: 266 and 267 take tags 1 and 2, 85
	/// takes tag 3, and 268 to 286 take tags 4 to 22. For example, token 275 gives tag 275 minus
	/// 264, which is 11.
	/// </summary>
	protected void Alt22(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList firstEnds = Helpers.WayPointListCache.Get();
		try
		{
		firstEnds.MoveFrom(ends);
		WayPointList unionEnds = Helpers.WayPointListCache.Get();
		try
		{
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{102}))
		{
			AddWayNode(ends, 0);
			Expect(ends, 102);
			// After 102 comes either a parenthesised part or token 228 with an identifier, chosen
			// in Alt23.
			Alt23(ends);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{266}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 266);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{267}))
		{
			AddWayNode(ends, 2);
			Expect(ends, 267);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{85}))
		{
			AddWayNode(ends, 3);
			Expect(ends, 85);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{268}))
		{
			AddWayNode(ends, 4);
			Expect(ends, 268);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{269}))
		{
			AddWayNode(ends, 5);
			Expect(ends, 269);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{270}))
		{
			AddWayNode(ends, 6);
			Expect(ends, 270);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{271}))
		{
			AddWayNode(ends, 7);
			Expect(ends, 271);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{272}))
		{
			AddWayNode(ends, 8);
			Expect(ends, 272);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{273}))
		{
			AddWayNode(ends, 9);
			Expect(ends, 273);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{274}))
		{
			AddWayNode(ends, 10);
			Expect(ends, 274);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{275}))
		{
			AddWayNode(ends, 11);
			Expect(ends, 275);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{276}))
		{
			AddWayNode(ends, 12);
			Expect(ends, 276);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{277}))
		{
			AddWayNode(ends, 13);
			Expect(ends, 277);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{278}))
		{
			AddWayNode(ends, 14);
			Expect(ends, 278);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{279}))
		{
			AddWayNode(ends, 15);
			Expect(ends, 279);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{280}))
		{
			AddWayNode(ends, 16);
			Expect(ends, 280);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{281}))
		{
			AddWayNode(ends, 17);
			Expect(ends, 281);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{282}))
		{
			AddWayNode(ends, 18);
			Expect(ends, 282);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{283}))
		{
			AddWayNode(ends, 19);
			Expect(ends, 283);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{284}))
		{
			AddWayNode(ends, 20);
			Expect(ends, 284);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{285}))
		{
			AddWayNode(ends, 21);
			Expect(ends, 285);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{286}))
		{
			AddWayNode(ends, 22);
			Expect(ends, 286);
			unionEnds.AddFrom(ends);
		}
		
		ends.MoveFrom(unionEnds);
		return;
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(unionEnds);
		}
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(firstEnds);
		}
	}
	/// <summary>
	/// Choice of a group tagged 0 or a pair tagged 1. The group is token 203, the choice in Alt24,
	/// the optional part in Opt34, and token 204. The pair is token 228 followed by an identifier.
	/// </summary>
	protected void Alt23(WayPointList ends)
	{
		if (ends.Count == 0) return;
		WayPointList firstEnds = Helpers.WayPointListCache.Get();
		try
		{
		firstEnds.MoveFrom(ends);
		WayPointList unionEnds = Helpers.WayPointListCache.Get();
		try
		{
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{203}))
		{
			AddWayNode(ends, 0);
			Expect(ends, 203);
			Alt24(ends);
			Opt34(ends);
			Expect(ends, 204);
			unionEnds.AddFrom(ends);
		}
		
		ends.CopyFrom(firstEnds);
		if (CheckLAToken(ends, new int[]{228}))
		{
			AddWayNode(ends, 1);
			Expect(ends, 228);
			identifierWayCalc(ends);
			unionEnds.AddFrom(ends);
		}
		
		ends.MoveFrom(unionEnds);
		return;
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(unionEnds);
		}
		} // try
		finally
		{
			Helpers.WayPointListCache.Put(firstEnds);
		}
	}
}
}
