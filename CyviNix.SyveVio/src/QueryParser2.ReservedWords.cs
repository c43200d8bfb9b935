/*
 * Runs a group of grammar choices over a WayPointList, which is both the input and the output of
 * each method. Every method follows the same steps. It sets the incoming contents aside. For each
 * alternative it restores them, asks CheckLAToken whether that alternative applies, and if so
 * calls AddWayNode with the branch index. It then consumes input with Expect or a sub-rule and
 * appends the outcome to a result list. The merged result replaces the caller's contents. Scratch
 * lists are borrowed from WayPointListCache and handed back in nested finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryParser2 : BaseParser
{
	/// <summary>
	/// Two alternatives. Branch 0 applies when CheckLAToken accepts one of the long value list, and
	/// defers to ParseOperand. Branch 1 applies on 111 and defers to ParseBracedPair. The value 111
	/// does not occur in the branch 0 list. Each branch starts from the same saved state, and
	/// whatever the passing branches leave is merged into the caller's list. If neither passes,
	/// nothing is added to resultPoints.
	/// </summary>
	protected void ParseLeadingOperand(WayPointList waypoints)
	{
		// An empty list has nothing to extend, so the method returns at once, borrows no pooled
		// lists and leaves the argument as it is.
		if (waypoints.Count == 0)
			return;
		// Pooled scratch list for the incoming state; the outer finally returns it with Put even
		// when a branch throws.
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			// Moves the caller's contents aside. This lets waypoints serve as the working list for
			// each branch while savedPoints keeps the untouched starting state.
			savedPoints.MoveFrom(waypoints);
			// Second pooled list, which collects the output of every branch. It is borrowed inside
			// the outer try, so savedPoints is still returned if this Get or anything later fails.
			WayPointList resultPoints = WayPointListCache.Get();
			try
			{
				// Restores the starting state before the check. Every branch repeats this, so what
				// one branch consumes never carries into the next.
				waypoints.CopyFrom(savedPoints);
				// The whole value set for the operand branch is passed in one array, which is
				// created anew on each call.
				if (CheckLAToken(waypoints, new int[]
				{
					190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 
					176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 
					10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 
					94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 
					122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 
					193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 
					137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 
					136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 
					164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 
					178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 
					194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 
					237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 
					139, 18, 19, 179, 12, 232, 231, 225, 230, 258
				}))
				{
					// AddWayNode gets the branch's position among the alternatives: 0 here and 1
					// for the braced branch below.
					AddWayNode(waypoints, 0);
					ParseOperand(waypoints);
					// AddFrom appends rather than replaces, so when several branches pass, their
					// results sit side by side.
					resultPoints.AddFrom(waypoints);
				}
				// Resets waypoints again, because ParseOperand above may have changed it.
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 111}))
				{
					AddWayNode(waypoints, 1);
					ParseBracedPair(waypoints);
					resultPoints.AddFrom(waypoints);
				}
				// Hands the merged result back through the caller's list. This runs before the
				// inner finally, which returns resultPoints to the cache.
				waypoints.MoveFrom(resultPoints);
			}
			finally
			{
				// Returned first, since it was borrowed last.
				WayPointListCache.Put(resultPoints);
			}
		}
		finally
		{
			// Returned last, on every exit path, including exceptions raised by the branches.
			WayPointListCache.Put(savedPoints);
		}
	}

	/// <summary>
	/// Four single-value alternatives, 136 to 139, each checked with CheckLAToken and then consumed
	/// with Expect. Branch indices 0 to 3 follow the value order. Example: if only 138 passes,
	/// branches 0, 1 and 3 add nothing. resultPoints then holds just what Expect(waypoints, 138)
	/// left after AddWayNode was called with index 2.
	/// </summary>
	protected void ParseCompareOperator(WayPointList waypoints)
	{
		// Same early exit as the other methods: an empty list is left untouched and no pooled
		// lists are taken.
		if (waypoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			// Keeps the incoming state; each of the four checks below restores from it.
			savedPoints.MoveFrom(waypoints);
			WayPointList resultPoints = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 136}))
				{
					AddWayNode(waypoints, 0);
					// Expect names the same value that CheckLAToken just tested. Every
					// single-value branch in these methods keeps that pairing.
					Expect(waypoints, 136);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 137}))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 137);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 138}))
				{
					AddWayNode(waypoints, 2);
					Expect(waypoints, 138);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 139}))
				{
					AddWayNode(waypoints, 3);
					Expect(waypoints, 139);
					resultPoints.AddFrom(waypoints);
				}
				// Replaces the caller's contents with the combined output of all passing branches.
				waypoints.MoveFrom(resultPoints);
			}
			finally
			{
				WayPointListCache.Put(resultPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}

	/// <summary>
	/// Thirteen alternatives. Branch 0 covers the eight values 154 to 161 and defers to
	/// ParseOperandList2. Branch 1 covers 152 and 153 and defers to ParseRelation. Branches 2 to 12
	/// each consume one value from 141 to 151. The pair 152 and 153 is the one ParseSignOperator
	/// splits.
	/// </summary>
	protected void ParseKeywordOperand(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			savedPoints.MoveFrom(waypoints);
			WayPointList resultPoints = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(savedPoints);
				// The eight values 154 through 161, listed out of numeric order.
				if (CheckLAToken(waypoints, new int[] {
					159, 155, 154, 156, 158, 161, 157, 160
				}))
				{
					AddWayNode(waypoints, 0);
					// Unlike the single-value branches below, no Expect call comes before the
					// sub-rule here.
					ParseOperandList2(waypoints);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				// The two values that ParseSignOperator handles separately are sent together to
				// ParseRelation here.
				if (CheckLAToken(waypoints, new int[] { 153, 152}))
				{
					AddWayNode(waypoints, 1);
					ParseRelation(waypoints);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				// From here on, each branch checks one value from 141 to 151, and the branch index
				// is the value minus 139: 141 gives 2 and 151 gives 12.
				if (CheckLAToken(waypoints, new int[] { 141}))
				{
					AddWayNode(waypoints, 2);
					Expect(waypoints, 141);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 142}))
				{
					AddWayNode(waypoints, 3);
					Expect(waypoints, 142);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 143}))
				{
					AddWayNode(waypoints, 4);
					Expect(waypoints, 143);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 144}))
				{
					AddWayNode(waypoints, 5);
					Expect(waypoints, 144);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 145}))
				{
					AddWayNode(waypoints, 6);
					Expect(waypoints, 145);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 146}))
				{
					AddWayNode(waypoints, 7);
					Expect(waypoints, 146);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 147}))
				{
					AddWayNode(waypoints, 8);
					Expect(waypoints, 147);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 148}))
				{
					AddWayNode(waypoints, 9);
					Expect(waypoints, 148);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 149}))
				{
					AddWayNode(waypoints, 10);
					Expect(waypoints, 149);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 150}))
				{
					AddWayNode(waypoints, 11);
					Expect(waypoints, 150);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 151}))
				{
					AddWayNode(waypoints, 12);
					Expect(waypoints, 151);
					resultPoints.AddFrom(waypoints);
				}
				// Publishes the merged result of whichever of the thirteen branches passed.
				waypoints.MoveFrom(resultPoints);
			}
			finally
			{
				WayPointListCache.Put(resultPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}

	/// <summary>
	/// Four alternatives. The values 157 to 161 go to ParseColumnReference as branch 0, and 154,
	/// 155 and 156 are each consumed with Expect as branches 1 to 3. Branch 0's five values are the
	/// ones ParseEqualityOperator splits one by one. Together with 154 to 156, they make up the
	/// eight values of branch 0 in ParseKeywordOperand.
	/// </summary>
	protected void ParseRelationalOperator4(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			savedPoints.MoveFrom(waypoints);
			WayPointList resultPoints = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] {
					157, 158, 159, 160, 161
				}))
				{
					AddWayNode(waypoints, 0);
					// As in ParseKeywordOperand, the sub-rule branch calls no Expect of its own
					// before handing over.
					ParseColumnReference(waypoints);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				// Index 1 goes with 154; the two branches below follow with 155 at 2 and 156 at 3.
				if (CheckLAToken(waypoints, new int[] { 154}))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 154);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 155}))
				{
					AddWayNode(waypoints, 2);
					Expect(waypoints, 155);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 156}))
				{
					AddWayNode(waypoints, 3);
					Expect(waypoints, 156);
					resultPoints.AddFrom(waypoints);
				}
				// The caller receives only what the passing branches produced.
				waypoints.MoveFrom(resultPoints);
			}
			finally
			{
				WayPointListCache.Put(resultPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}

	/// <summary>
	/// Two alternatives: 152 as branch 0 and 153 as branch 1, each consumed directly with Expect.
	/// </summary>
	protected void ParseSignOperator(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			// The saved copy is needed because the 153 check must see the list as it was before
			// Expect(waypoints, 152) ran.
			savedPoints.MoveFrom(waypoints);
			WayPointList resultPoints = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 152}))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 152);
					resultPoints.AddFrom(waypoints);
				}
				// If both branches pass, resultPoints gets the output of the 152 branch followed
				// by that of the 153 branch, and both are kept.
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 153}))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 153);
					resultPoints.AddFrom(waypoints);
				}
				// The merged list goes back to the caller before resultPoints is returned to the
				// cache.
				waypoints.MoveFrom(resultPoints);
			}
			finally
			{
				WayPointListCache.Put(resultPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}

	/// <summary>
	/// Five alternatives, one for each value from 157 to 161. The branch index is the value minus
	/// 157, so 157 maps to 0 and 161 to 4.
	/// </summary>
	protected void ParseEqualityOperator(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			savedPoints.MoveFrom(waypoints);
			WayPointList resultPoints = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 157}))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 157);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 158}))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 158);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 159}))
				{
					AddWayNode(waypoints, 2);
					Expect(waypoints, 159);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 160}))
				{
					AddWayNode(waypoints, 3);
					Expect(waypoints, 160);
					resultPoints.AddFrom(waypoints);
				}
				// The last branch; 4 is the highest index this method passes to AddWayNode.
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 161}))
				{
					AddWayNode(waypoints, 4);
					Expect(waypoints, 161);
					resultPoints.AddFrom(waypoints);
				}
				// Replaces the caller's list with the merged output of the five branches.
				waypoints.MoveFrom(resultPoints);
			}
			finally
			{
				WayPointListCache.Put(resultPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}

	/// <summary>
	/// Three alternatives, consuming 89, 90 or 150 and tagged 0, 1 and 2.
	/// </summary>
	protected void ParseSortOrder(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			savedPoints.MoveFrom(waypoints);
			WayPointList resultPoints = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 89}))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 89);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 90}))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 90);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				// 150 is not next to 89 and 90 in value. It still gets index 2 because indices
				// follow the written order, not the values.
				if (CheckLAToken(waypoints, new int[] { 150}))
				{
					AddWayNode(waypoints, 2);
					Expect(waypoints, 150);
					resultPoints.AddFrom(waypoints);
				}
				// Whatever the three branches produced becomes the caller's list.
				waypoints.MoveFrom(resultPoints);
			}
			finally
			{
				WayPointListCache.Put(resultPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}

	/// <summary>
	/// Eighty-nine single-value alternatives, tagged 0 to 88 in written order. Each one checks a
	/// value, calls AddWayNode with its index, consumes the value with Expect and appends the
	/// outcome. The values are not sorted: runs upward from 218 are broken by lower values such as
	/// 67, 75, 64 and 74. Because the index follows position, the same value can carry different
	/// indices in different methods: 150 is index 79 here, 11 in ParseKeywordOperand and 2 in
	/// ParseSortOrder.
	/// </summary>
	protected void ParseReservedWord(WayPointList waypoints)
	{
		// Empty input: nothing to extend and nothing borrowed.
		if (waypoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			// Every one of the 89 branches reads this saved state again, so it must stay unchanged
			// until the method ends.
			savedPoints.MoveFrom(waypoints);
			WayPointList resultPoints = WayPointListCache.Get();
			try
			{
				// Indices 0 to 18 check 218 through 236 in unbroken order.
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 218}))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 218);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 219}))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 219);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 220}))
				{
					AddWayNode(waypoints, 2);
					Expect(waypoints, 220);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 221}))
				{
					AddWayNode(waypoints, 3);
					Expect(waypoints, 221);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 222}))
				{
					AddWayNode(waypoints, 4);
					Expect(waypoints, 222);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 223}))
				{
					AddWayNode(waypoints, 5);
					Expect(waypoints, 223);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 224}))
				{
					AddWayNode(waypoints, 6);
					Expect(waypoints, 224);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 225}))
				{
					AddWayNode(waypoints, 7);
					Expect(waypoints, 225);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 226}))
				{
					AddWayNode(waypoints, 8);
					Expect(waypoints, 226);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 227}))
				{
					AddWayNode(waypoints, 9);
					Expect(waypoints, 227);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 228}))
				{
					AddWayNode(waypoints, 10);
					Expect(waypoints, 228);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 229}))
				{
					AddWayNode(waypoints, 11);
					Expect(waypoints, 229);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 230}))
				{
					AddWayNode(waypoints, 12);
					Expect(waypoints, 230);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 231}))
				{
					AddWayNode(waypoints, 13);
					Expect(waypoints, 231);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 232}))
				{
					AddWayNode(waypoints, 14);
					Expect(waypoints, 232);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 233}))
				{
					AddWayNode(waypoints, 15);
					Expect(waypoints, 233);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 234}))
				{
					AddWayNode(waypoints, 16);
					Expect(waypoints, 234);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 235}))
				{
					AddWayNode(waypoints, 17);
					Expect(waypoints, 235);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 236}))
				{
					AddWayNode(waypoints, 18);
					Expect(waypoints, 236);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				// First break in the run: 67 comes after 236 and takes index 19, and the run picks
				// up again with 237 at index 20.
				if (CheckLAToken(waypoints, new int[] { 67}))
				{
					AddWayNode(waypoints, 19);
					Expect(waypoints, 67);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 237}))
				{
					AddWayNode(waypoints, 20);
					Expect(waypoints, 237);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 238}))
				{
					AddWayNode(waypoints, 21);
					Expect(waypoints, 238);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 239}))
				{
					AddWayNode(waypoints, 22);
					Expect(waypoints, 239);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 240}))
				{
					AddWayNode(waypoints, 23);
					Expect(waypoints, 240);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 241}))
				{
					AddWayNode(waypoints, 24);
					Expect(waypoints, 241);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				// 75 takes index 25 between 241 and 242; 64 does the same at 27 between 242 and
				// 243.
				if (CheckLAToken(waypoints, new int[] { 75}))
				{
					AddWayNode(waypoints, 25);
					Expect(waypoints, 75);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 242}))
				{
					AddWayNode(waypoints, 26);
					Expect(waypoints, 242);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 64}))
				{
					AddWayNode(waypoints, 27);
					Expect(waypoints, 64);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 243}))
				{
					AddWayNode(waypoints, 28);
					Expect(waypoints, 243);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 244}))
				{
					AddWayNode(waypoints, 29);
					Expect(waypoints, 244);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 245}))
				{
					AddWayNode(waypoints, 30);
					Expect(waypoints, 245);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 246}))
				{
					AddWayNode(waypoints, 31);
					Expect(waypoints, 246);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 247}))
				{
					AddWayNode(waypoints, 32);
					Expect(waypoints, 247);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 248}))
				{
					AddWayNode(waypoints, 33);
					Expect(waypoints, 248);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 249}))
				{
					AddWayNode(waypoints, 34);
					Expect(waypoints, 249);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 250}))
				{
					AddWayNode(waypoints, 35);
					Expect(waypoints, 250);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 251}))
				{
					AddWayNode(waypoints, 36);
					Expect(waypoints, 251);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 252}))
				{
					AddWayNode(waypoints, 37);
					Expect(waypoints, 252);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 253}))
				{
					AddWayNode(waypoints, 38);
					Expect(waypoints, 253);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				// 74 and 177 interrupt the run at indices 39 and 40; the branches at 41 to 44 then
				// continue with 254 to 257.
				if (CheckLAToken(waypoints, new int[] { 74}))
				{
					AddWayNode(waypoints, 39);
					Expect(waypoints, 74);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 177}))
				{
					AddWayNode(waypoints, 40);
					Expect(waypoints, 177);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 254}))
				{
					AddWayNode(waypoints, 41);
					Expect(waypoints, 254);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 255}))
				{
					AddWayNode(waypoints, 42);
					Expect(waypoints, 255);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 256}))
				{
					AddWayNode(waypoints, 43);
					Expect(waypoints, 256);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 257}))
				{
					AddWayNode(waypoints, 44);
					Expect(waypoints, 257);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				// 68 at index 45 and 63 at index 47 are two more lower values placed inside the
				// upper run.
				if (CheckLAToken(waypoints, new int[] { 68}))
				{
					AddWayNode(waypoints, 45);
					Expect(waypoints, 68);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 258}))
				{
					AddWayNode(waypoints, 46);
					Expect(waypoints, 258);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 63}))
				{
					AddWayNode(waypoints, 47);
					Expect(waypoints, 63);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 259}))
				{
					AddWayNode(waypoints, 48);
					Expect(waypoints, 259);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 260}))
				{
					AddWayNode(waypoints, 49);
					Expect(waypoints, 260);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 261}))
				{
					AddWayNode(waypoints, 50);
					Expect(waypoints, 261);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 262}))
				{
					AddWayNode(waypoints, 51);
					Expect(waypoints, 262);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 263}))
				{
					AddWayNode(waypoints, 52);
					Expect(waypoints, 263);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 264}))
				{
					AddWayNode(waypoints, 53);
					Expect(waypoints, 264);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 265}))
				{
					AddWayNode(waypoints, 54);
					Expect(waypoints, 265);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 73}))
				{
					AddWayNode(waypoints, 55);
					Expect(waypoints, 73);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 266}))
				{
					AddWayNode(waypoints, 56);
					Expect(waypoints, 266);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 267}))
				{
					AddWayNode(waypoints, 57);
					Expect(waypoints, 267);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				// Indices 58 to 62 check 26, 28, 27, 29 and 30, in that order, not sorted.
				if (CheckLAToken(waypoints, new int[] { 26}))
				{
					AddWayNode(waypoints, 58);
					Expect(waypoints, 26);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 28}))
				{
					AddWayNode(waypoints, 59);
					Expect(waypoints, 28);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 27}))
				{
					AddWayNode(waypoints, 60);
					Expect(waypoints, 27);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 29}))
				{
					AddWayNode(waypoints, 61);
					Expect(waypoints, 29);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 30}))
				{
					AddWayNode(waypoints, 62);
					Expect(waypoints, 30);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				// Indices 63 to 69 check 125, 124, 126, 128, 130, 131 and 122, again in written
				// rather than numeric order.
				if (CheckLAToken(waypoints, new int[] { 125}))
				{
					AddWayNode(waypoints, 63);
					Expect(waypoints, 125);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 124}))
				{
					AddWayNode(waypoints, 64);
					Expect(waypoints, 124);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 126}))
				{
					AddWayNode(waypoints, 65);
					Expect(waypoints, 126);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 128}))
				{
					AddWayNode(waypoints, 66);
					Expect(waypoints, 128);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 130}))
				{
					AddWayNode(waypoints, 67);
					Expect(waypoints, 130);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 131}))
				{
					AddWayNode(waypoints, 68);
					Expect(waypoints, 131);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 122}))
				{
					AddWayNode(waypoints, 69);
					Expect(waypoints, 122);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				// Indices 70 to 80 check 141 to 151, the same values ParseKeywordOperand checks in
				// its branches 2 to 12. Here each index is the value minus 71.
				if (CheckLAToken(waypoints, new int[] { 141}))
				{
					AddWayNode(waypoints, 70);
					Expect(waypoints, 141);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 142}))
				{
					AddWayNode(waypoints, 71);
					Expect(waypoints, 142);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 143}))
				{
					AddWayNode(waypoints, 72);
					Expect(waypoints, 143);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 144}))
				{
					AddWayNode(waypoints, 73);
					Expect(waypoints, 144);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 145}))
				{
					AddWayNode(waypoints, 74);
					Expect(waypoints, 145);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 146}))
				{
					AddWayNode(waypoints, 75);
					Expect(waypoints, 146);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 147}))
				{
					AddWayNode(waypoints, 76);
					Expect(waypoints, 147);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 148}))
				{
					AddWayNode(waypoints, 77);
					Expect(waypoints, 148);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 149}))
				{
					AddWayNode(waypoints, 78);
					Expect(waypoints, 149);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 150}))
				{
					AddWayNode(waypoints, 79);
					Expect(waypoints, 150);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 151}))
				{
					AddWayNode(waypoints, 80);
					Expect(waypoints, 151);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				// Indices 81 to 85 check 157 to 161, the values ParseEqualityOperator tests at
				// indices 0 to 4.
				if (CheckLAToken(waypoints, new int[] { 157}))
				{
					AddWayNode(waypoints, 81);
					Expect(waypoints, 157);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 158}))
				{
					AddWayNode(waypoints, 82);
					Expect(waypoints, 158);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 159}))
				{
					AddWayNode(waypoints, 83);
					Expect(waypoints, 159);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 160}))
				{
					AddWayNode(waypoints, 84);
					Expect(waypoints, 160);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 161}))
				{
					AddWayNode(waypoints, 85);
					Expect(waypoints, 161);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				// The last three branches, 86 to 88, check 154, 155 and 156, the values
				// ParseRelationalOperator4 tests at indices 1 to 3.
				if (CheckLAToken(waypoints, new int[] { 154}))
				{
					AddWayNode(waypoints, 86);
					Expect(waypoints, 154);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 155}))
				{
					AddWayNode(waypoints, 87);
					Expect(waypoints, 155);
					resultPoints.AddFrom(waypoints);
				}
				waypoints.CopyFrom(savedPoints);
				if (CheckLAToken(waypoints, new int[] { 156}))
				{
					AddWayNode(waypoints, 88);
					Expect(waypoints, 156);
					resultPoints.AddFrom(waypoints);
				}
				// Publishes the combined output of every branch that passed; if none did, nothing
				// was appended to resultPoints.
				waypoints.MoveFrom(resultPoints);
			}
			finally
			{
				// Given back to the cache before savedPoints, in reverse order of borrowing.
				WayPointListCache.Put(resultPoints);
			}
		}
		finally
		{
			// Given back on every exit path, including an exception from any of the 89 Expect
			// calls.
			WayPointListCache.Put(savedPoints);
		}
	}
}
}
