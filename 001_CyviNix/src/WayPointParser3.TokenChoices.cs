/*
 * Parses several grammar rules as one partial class of WayPointParser3, passing a single
 * WayPointList through every call. Each call reads that list and leaves it updated for the next
 * call. ParseWayPointAlternatives tries 84 single-token alternatives against the same starting
 * state and merges the states of all branches that match. It borrows two scratch lists from
 * WayPointListCache and always returns them. The Parse* methods below it are fixed sequences: each
 * calls Expect for required tokens and delegates to sub-rule methods in a set order, so the order
 * of calls is the grammar order.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser3 : BaseParser
{

	/// <summary>
	/// Branches the incoming way points over 84 alternatives, one per token number, and replaces
	/// wayPoints with the merged result of every alternative that matched. This is not first-match:
	/// each block runs on its own, so several branches can add to the result.
	/// </summary>
	protected void ParseWayPointAlternatives(WayPointList wayPoints)
	{
		// With no incoming entries there is nothing to branch from, so the method returns before
		// borrowing any list from the cache.
		if (wayPoints.Count==0)
			return;
		// Holds the entry state that every alternative restarts from. It comes from the shared
		// cache, so the outer finally must return it on every path.
		WayPointList saved = WayPointListCache.Get();
		try
		{
			// Takes the incoming entries into saved, so the original state stays available while
			// wayPoints is rewritten by each branch.
			saved.MoveFrom(wayPoints);
			// Collects the output of every alternative that matches. It is kept apart from
			// wayPoints because wayPoints is reset before each block.
			WayPointList result = WayPointListCache.Get();
			try
			{
				// Resets wayPoints to the saved entry state. Without this step, an alternative
				// would continue from whatever the previous block left behind rather than from the
				// original input.
				wayPoints.CopyFrom(saved);
				// Every block tests one lookahead token, passed as a one-element array. A block
				// whose token is absent adds nothing, and the next block again starts from saved.
				if (CheckLAToken(wayPoints, new int[] { 232 }))
				{
					// The second argument is the block's position in this method. It is 0 here and
					// rises by one per block, up to 83. Inserting, removing or reordering blocks
					// shifts the number that every later token receives.
					AddWayNode(wayPoints,0);
					// The token is consumed only after the way node has been recorded for this
					// branch. This order is the same in every block.
					Expect(wayPoints, 232);
					// Appends this branch's resulting state to result. For example, if the blocks
					// for 232 and 265 both match, result ends up holding the output of both
					// branches.
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 236 }))
				{
					AddWayNode(wayPoints,1);
					Expect(wayPoints, 236);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 265 }))
				{
					AddWayNode(wayPoints,2);
					Expect(wayPoints, 265);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 210 }))
				{
					AddWayNode(wayPoints,3);
					Expect(wayPoints, 210);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 207 }))
				{
					AddWayNode(wayPoints,4);
					Expect(wayPoints, 207);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 241 }))
				{
					AddWayNode(wayPoints,5);
					Expect(wayPoints, 241);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 190 }))
				{
					AddWayNode(wayPoints,6);
					Expect(wayPoints, 190);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 225 }))
				{
					AddWayNode(wayPoints,7);
					Expect(wayPoints, 225);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 233 }))
				{
					AddWayNode(wayPoints,8);
					Expect(wayPoints, 233);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 213 }))
				{
					AddWayNode(wayPoints,9);
					Expect(wayPoints, 213);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 269 }))
				{
					AddWayNode(wayPoints,10);
					Expect(wayPoints, 269);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 214 }))
				{
					AddWayNode(wayPoints,11);
					Expect(wayPoints, 214);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 209 }))
				{
					AddWayNode(wayPoints,12);
					Expect(wayPoints, 209);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 223 }))
				{
					AddWayNode(wayPoints,13);
					Expect(wayPoints, 223);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 224 }))
				{
					AddWayNode(wayPoints,14);
					Expect(wayPoints, 224);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 212 }))
				{
					AddWayNode(wayPoints,15);
					Expect(wayPoints, 212);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 215 }))
				{
					AddWayNode(wayPoints,16);
					Expect(wayPoints, 215);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 211 }))
				{
					AddWayNode(wayPoints,17);
					Expect(wayPoints, 211);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 272 }))
				{
					AddWayNode(wayPoints,18);
					Expect(wayPoints, 272);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 274 }))
				{
					AddWayNode(wayPoints,19);
					Expect(wayPoints, 274);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 234 }))
				{
					AddWayNode(wayPoints,20);
					Expect(wayPoints, 234);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 34 }))
				{
					AddWayNode(wayPoints,21);
					Expect(wayPoints, 34);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 231 }))
				{
					AddWayNode(wayPoints,22);
					Expect(wayPoints, 231);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 275 }))
				{
					AddWayNode(wayPoints,23);
					Expect(wayPoints, 275);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 277 }))
				{
					AddWayNode(wayPoints,24);
					Expect(wayPoints, 277);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 278 }))
				{
					AddWayNode(wayPoints,25);
					Expect(wayPoints, 278);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 268 }))
				{
					AddWayNode(wayPoints,26);
					Expect(wayPoints, 268);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 279 }))
				{
					AddWayNode(wayPoints,27);
					Expect(wayPoints, 279);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 222 }))
				{
					AddWayNode(wayPoints,28);
					Expect(wayPoints, 222);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 208 }))
				{
					AddWayNode(wayPoints,29);
					Expect(wayPoints, 208);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 280 }))
				{
					AddWayNode(wayPoints,30);
					Expect(wayPoints, 280);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 281 }))
				{
					AddWayNode(wayPoints,31);
					Expect(wayPoints, 281);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 283 }))
				{
					AddWayNode(wayPoints,32);
					Expect(wayPoints, 283);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 284 }))
				{
					AddWayNode(wayPoints,33);
					Expect(wayPoints, 284);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 206 }))
				{
					AddWayNode(wayPoints,34);
					Expect(wayPoints, 206);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 285 }))
				{
					AddWayNode(wayPoints,35);
					Expect(wayPoints, 285);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 226 }))
				{
					AddWayNode(wayPoints,36);
					Expect(wayPoints, 226);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 286 }))
				{
					AddWayNode(wayPoints,37);
					Expect(wayPoints, 286);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 239 }))
				{
					AddWayNode(wayPoints,38);
					Expect(wayPoints, 239);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				// From here on, the blocks for 13 through 25 use consecutive token numbers and
				// consecutive positions, 39 through 51. The token numbers across the whole method
				// are not in sorted order, so a new block's position depends on where it is
				// inserted, not on its token number.
				if (CheckLAToken(wayPoints, new int[] { 13 }))
				{
					AddWayNode(wayPoints,39);
					Expect(wayPoints, 13);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 14 }))
				{
					AddWayNode(wayPoints,40);
					Expect(wayPoints, 14);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 15 }))
				{
					AddWayNode(wayPoints,41);
					Expect(wayPoints, 15);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 16 }))
				{
					AddWayNode(wayPoints,42);
					Expect(wayPoints, 16);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 17 }))
				{
					AddWayNode(wayPoints,43);
					Expect(wayPoints, 17);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 18 }))
				{
					AddWayNode(wayPoints,44);
					Expect(wayPoints, 18);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 19 }))
				{
					AddWayNode(wayPoints,45);
					Expect(wayPoints, 19);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 20 }))
				{
					AddWayNode(wayPoints,46);
					Expect(wayPoints, 20);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 21 }))
				{
					AddWayNode(wayPoints,47);
					Expect(wayPoints, 21);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 22 }))
				{
					AddWayNode(wayPoints,48);
					Expect(wayPoints, 22);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 23 }))
				{
					AddWayNode(wayPoints,49);
					Expect(wayPoints, 23);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 24 }))
				{
					AddWayNode(wayPoints,50);
					Expect(wayPoints, 24);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 25 }))
				{
					AddWayNode(wayPoints,51);
					Expect(wayPoints, 25);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 244 }))
				{
					AddWayNode(wayPoints,52);
					Expect(wayPoints, 244);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 245 }))
				{
					AddWayNode(wayPoints,53);
					Expect(wayPoints, 245);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				// Tokens 327 through 351 are interleaved with other tokens such as 262, 139, 230,
				// 235 and 237. Any edit here must keep the blocks in this order, or the positions
				// passed to AddWayNode will change.
				if (CheckLAToken(wayPoints, new int[] { 327 }))
				{
					AddWayNode(wayPoints,54);
					Expect(wayPoints, 327);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 328 }))
				{
					AddWayNode(wayPoints,55);
					Expect(wayPoints, 328);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 329 }))
				{
					AddWayNode(wayPoints,56);
					Expect(wayPoints, 329);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 330 }))
				{
					AddWayNode(wayPoints,57);
					Expect(wayPoints, 330);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 331 }))
				{
					AddWayNode(wayPoints,58);
					Expect(wayPoints, 331);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 332 }))
				{
					AddWayNode(wayPoints,59);
					Expect(wayPoints, 332);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 333 }))
				{
					AddWayNode(wayPoints,60);
					Expect(wayPoints, 333);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 334 }))
				{
					AddWayNode(wayPoints,61);
					Expect(wayPoints, 334);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 335 }))
				{
					AddWayNode(wayPoints,62);
					Expect(wayPoints, 335);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 336 }))
				{
					AddWayNode(wayPoints,63);
					Expect(wayPoints, 336);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 337 }))
				{
					AddWayNode(wayPoints,64);
					Expect(wayPoints, 337);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 262 }))
				{
					AddWayNode(wayPoints,65);
					Expect(wayPoints, 262);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 338 }))
				{
					AddWayNode(wayPoints,66);
					Expect(wayPoints, 338);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 339 }))
				{
					AddWayNode(wayPoints,67);
					Expect(wayPoints, 339);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 139 }))
				{
					AddWayNode(wayPoints,68);
					Expect(wayPoints, 139);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 340 }))
				{
					AddWayNode(wayPoints,69);
					Expect(wayPoints, 340);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 341 }))
				{
					AddWayNode(wayPoints,70);
					Expect(wayPoints, 341);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 342 }))
				{
					AddWayNode(wayPoints,71);
					Expect(wayPoints, 342);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 343 }))
				{
					AddWayNode(wayPoints,72);
					Expect(wayPoints, 343);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 230 }))
				{
					AddWayNode(wayPoints,73);
					Expect(wayPoints, 230);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 344 }))
				{
					AddWayNode(wayPoints,74);
					Expect(wayPoints, 344);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 345 }))
				{
					AddWayNode(wayPoints,75);
					Expect(wayPoints, 345);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 346 }))
				{
					AddWayNode(wayPoints,76);
					Expect(wayPoints, 346);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 235 }))
				{
					AddWayNode(wayPoints,77);
					Expect(wayPoints, 235);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 347 }))
				{
					AddWayNode(wayPoints,78);
					Expect(wayPoints, 347);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 348 }))
				{
					AddWayNode(wayPoints,79);
					Expect(wayPoints, 348);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 349 }))
				{
					AddWayNode(wayPoints,80);
					Expect(wayPoints, 349);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 350 }))
				{
					AddWayNode(wayPoints,81);
					Expect(wayPoints, 350);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 237 }))
				{
					AddWayNode(wayPoints,82);
					Expect(wayPoints, 237);
					result.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				// This is the last alternative, at position 83, which makes 84 alternatives in
				// total, numbered 0 through 83.
				if (CheckLAToken(wayPoints, new int[] { 351 }))
				{
					AddWayNode(wayPoints,83);
					Expect(wayPoints, 351);
					result.AddFrom(wayPoints);
				}
				// Hands the merged branches back to the caller through wayPoints. If no block
				// matched, result was never added to, so wayPoints receives an empty result. This
				// move must come before result is returned to the cache in the finally below.
				wayPoints.MoveFrom(result);
			}
			finally
			{
				// Returns result to the cache even if an Expect call or a branch throws. In that
				// case, wayPoints is not restored from saved; it keeps whatever state the branch
				// in progress had left.
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			// Returns saved last, after the inner finally has released result, so both borrowed
			// lists go back to the cache on every exit path.
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Parses the elements first, then an optional clause and a repeated clause, all on the same
	/// wayPoints list. Each step starts from the state the step before it left.
	/// </summary>
	public void ParseWayPointStatement(WayPointList wayPoints)
	{
		ParseWayPointElements(wayPoints);
		ParseOptional201Clause(wayPoints);
		ParseRepeated202Clause(wayPoints);
	}

	/// <summary>
	/// Runs eight sub-rules in a fixed order: a leading choice, the target, five optional parts and
	/// a repeated part. Token numbers 191, 100 and 51 appear in the names of three optional calls
	/// here. They are also the first tokens that ParseWayPointSuffix2, ParseWayPointModifiers and
	/// ParseWayPointSeparator expect.
	/// </summary>
	public void ParseWayPointElements(WayPointList wayPoints)
	{
		ParseOption204Or195Clause(wayPoints);
		ParseWayPointTarget(wayPoints);
		ParseOptional191Clause(wayPoints);
		ParseOptional100Clause(wayPoints);
		ParseOptional51Clause(wayPoints);
		ParseOptional185Clause(wayPoints);
		ParseOptional201ClauseAlt(wayPoints);
		ParseRepeated202ClauseAlt(wayPoints);
	}

	/// <summary>
	/// Requires token 195 before the bracketed query, then allows repetitions that the helper
	/// called next parses. If Expect does not find 195, the rest of the sequence runs on whatever
	/// state Expect leaves.
	/// </summary>
	public void ParseWayPointTerminator(WayPointList wayPoints)
	{
		Expect(wayPoints, 195);
		ParseBracketedQuery(wayPoints);
		ParseRepeated203WithHkq(wayPoints);
	}

	/// <summary>
	/// The target is a table source list followed by a repeated token choice, applied in that order
	/// to the same list.
	/// </summary>
	public void ParseWayPointTarget(WayPointList wayPoints)
	{
		ParseTableSourceList(wayPoints);
		ParseRepeatedTokenChoice(wayPoints);
	}

	/// <summary>
	/// Requires the two tokens 191 and 68 in that order before the compound statement. The repeated
	/// trailing part is parsed only after the statement.
	/// </summary>
	public void ParseWayPointSuffix2(WayPointList wayPoints)
	{
		Expect(wayPoints, 191);
		Expect(wayPoints, 68);
		ParseCompoundStatement(wayPoints);
		ParseRepeated203WithHks(wayPoints);
	}

	/// <summary>
	/// Token 100 opens the rule, followed by a row constructor. Tokens 204 and 205 then enclose the
	/// select core.
	/// </summary>
	public void ParseWayPointModifiers(WayPointList wayPoints)
	{
		Expect(wayPoints, 100);
		ParseRowConstructor(wayPoints);
		// The 204/205 pair must surround ParseSelectCore. Moving either Expect call changes which
		// tokens the select core is given.
		Expect(wayPoints, 204);
		ParseSelectCore(wayPoints);
		Expect(wayPoints, 205);
		// The repeated block and the optional clause after it are parsed only after the closing
		// 205 has been consumed.
		ParseRepeated203Block205(wayPoints);
		ParseOptional68Clause(wayPoints);
	}

	/// <summary>
	/// Requires token 51 and then an optional group. Token 230 appears in the group helper's name
	/// and is also one of the alternatives in ParseWayPointAlternatives, at position 73.
	/// </summary>
	public void ParseWayPointSeparator(WayPointList wayPoints)
	{
		Expect(wayPoints, 51);
		ParseOptional230Group(wayPoints);
	}
}
