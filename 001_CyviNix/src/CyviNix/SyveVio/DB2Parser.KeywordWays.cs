/*
 * Parses one choice among 485 alternatives, each accepting a single token code, and carries a list
 * of WayPoint entries through every branch whose code passes the lookahead test. The caller's
 * entries are parked in a pooled snapshot, and the working list is rebuilt from that snapshot
 * before each alternative, so every branch starts from the same state. A passing branch calls
 * AddWayNode with its alternative index, consumes its code with Expect, and appends the outcome to
 * a second pooled list. Afterwards the gathered outcomes replace the caller's list, and both
 * pooled lists return to WayPointListCache in nested finally blocks.
 */
namespace CyviNix.SyveVio
{
	internal partial class DB2Parser : BaseParser
	{
	/// <summary>
	/// The list passed in is both input and output. On entry it holds the starting entries; on
	/// return it holds what the passing alternatives produced, appended in source order. The
	/// alternative index given to AddWayNode counts from 0 to 484 with no gaps and no repeats. The
	/// code climbs faster, because some codes are never tested. For example, index 96 goes with
	/// code 108, so no single offset turns an index into its code across the whole method.
	/// </summary>
	protected void Alt71(global::CyviNix.SyveVio.WayPointList ends)
	{
		// With no starting entries there is nothing to continue from, so the method returns at
		// once. The pool is not touched, CheckLAToken is not called for any code, and ends comes
		// back still empty.
		if (ends.Count == 0)
		{
			return;
		}
		// ends0 is borrowed from WayPointListCache and must be handed back exactly once. The try
		// opened next makes sure the Put in the outer finally runs even if some later step throws.
		global::CyviNix.SyveVio.WayPointList ends0 = global::CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			// The caller's entries are moved into ends0, which from here on is the fixed snapshot
			// that all 485 blocks restart from. Below, ends0 appears only as the argument of
			// CopyFrom and, at the very end, of Put. The starting state therefore reaches the last
			// block exactly as it reaches the first.
			ends0.MoveFrom(ends);

			// ends1 is a second borrowed list that accumulates each passing block's outcome. It is
			// kept apart from ends0 so the snapshot is never mixed with results. It is kept apart
			// from ends so that rebuilding the working list for the next block does not wipe what
			// was already gathered.
			global::CyviNix.SyveVio.WayPointList ends1 = global::CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			// This inner try is nested inside the one guarding ends0, so the two borrowed lists go
			// back to the pool in the reverse of the order they were taken, ends1 first.
			try
			{
				// Each block opens by copying the snapshot into ends, so the lookahead test and
				// Expect below always work on the starting entries. This first copy is needed as
				// well, because the caller's entries were moved into ends0 just above.
				ends.CopyFrom(ends0);
				// CheckLAToken receives the working list and a new one-element array holding the
				// only code this alternative accepts, here 10. When it returns false, the rest of
				// the block is skipped and ends1 gains nothing from alternative 0.
				if (CheckLAToken(ends, new int[] { 10 }))
				{
					// AddWayNode receives this alternative's position in source order, 0 for the
					// first block. It is called before Expect, so the index is applied to ends
					// before the code is consumed.
					AddWayNode(ends, 0);
					// Expect is passed the same code that CheckLAToken just accepted, so in every
					// block the tested code and the consumed code agree. For the first 96 blocks
					// the code is the index plus 10: index 0 gives 10, and index 95 gives 105.
					Expect(ends, 10);
					// The branch's outcome is appended to ends1 here. Since ends is overwritten
					// from ends0 at the start of the next block, this is the only point where that
					// outcome is kept.
					ends1.AddFrom(ends);
				}
				// The reset runs whether or not the block above passed, so no block starts from
				// another block's outcome. Every remaining block repeats these same steps; only
				// its code and its index differ.
				ends.CopyFrom(ends0);
				// Second alternative, traced. ends holds the starting entries again, and
				// CheckLAToken is asked about code 11. On success, index 1 is applied, code 11 is
				// consumed, and the outcome is appended to ends1 after anything alternative 0
				// added.
				if (CheckLAToken(ends, new int[] { 11 }))
				{
					AddWayNode(ends, 1);
					Expect(ends, 11);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 12 }))
				{
					AddWayNode(ends, 2);
					Expect(ends, 12);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 13 }))
				{
					AddWayNode(ends, 3);
					Expect(ends, 13);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 14 }))
				{
					AddWayNode(ends, 4);
					Expect(ends, 14);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 15 }))
				{
					AddWayNode(ends, 5);
					Expect(ends, 15);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 16 }))
				{
					AddWayNode(ends, 6);
					Expect(ends, 16);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 17 }))
				{
					AddWayNode(ends, 7);
					Expect(ends, 17);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 18 }))
				{
					AddWayNode(ends, 8);
					Expect(ends, 18);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 19 }))
				{
					AddWayNode(ends, 9);
					Expect(ends, 19);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 10 pairs with code 20, still inside the first run, where the code is the
				// index plus 10. The offset stays at 10 up to code 105, because no code between 10
				// and 105 is left out.
				if (CheckLAToken(ends, new int[] { 20 }))
				{
					AddWayNode(ends, 10);
					Expect(ends, 20);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 21 }))
				{
					AddWayNode(ends, 11);
					Expect(ends, 21);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 22 }))
				{
					AddWayNode(ends, 12);
					Expect(ends, 22);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 23 }))
				{
					AddWayNode(ends, 13);
					Expect(ends, 23);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 24 }))
				{
					AddWayNode(ends, 14);
					Expect(ends, 24);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 25 }))
				{
					AddWayNode(ends, 15);
					Expect(ends, 25);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 26 }))
				{
					AddWayNode(ends, 16);
					Expect(ends, 26);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 27 }))
				{
					AddWayNode(ends, 17);
					Expect(ends, 27);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 28 }))
				{
					AddWayNode(ends, 18);
					Expect(ends, 28);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 29 }))
				{
					AddWayNode(ends, 19);
					Expect(ends, 29);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 20 with code 30. Within this method, each block reads only the snapshot in
				// ends0 and writes only to ends and ends1. Whether an earlier block passed
				// therefore changes nothing about the list this block starts from.
				if (CheckLAToken(ends, new int[] { 30 }))
				{
					AddWayNode(ends, 20);
					Expect(ends, 30);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 31 }))
				{
					AddWayNode(ends, 21);
					Expect(ends, 31);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 32 }))
				{
					AddWayNode(ends, 22);
					Expect(ends, 32);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 33 }))
				{
					AddWayNode(ends, 23);
					Expect(ends, 33);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 34 }))
				{
					AddWayNode(ends, 24);
					Expect(ends, 34);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 35 }))
				{
					AddWayNode(ends, 25);
					Expect(ends, 35);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 36 }))
				{
					AddWayNode(ends, 26);
					Expect(ends, 36);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 37 }))
				{
					AddWayNode(ends, 27);
					Expect(ends, 37);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 38 }))
				{
					AddWayNode(ends, 28);
					Expect(ends, 38);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 39 }))
				{
					AddWayNode(ends, 29);
					Expect(ends, 39);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 30, code 40. AddFrom is called in block order, so whatever this block adds
				// comes after anything added by indices 0 to 29 and before anything added by later
				// blocks.
				if (CheckLAToken(ends, new int[] { 40 }))
				{
					AddWayNode(ends, 30);
					Expect(ends, 40);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 41 }))
				{
					AddWayNode(ends, 31);
					Expect(ends, 41);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 42 }))
				{
					AddWayNode(ends, 32);
					Expect(ends, 42);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 43 }))
				{
					AddWayNode(ends, 33);
					Expect(ends, 43);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 44 }))
				{
					AddWayNode(ends, 34);
					Expect(ends, 44);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 45 }))
				{
					AddWayNode(ends, 35);
					Expect(ends, 45);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 46 }))
				{
					AddWayNode(ends, 36);
					Expect(ends, 46);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 47 }))
				{
					AddWayNode(ends, 37);
					Expect(ends, 47);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 48 }))
				{
					AddWayNode(ends, 38);
					Expect(ends, 48);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 49 }))
				{
					AddWayNode(ends, 39);
					Expect(ends, 49);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 40 with code 50. If CheckLAToken accepts 50, the block runs CopyFrom, the
				// test, AddWayNode with 40, Expect with 50 and then AddFrom. If it does not, only
				// CopyFrom and the test run, and the next CopyFrom restores the snapshot
				// regardless.
				if (CheckLAToken(ends, new int[] { 50 }))
				{
					AddWayNode(ends, 40);
					Expect(ends, 50);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 51 }))
				{
					AddWayNode(ends, 41);
					Expect(ends, 51);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 52 }))
				{
					AddWayNode(ends, 42);
					Expect(ends, 52);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 53 }))
				{
					AddWayNode(ends, 43);
					Expect(ends, 53);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 54 }))
				{
					AddWayNode(ends, 44);
					Expect(ends, 54);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 55 }))
				{
					AddWayNode(ends, 45);
					Expect(ends, 55);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 56 }))
				{
					AddWayNode(ends, 46);
					Expect(ends, 56);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 57 }))
				{
					AddWayNode(ends, 47);
					Expect(ends, 57);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 58 }))
				{
					AddWayNode(ends, 48);
					Expect(ends, 58);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 59 }))
				{
					AddWayNode(ends, 49);
					Expect(ends, 59);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 50 with code 60. Each test builds its own array, so the code list seen by
				// CheckLAToken is never shared between blocks.
				if (CheckLAToken(ends, new int[] { 60 }))
				{
					AddWayNode(ends, 50);
					Expect(ends, 60);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 61 }))
				{
					AddWayNode(ends, 51);
					Expect(ends, 61);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 62 }))
				{
					AddWayNode(ends, 52);
					Expect(ends, 62);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 63 }))
				{
					AddWayNode(ends, 53);
					Expect(ends, 63);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 64 }))
				{
					AddWayNode(ends, 54);
					Expect(ends, 64);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 65 }))
				{
					AddWayNode(ends, 55);
					Expect(ends, 65);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 66 }))
				{
					AddWayNode(ends, 56);
					Expect(ends, 66);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 67 }))
				{
					AddWayNode(ends, 57);
					Expect(ends, 67);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 68 }))
				{
					AddWayNode(ends, 58);
					Expect(ends, 68);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 69 }))
				{
					AddWayNode(ends, 59);
					Expect(ends, 69);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 60, code 70. The index is a literal written into each block rather than
				// computed. Moving a block would change where its outcome falls in ends1, but not
				// which index its code is tagged with.
				if (CheckLAToken(ends, new int[] { 70 }))
				{
					AddWayNode(ends, 60);
					Expect(ends, 70);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 71 }))
				{
					AddWayNode(ends, 61);
					Expect(ends, 71);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 72 }))
				{
					AddWayNode(ends, 62);
					Expect(ends, 72);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 73 }))
				{
					AddWayNode(ends, 63);
					Expect(ends, 73);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 74 }))
				{
					AddWayNode(ends, 64);
					Expect(ends, 74);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 75 }))
				{
					AddWayNode(ends, 65);
					Expect(ends, 75);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 76 }))
				{
					AddWayNode(ends, 66);
					Expect(ends, 76);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 77 }))
				{
					AddWayNode(ends, 67);
					Expect(ends, 77);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 78 }))
				{
					AddWayNode(ends, 68);
					Expect(ends, 78);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 79 }))
				{
					AddWayNode(ends, 69);
					Expect(ends, 79);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 70 with code 80. Only the two literals vary from block to block, and the
				// plus-10 relation of this run is the quickest way to check that a block's index
				// and code were kept in step.
				if (CheckLAToken(ends, new int[] { 80 }))
				{
					AddWayNode(ends, 70);
					Expect(ends, 80);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 81 }))
				{
					AddWayNode(ends, 71);
					Expect(ends, 81);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 82 }))
				{
					AddWayNode(ends, 72);
					Expect(ends, 82);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 83 }))
				{
					AddWayNode(ends, 73);
					Expect(ends, 83);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 84 }))
				{
					AddWayNode(ends, 74);
					Expect(ends, 84);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 85 }))
				{
					AddWayNode(ends, 75);
					Expect(ends, 85);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 86 }))
				{
					AddWayNode(ends, 76);
					Expect(ends, 86);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 87 }))
				{
					AddWayNode(ends, 77);
					Expect(ends, 87);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 88 }))
				{
					AddWayNode(ends, 78);
					Expect(ends, 88);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 89 }))
				{
					AddWayNode(ends, 79);
					Expect(ends, 89);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 80 with code 90; the relation index = code − 10 gives 90 − 10 = 80.
				if (CheckLAToken(ends, new int[] { 90 }))
				{
					AddWayNode(ends, 80);
					Expect(ends, 90);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 91 }))
				{
					AddWayNode(ends, 81);
					Expect(ends, 91);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 92 }))
				{
					AddWayNode(ends, 82);
					Expect(ends, 92);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 93 }))
				{
					AddWayNode(ends, 83);
					Expect(ends, 93);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 94 }))
				{
					AddWayNode(ends, 84);
					Expect(ends, 94);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 95 }))
				{
					AddWayNode(ends, 85);
					Expect(ends, 95);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 96 }))
				{
					AddWayNode(ends, 86);
					Expect(ends, 96);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 97 }))
				{
					AddWayNode(ends, 87);
					Expect(ends, 97);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 98 }))
				{
					AddWayNode(ends, 88);
					Expect(ends, 98);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 99 }))
				{
					AddWayNode(ends, 89);
					Expect(ends, 99);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 90, code 100: the first three-digit code, still on the plus-10 rule. The
				// rule holds for five more blocks, ending at index 95 with code 105.
				if (CheckLAToken(ends, new int[] { 100 }))
				{
					AddWayNode(ends, 90);
					Expect(ends, 100);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 101 }))
				{
					AddWayNode(ends, 91);
					Expect(ends, 101);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 102 }))
				{
					AddWayNode(ends, 92);
					Expect(ends, 102);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 103 }))
				{
					AddWayNode(ends, 93);
					Expect(ends, 103);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 104 }))
				{
					AddWayNode(ends, 94);
					Expect(ends, 104);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Last block of the first run, index 95 with code 105. Codes 106 and 107 are named
				// by no block in this method, which is why the offset changes in the block after
				// this one.
				if (CheckLAToken(ends, new int[] { 105 }))
				{
					AddWayNode(ends, 95);
					Expect(ends, 105);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Second run: codes 108 to 166 pair with indices 96 to 154, so the code is now the
				// index plus 12. The two skipped codes raised the offset from 10 to 12; for
				// example, 96 + 12 = 108.
				if (CheckLAToken(ends, new int[] { 108 }))
				{
					AddWayNode(ends, 96);
					Expect(ends, 108);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 109 }))
				{
					AddWayNode(ends, 97);
					Expect(ends, 109);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 110 }))
				{
					AddWayNode(ends, 98);
					Expect(ends, 110);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 111 }))
				{
					AddWayNode(ends, 99);
					Expect(ends, 111);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 112 }))
				{
					AddWayNode(ends, 100);
					Expect(ends, 112);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 113 }))
				{
					AddWayNode(ends, 101);
					Expect(ends, 113);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 114 }))
				{
					AddWayNode(ends, 102);
					Expect(ends, 114);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 115 }))
				{
					AddWayNode(ends, 103);
					Expect(ends, 115);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 116 }))
				{
					AddWayNode(ends, 104);
					Expect(ends, 116);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 117 }))
				{
					AddWayNode(ends, 105);
					Expect(ends, 117);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 106 pairs with code 118, not with code 106, because in this run the index
				// trails the code by 12. To find the alternative for a code in this run, subtract
				// 12.
				if (CheckLAToken(ends, new int[] { 118 }))
				{
					AddWayNode(ends, 106);
					Expect(ends, 118);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 119 }))
				{
					AddWayNode(ends, 107);
					Expect(ends, 119);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 120 }))
				{
					AddWayNode(ends, 108);
					Expect(ends, 120);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 121 }))
				{
					AddWayNode(ends, 109);
					Expect(ends, 121);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 122 }))
				{
					AddWayNode(ends, 110);
					Expect(ends, 122);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 123 }))
				{
					AddWayNode(ends, 111);
					Expect(ends, 123);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 124 }))
				{
					AddWayNode(ends, 112);
					Expect(ends, 124);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 125 }))
				{
					AddWayNode(ends, 113);
					Expect(ends, 125);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 126 }))
				{
					AddWayNode(ends, 114);
					Expect(ends, 126);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 127 }))
				{
					AddWayNode(ends, 115);
					Expect(ends, 127);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 128 }))
				{
					AddWayNode(ends, 116);
					Expect(ends, 128);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 129 }))
				{
					AddWayNode(ends, 117);
					Expect(ends, 129);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 130 }))
				{
					AddWayNode(ends, 118);
					Expect(ends, 130);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 131 }))
				{
					AddWayNode(ends, 119);
					Expect(ends, 131);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 132 }))
				{
					AddWayNode(ends, 120);
					Expect(ends, 132);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 121 with code 133, since 121 + 12 = 133.
				if (CheckLAToken(ends, new int[] { 133 }))
				{
					AddWayNode(ends, 121);
					Expect(ends, 133);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 134 }))
				{
					AddWayNode(ends, 122);
					Expect(ends, 134);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 135 }))
				{
					AddWayNode(ends, 123);
					Expect(ends, 135);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 136 }))
				{
					AddWayNode(ends, 124);
					Expect(ends, 136);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 137 }))
				{
					AddWayNode(ends, 125);
					Expect(ends, 137);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 138 }))
				{
					AddWayNode(ends, 126);
					Expect(ends, 138);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 139 }))
				{
					AddWayNode(ends, 127);
					Expect(ends, 139);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 140 }))
				{
					AddWayNode(ends, 128);
					Expect(ends, 140);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 141 }))
				{
					AddWayNode(ends, 129);
					Expect(ends, 141);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 142 }))
				{
					AddWayNode(ends, 130);
					Expect(ends, 142);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 143 }))
				{
					AddWayNode(ends, 131);
					Expect(ends, 143);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 144 }))
				{
					AddWayNode(ends, 132);
					Expect(ends, 144);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 145 }))
				{
					AddWayNode(ends, 133);
					Expect(ends, 145);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 146 }))
				{
					AddWayNode(ends, 134);
					Expect(ends, 146);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 147 }))
				{
					AddWayNode(ends, 135);
					Expect(ends, 147);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 148 }))
				{
					AddWayNode(ends, 136);
					Expect(ends, 148);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 149 }))
				{
					AddWayNode(ends, 137);
					Expect(ends, 149);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 150 }))
				{
					AddWayNode(ends, 138);
					Expect(ends, 150);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 151 }))
				{
					AddWayNode(ends, 139);
					Expect(ends, 151);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 140 with code 152. This run has 59 blocks, indices 96 through 154,
				// matching the 59 codes from 108 through 166 with none skipped inside it.
				if (CheckLAToken(ends, new int[] { 152 }))
				{
					AddWayNode(ends, 140);
					Expect(ends, 152);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 153 }))
				{
					AddWayNode(ends, 141);
					Expect(ends, 153);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 154 }))
				{
					AddWayNode(ends, 142);
					Expect(ends, 154);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 155 }))
				{
					AddWayNode(ends, 143);
					Expect(ends, 155);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 156 }))
				{
					AddWayNode(ends, 144);
					Expect(ends, 156);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 157 }))
				{
					AddWayNode(ends, 145);
					Expect(ends, 157);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 158 }))
				{
					AddWayNode(ends, 146);
					Expect(ends, 158);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 159 }))
				{
					AddWayNode(ends, 147);
					Expect(ends, 159);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 160 }))
				{
					AddWayNode(ends, 148);
					Expect(ends, 160);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 161 }))
				{
					AddWayNode(ends, 149);
					Expect(ends, 161);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 162 }))
				{
					AddWayNode(ends, 150);
					Expect(ends, 162);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 163 }))
				{
					AddWayNode(ends, 151);
					Expect(ends, 163);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 164 }))
				{
					AddWayNode(ends, 152);
					Expect(ends, 164);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 165 }))
				{
					AddWayNode(ends, 153);
					Expect(ends, 165);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Last block of the second run, index 154 with code 166. Code 167 is named by no
				// block here.
				if (CheckLAToken(ends, new int[] { 166 }))
				{
					AddWayNode(ends, 154);
					Expect(ends, 166);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Third run: with 167 skipped, the offset becomes 13, so indices 155 to 170 pair
				// with codes 168 to 183; 155 + 13 = 168.
				if (CheckLAToken(ends, new int[] { 168 }))
				{
					AddWayNode(ends, 155);
					Expect(ends, 168);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 169 }))
				{
					AddWayNode(ends, 156);
					Expect(ends, 169);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 170 }))
				{
					AddWayNode(ends, 157);
					Expect(ends, 170);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 171 }))
				{
					AddWayNode(ends, 158);
					Expect(ends, 171);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 172 }))
				{
					AddWayNode(ends, 159);
					Expect(ends, 172);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 173 }))
				{
					AddWayNode(ends, 160);
					Expect(ends, 173);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 174 }))
				{
					AddWayNode(ends, 161);
					Expect(ends, 174);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 175 }))
				{
					AddWayNode(ends, 162);
					Expect(ends, 175);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 163 with code 176 (163 + 13). Across the ascending runs the offset only
				// grows, since a skipped code is not made up later in the sequence.
				if (CheckLAToken(ends, new int[] { 176 }))
				{
					AddWayNode(ends, 163);
					Expect(ends, 176);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 177 }))
				{
					AddWayNode(ends, 164);
					Expect(ends, 177);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 178 }))
				{
					AddWayNode(ends, 165);
					Expect(ends, 178);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 179 }))
				{
					AddWayNode(ends, 166);
					Expect(ends, 179);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 180 }))
				{
					AddWayNode(ends, 167);
					Expect(ends, 180);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 181 }))
				{
					AddWayNode(ends, 168);
					Expect(ends, 181);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 182 }))
				{
					AddWayNode(ends, 169);
					Expect(ends, 182);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Last block of the third run, index 170 with code 183. Codes 184 and 185 do not
				// appear in this method.
				if (CheckLAToken(ends, new int[] { 183 }))
				{
					AddWayNode(ends, 170);
					Expect(ends, 183);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Fourth run: indices 171 to 180 with codes 186 to 195, offset 15, as the two
				// skipped codes add 2 to the previous 13.
				if (CheckLAToken(ends, new int[] { 186 }))
				{
					AddWayNode(ends, 171);
					Expect(ends, 186);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 187 }))
				{
					AddWayNode(ends, 172);
					Expect(ends, 187);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 188 }))
				{
					AddWayNode(ends, 173);
					Expect(ends, 188);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 189 }))
				{
					AddWayNode(ends, 174);
					Expect(ends, 189);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 190 }))
				{
					AddWayNode(ends, 175);
					Expect(ends, 190);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 191 }))
				{
					AddWayNode(ends, 176);
					Expect(ends, 191);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 192 }))
				{
					AddWayNode(ends, 177);
					Expect(ends, 192);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 193 }))
				{
					AddWayNode(ends, 178);
					Expect(ends, 193);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 194 }))
				{
					AddWayNode(ends, 179);
					Expect(ends, 194);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 180 with code 195 ends the fourth run; code 196 is not tested.
				if (CheckLAToken(ends, new int[] { 195 }))
				{
					AddWayNode(ends, 180);
					Expect(ends, 195);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Fifth run: indices 181 to 199 with codes 197 to 215, offset 16; for example, 181
				// + 16 = 197.
				if (CheckLAToken(ends, new int[] { 197 }))
				{
					AddWayNode(ends, 181);
					Expect(ends, 197);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 198 }))
				{
					AddWayNode(ends, 182);
					Expect(ends, 198);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 199 }))
				{
					AddWayNode(ends, 183);
					Expect(ends, 199);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 200 }))
				{
					AddWayNode(ends, 184);
					Expect(ends, 200);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 201 }))
				{
					AddWayNode(ends, 185);
					Expect(ends, 201);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 202 }))
				{
					AddWayNode(ends, 186);
					Expect(ends, 202);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 203 }))
				{
					AddWayNode(ends, 187);
					Expect(ends, 203);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 204 }))
				{
					AddWayNode(ends, 188);
					Expect(ends, 204);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 205 }))
				{
					AddWayNode(ends, 189);
					Expect(ends, 205);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 190 with code 206; here the index and the code differ by 16.
				if (CheckLAToken(ends, new int[] { 206 }))
				{
					AddWayNode(ends, 190);
					Expect(ends, 206);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 207 }))
				{
					AddWayNode(ends, 191);
					Expect(ends, 207);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 208 }))
				{
					AddWayNode(ends, 192);
					Expect(ends, 208);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 209 }))
				{
					AddWayNode(ends, 193);
					Expect(ends, 209);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 210 }))
				{
					AddWayNode(ends, 194);
					Expect(ends, 210);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 211 }))
				{
					AddWayNode(ends, 195);
					Expect(ends, 211);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 212 }))
				{
					AddWayNode(ends, 196);
					Expect(ends, 212);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 213 }))
				{
					AddWayNode(ends, 197);
					Expect(ends, 213);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 214 }))
				{
					AddWayNode(ends, 198);
					Expect(ends, 214);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 199 with code 215 closes the fifth run; code 216 is skipped.
				if (CheckLAToken(ends, new int[] { 215 }))
				{
					AddWayNode(ends, 199);
					Expect(ends, 215);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Sixth run, offset 17: indices 200 to 216 pair with codes 217 to 233. Code 217
				// belongs to index 200 here, while index 217 belongs to code 238 in the next run.
				if (CheckLAToken(ends, new int[] { 217 }))
				{
					AddWayNode(ends, 200);
					Expect(ends, 217);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 218 }))
				{
					AddWayNode(ends, 201);
					Expect(ends, 218);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 219 }))
				{
					AddWayNode(ends, 202);
					Expect(ends, 219);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 220 }))
				{
					AddWayNode(ends, 203);
					Expect(ends, 220);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 221 }))
				{
					AddWayNode(ends, 204);
					Expect(ends, 221);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 222 }))
				{
					AddWayNode(ends, 205);
					Expect(ends, 222);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 223 }))
				{
					AddWayNode(ends, 206);
					Expect(ends, 223);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 224 }))
				{
					AddWayNode(ends, 207);
					Expect(ends, 224);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 225 }))
				{
					AddWayNode(ends, 208);
					Expect(ends, 225);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 226 }))
				{
					AddWayNode(ends, 209);
					Expect(ends, 226);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 227 }))
				{
					AddWayNode(ends, 210);
					Expect(ends, 227);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 228 }))
				{
					AddWayNode(ends, 211);
					Expect(ends, 228);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 229 }))
				{
					AddWayNode(ends, 212);
					Expect(ends, 229);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 230 }))
				{
					AddWayNode(ends, 213);
					Expect(ends, 230);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 231 }))
				{
					AddWayNode(ends, 214);
					Expect(ends, 231);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 232 }))
				{
					AddWayNode(ends, 215);
					Expect(ends, 232);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 216 with code 233 is the last of the sixth run. Codes 234 to 237 are not
				// tested.
				if (CheckLAToken(ends, new int[] { 233 }))
				{
					AddWayNode(ends, 216);
					Expect(ends, 233);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Seventh run, only three blocks long: indices 217 to 219 with codes 238 to 240,
				// offset 21 after the four skipped codes.
				if (CheckLAToken(ends, new int[] { 238 }))
				{
					AddWayNode(ends, 217);
					Expect(ends, 238);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 239 }))
				{
					AddWayNode(ends, 218);
					Expect(ends, 239);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 219 with code 240 ends the seventh run; codes 241 and 242 are the next
				// gap.
				if (CheckLAToken(ends, new int[] { 240 }))
				{
					AddWayNode(ends, 219);
					Expect(ends, 240);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Eighth run, 77 blocks long: indices 220 to 296 with codes 243 to 319, offset 23;
				// for example, 220 + 23 = 243.
				if (CheckLAToken(ends, new int[] { 243 }))
				{
					AddWayNode(ends, 220);
					Expect(ends, 243);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 244 }))
				{
					AddWayNode(ends, 221);
					Expect(ends, 244);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 245 }))
				{
					AddWayNode(ends, 222);
					Expect(ends, 245);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 246 }))
				{
					AddWayNode(ends, 223);
					Expect(ends, 246);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 247 }))
				{
					AddWayNode(ends, 224);
					Expect(ends, 247);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 248 }))
				{
					AddWayNode(ends, 225);
					Expect(ends, 248);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 249 }))
				{
					AddWayNode(ends, 226);
					Expect(ends, 249);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 250 }))
				{
					AddWayNode(ends, 227);
					Expect(ends, 250);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 251 }))
				{
					AddWayNode(ends, 228);
					Expect(ends, 251);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 252 }))
				{
					AddWayNode(ends, 229);
					Expect(ends, 252);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 253 }))
				{
					AddWayNode(ends, 230);
					Expect(ends, 253);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 254 }))
				{
					AddWayNode(ends, 231);
					Expect(ends, 254);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 255 }))
				{
					AddWayNode(ends, 232);
					Expect(ends, 255);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 256 }))
				{
					AddWayNode(ends, 233);
					Expect(ends, 256);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 257 }))
				{
					AddWayNode(ends, 234);
					Expect(ends, 257);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 258 }))
				{
					AddWayNode(ends, 235);
					Expect(ends, 258);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 259 }))
				{
					AddWayNode(ends, 236);
					Expect(ends, 259);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 237 with code 260. Codes in this run are matched to their alternative by
				// subtracting 23: 260 − 23 = 237.
				if (CheckLAToken(ends, new int[] { 260 }))
				{
					AddWayNode(ends, 237);
					Expect(ends, 260);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 261 }))
				{
					AddWayNode(ends, 238);
					Expect(ends, 261);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 262 }))
				{
					AddWayNode(ends, 239);
					Expect(ends, 262);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 263 }))
				{
					AddWayNode(ends, 240);
					Expect(ends, 263);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 264 }))
				{
					AddWayNode(ends, 241);
					Expect(ends, 264);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 265 }))
				{
					AddWayNode(ends, 242);
					Expect(ends, 265);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 266 }))
				{
					AddWayNode(ends, 243);
					Expect(ends, 266);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 267 }))
				{
					AddWayNode(ends, 244);
					Expect(ends, 267);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 268 }))
				{
					AddWayNode(ends, 245);
					Expect(ends, 268);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 269 }))
				{
					AddWayNode(ends, 246);
					Expect(ends, 269);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 270 }))
				{
					AddWayNode(ends, 247);
					Expect(ends, 270);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 271 }))
				{
					AddWayNode(ends, 248);
					Expect(ends, 271);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 272 }))
				{
					AddWayNode(ends, 249);
					Expect(ends, 272);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 273 }))
				{
					AddWayNode(ends, 250);
					Expect(ends, 273);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 274 }))
				{
					AddWayNode(ends, 251);
					Expect(ends, 274);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 275 }))
				{
					AddWayNode(ends, 252);
					Expect(ends, 275);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 276 }))
				{
					AddWayNode(ends, 253);
					Expect(ends, 276);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 277 }))
				{
					AddWayNode(ends, 254);
					Expect(ends, 277);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 278 }))
				{
					AddWayNode(ends, 255);
					Expect(ends, 278);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 279 }))
				{
					AddWayNode(ends, 256);
					Expect(ends, 279);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 257 with code 280. Between runs only the literals change; the reset, the
				// test, the two calls and the append are the same in every block.
				if (CheckLAToken(ends, new int[] { 280 }))
				{
					AddWayNode(ends, 257);
					Expect(ends, 280);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 281 }))
				{
					AddWayNode(ends, 258);
					Expect(ends, 281);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 282 }))
				{
					AddWayNode(ends, 259);
					Expect(ends, 282);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 283 }))
				{
					AddWayNode(ends, 260);
					Expect(ends, 283);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 284 }))
				{
					AddWayNode(ends, 261);
					Expect(ends, 284);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 285 }))
				{
					AddWayNode(ends, 262);
					Expect(ends, 285);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 286 }))
				{
					AddWayNode(ends, 263);
					Expect(ends, 286);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 287 }))
				{
					AddWayNode(ends, 264);
					Expect(ends, 287);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 288 }))
				{
					AddWayNode(ends, 265);
					Expect(ends, 288);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 289 }))
				{
					AddWayNode(ends, 266);
					Expect(ends, 289);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 290 }))
				{
					AddWayNode(ends, 267);
					Expect(ends, 290);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 291 }))
				{
					AddWayNode(ends, 268);
					Expect(ends, 291);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 292 }))
				{
					AddWayNode(ends, 269);
					Expect(ends, 292);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 293 }))
				{
					AddWayNode(ends, 270);
					Expect(ends, 293);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 294 }))
				{
					AddWayNode(ends, 271);
					Expect(ends, 294);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 295 }))
				{
					AddWayNode(ends, 272);
					Expect(ends, 295);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 296 }))
				{
					AddWayNode(ends, 273);
					Expect(ends, 296);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 297 }))
				{
					AddWayNode(ends, 274);
					Expect(ends, 297);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 298 }))
				{
					AddWayNode(ends, 275);
					Expect(ends, 298);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 299 }))
				{
					AddWayNode(ends, 276);
					Expect(ends, 299);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 277 with code 300, both still on the offset-23 line.
				if (CheckLAToken(ends, new int[] { 300 }))
				{
					AddWayNode(ends, 277);
					Expect(ends, 300);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 301 }))
				{
					AddWayNode(ends, 278);
					Expect(ends, 301);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 302 }))
				{
					AddWayNode(ends, 279);
					Expect(ends, 302);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 303 }))
				{
					AddWayNode(ends, 280);
					Expect(ends, 303);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 304 }))
				{
					AddWayNode(ends, 281);
					Expect(ends, 304);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 305 }))
				{
					AddWayNode(ends, 282);
					Expect(ends, 305);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 306 }))
				{
					AddWayNode(ends, 283);
					Expect(ends, 306);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 307 }))
				{
					AddWayNode(ends, 284);
					Expect(ends, 307);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 308 }))
				{
					AddWayNode(ends, 285);
					Expect(ends, 308);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 309 }))
				{
					AddWayNode(ends, 286);
					Expect(ends, 309);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 310 }))
				{
					AddWayNode(ends, 287);
					Expect(ends, 310);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 311 }))
				{
					AddWayNode(ends, 288);
					Expect(ends, 311);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 312 }))
				{
					AddWayNode(ends, 289);
					Expect(ends, 312);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 313 }))
				{
					AddWayNode(ends, 290);
					Expect(ends, 313);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 314 }))
				{
					AddWayNode(ends, 291);
					Expect(ends, 314);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 315 }))
				{
					AddWayNode(ends, 292);
					Expect(ends, 315);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 316 }))
				{
					AddWayNode(ends, 293);
					Expect(ends, 316);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 317 }))
				{
					AddWayNode(ends, 294);
					Expect(ends, 317);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 318 }))
				{
					AddWayNode(ends, 295);
					Expect(ends, 318);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 296 with code 319 closes the eighth run; code 320 is not tested.
				if (CheckLAToken(ends, new int[] { 319 }))
				{
					AddWayNode(ends, 296);
					Expect(ends, 319);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Ninth run: indices 297 to 310 with codes 321 to 334, offset 24.
				if (CheckLAToken(ends, new int[] { 321 }))
				{
					AddWayNode(ends, 297);
					Expect(ends, 321);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 322 }))
				{
					AddWayNode(ends, 298);
					Expect(ends, 322);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 323 }))
				{
					AddWayNode(ends, 299);
					Expect(ends, 323);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 324 }))
				{
					AddWayNode(ends, 300);
					Expect(ends, 324);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 325 }))
				{
					AddWayNode(ends, 301);
					Expect(ends, 325);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 326 }))
				{
					AddWayNode(ends, 302);
					Expect(ends, 326);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 327 }))
				{
					AddWayNode(ends, 303);
					Expect(ends, 327);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 328 }))
				{
					AddWayNode(ends, 304);
					Expect(ends, 328);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 329 }))
				{
					AddWayNode(ends, 305);
					Expect(ends, 329);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 330 }))
				{
					AddWayNode(ends, 306);
					Expect(ends, 330);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 331 }))
				{
					AddWayNode(ends, 307);
					Expect(ends, 331);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 332 }))
				{
					AddWayNode(ends, 308);
					Expect(ends, 332);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 333 }))
				{
					AddWayNode(ends, 309);
					Expect(ends, 333);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 310 with code 334 is the last of the ninth run. Codes 335 and 336 are
				// skipped.
				if (CheckLAToken(ends, new int[] { 334 }))
				{
					AddWayNode(ends, 310);
					Expect(ends, 334);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Tenth run, offset 26: indices 311 to 377 pair with codes 337 to 403, 67 blocks
				// in all.
				if (CheckLAToken(ends, new int[] { 337 }))
				{
					AddWayNode(ends, 311);
					Expect(ends, 337);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 338 }))
				{
					AddWayNode(ends, 312);
					Expect(ends, 338);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 339 }))
				{
					AddWayNode(ends, 313);
					Expect(ends, 339);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 340 }))
				{
					AddWayNode(ends, 314);
					Expect(ends, 340);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 341 }))
				{
					AddWayNode(ends, 315);
					Expect(ends, 341);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 342 }))
				{
					AddWayNode(ends, 316);
					Expect(ends, 342);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 343 }))
				{
					AddWayNode(ends, 317);
					Expect(ends, 343);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 344 }))
				{
					AddWayNode(ends, 318);
					Expect(ends, 344);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 345 }))
				{
					AddWayNode(ends, 319);
					Expect(ends, 345);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 346 }))
				{
					AddWayNode(ends, 320);
					Expect(ends, 346);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 347 }))
				{
					AddWayNode(ends, 321);
					Expect(ends, 347);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 348 }))
				{
					AddWayNode(ends, 322);
					Expect(ends, 348);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 349 }))
				{
					AddWayNode(ends, 323);
					Expect(ends, 349);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 324 with code 350, since 324 + 26 = 350.
				if (CheckLAToken(ends, new int[] { 350 }))
				{
					AddWayNode(ends, 324);
					Expect(ends, 350);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 351 }))
				{
					AddWayNode(ends, 325);
					Expect(ends, 351);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 352 }))
				{
					AddWayNode(ends, 326);
					Expect(ends, 352);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 353 }))
				{
					AddWayNode(ends, 327);
					Expect(ends, 353);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 354 }))
				{
					AddWayNode(ends, 328);
					Expect(ends, 354);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 355 }))
				{
					AddWayNode(ends, 329);
					Expect(ends, 355);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 356 }))
				{
					AddWayNode(ends, 330);
					Expect(ends, 356);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 357 }))
				{
					AddWayNode(ends, 331);
					Expect(ends, 357);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 358 }))
				{
					AddWayNode(ends, 332);
					Expect(ends, 358);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 359 }))
				{
					AddWayNode(ends, 333);
					Expect(ends, 359);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 360 }))
				{
					AddWayNode(ends, 334);
					Expect(ends, 360);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 361 }))
				{
					AddWayNode(ends, 335);
					Expect(ends, 361);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 362 }))
				{
					AddWayNode(ends, 336);
					Expect(ends, 362);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 363 }))
				{
					AddWayNode(ends, 337);
					Expect(ends, 363);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 364 }))
				{
					AddWayNode(ends, 338);
					Expect(ends, 364);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 365 }))
				{
					AddWayNode(ends, 339);
					Expect(ends, 365);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 366 }))
				{
					AddWayNode(ends, 340);
					Expect(ends, 366);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 367 }))
				{
					AddWayNode(ends, 341);
					Expect(ends, 367);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 368 }))
				{
					AddWayNode(ends, 342);
					Expect(ends, 368);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 369 }))
				{
					AddWayNode(ends, 343);
					Expect(ends, 369);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 344 with code 370, 26 apart like the rest of this run.
				if (CheckLAToken(ends, new int[] { 370 }))
				{
					AddWayNode(ends, 344);
					Expect(ends, 370);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 371 }))
				{
					AddWayNode(ends, 345);
					Expect(ends, 371);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 372 }))
				{
					AddWayNode(ends, 346);
					Expect(ends, 372);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 373 }))
				{
					AddWayNode(ends, 347);
					Expect(ends, 373);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 374 }))
				{
					AddWayNode(ends, 348);
					Expect(ends, 374);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 375 }))
				{
					AddWayNode(ends, 349);
					Expect(ends, 375);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 376 }))
				{
					AddWayNode(ends, 350);
					Expect(ends, 376);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 377 }))
				{
					AddWayNode(ends, 351);
					Expect(ends, 377);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 378 }))
				{
					AddWayNode(ends, 352);
					Expect(ends, 378);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 379 }))
				{
					AddWayNode(ends, 353);
					Expect(ends, 379);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 380 }))
				{
					AddWayNode(ends, 354);
					Expect(ends, 380);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 381 }))
				{
					AddWayNode(ends, 355);
					Expect(ends, 381);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 382 }))
				{
					AddWayNode(ends, 356);
					Expect(ends, 382);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 383 }))
				{
					AddWayNode(ends, 357);
					Expect(ends, 383);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 384 }))
				{
					AddWayNode(ends, 358);
					Expect(ends, 384);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 385 }))
				{
					AddWayNode(ends, 359);
					Expect(ends, 385);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 386 }))
				{
					AddWayNode(ends, 360);
					Expect(ends, 386);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 387 }))
				{
					AddWayNode(ends, 361);
					Expect(ends, 387);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 388 }))
				{
					AddWayNode(ends, 362);
					Expect(ends, 388);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 389 }))
				{
					AddWayNode(ends, 363);
					Expect(ends, 389);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 390 }))
				{
					AddWayNode(ends, 364);
					Expect(ends, 390);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 391 }))
				{
					AddWayNode(ends, 365);
					Expect(ends, 391);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 392 }))
				{
					AddWayNode(ends, 366);
					Expect(ends, 392);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 393 }))
				{
					AddWayNode(ends, 367);
					Expect(ends, 393);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 394 }))
				{
					AddWayNode(ends, 368);
					Expect(ends, 394);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 395 }))
				{
					AddWayNode(ends, 369);
					Expect(ends, 395);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 396 }))
				{
					AddWayNode(ends, 370);
					Expect(ends, 396);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 397 }))
				{
					AddWayNode(ends, 371);
					Expect(ends, 397);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 398 }))
				{
					AddWayNode(ends, 372);
					Expect(ends, 398);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 399 }))
				{
					AddWayNode(ends, 373);
					Expect(ends, 399);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 400 }))
				{
					AddWayNode(ends, 374);
					Expect(ends, 400);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 401 }))
				{
					AddWayNode(ends, 375);
					Expect(ends, 401);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 402 }))
				{
					AddWayNode(ends, 376);
					Expect(ends, 402);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 377 with code 403 ends the tenth run; codes 404 and 405 are absent.
				if (CheckLAToken(ends, new int[] { 403 }))
				{
					AddWayNode(ends, 377);
					Expect(ends, 403);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Eleventh run, the longest at 102 blocks: indices 378 to 479 with codes 406 to
				// 507, offset 28; for example, 378 + 28 = 406.
				if (CheckLAToken(ends, new int[] { 406 }))
				{
					AddWayNode(ends, 378);
					Expect(ends, 406);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 407 }))
				{
					AddWayNode(ends, 379);
					Expect(ends, 407);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 408 }))
				{
					AddWayNode(ends, 380);
					Expect(ends, 408);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 409 }))
				{
					AddWayNode(ends, 381);
					Expect(ends, 409);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 410 }))
				{
					AddWayNode(ends, 382);
					Expect(ends, 410);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 411 }))
				{
					AddWayNode(ends, 383);
					Expect(ends, 411);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 412 }))
				{
					AddWayNode(ends, 384);
					Expect(ends, 412);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 413 }))
				{
					AddWayNode(ends, 385);
					Expect(ends, 413);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 414 }))
				{
					AddWayNode(ends, 386);
					Expect(ends, 414);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 415 }))
				{
					AddWayNode(ends, 387);
					Expect(ends, 415);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 416 }))
				{
					AddWayNode(ends, 388);
					Expect(ends, 416);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 417 }))
				{
					AddWayNode(ends, 389);
					Expect(ends, 417);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 418 }))
				{
					AddWayNode(ends, 390);
					Expect(ends, 418);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 419 }))
				{
					AddWayNode(ends, 391);
					Expect(ends, 419);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 392 with code 420, 28 apart.
				if (CheckLAToken(ends, new int[] { 420 }))
				{
					AddWayNode(ends, 392);
					Expect(ends, 420);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 421 }))
				{
					AddWayNode(ends, 393);
					Expect(ends, 421);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 422 }))
				{
					AddWayNode(ends, 394);
					Expect(ends, 422);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 423 }))
				{
					AddWayNode(ends, 395);
					Expect(ends, 423);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 424 }))
				{
					AddWayNode(ends, 396);
					Expect(ends, 424);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 425 }))
				{
					AddWayNode(ends, 397);
					Expect(ends, 425);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 426 }))
				{
					AddWayNode(ends, 398);
					Expect(ends, 426);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 427 }))
				{
					AddWayNode(ends, 399);
					Expect(ends, 427);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 428 }))
				{
					AddWayNode(ends, 400);
					Expect(ends, 428);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 429 }))
				{
					AddWayNode(ends, 401);
					Expect(ends, 429);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 430 }))
				{
					AddWayNode(ends, 402);
					Expect(ends, 430);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 431 }))
				{
					AddWayNode(ends, 403);
					Expect(ends, 431);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 432 }))
				{
					AddWayNode(ends, 404);
					Expect(ends, 432);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 433 }))
				{
					AddWayNode(ends, 405);
					Expect(ends, 433);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 434 }))
				{
					AddWayNode(ends, 406);
					Expect(ends, 434);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 435 }))
				{
					AddWayNode(ends, 407);
					Expect(ends, 435);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 436 }))
				{
					AddWayNode(ends, 408);
					Expect(ends, 436);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 437 }))
				{
					AddWayNode(ends, 409);
					Expect(ends, 437);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 410 with code 438. The same code is tested again near the end of the
				// method under index 484, and each of the two blocks runs its own steps from the
				// snapshot.
				if (CheckLAToken(ends, new int[] { 438 }))
				{
					AddWayNode(ends, 410);
					Expect(ends, 438);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 439 }))
				{
					AddWayNode(ends, 411);
					Expect(ends, 439);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 440 }))
				{
					AddWayNode(ends, 412);
					Expect(ends, 440);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 441 }))
				{
					AddWayNode(ends, 413);
					Expect(ends, 441);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 442 }))
				{
					AddWayNode(ends, 414);
					Expect(ends, 442);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 443 }))
				{
					AddWayNode(ends, 415);
					Expect(ends, 443);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 444 }))
				{
					AddWayNode(ends, 416);
					Expect(ends, 444);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 445 }))
				{
					AddWayNode(ends, 417);
					Expect(ends, 445);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 446 }))
				{
					AddWayNode(ends, 418);
					Expect(ends, 446);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 447 }))
				{
					AddWayNode(ends, 419);
					Expect(ends, 447);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 448 }))
				{
					AddWayNode(ends, 420);
					Expect(ends, 448);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 449 }))
				{
					AddWayNode(ends, 421);
					Expect(ends, 449);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 422 with code 450; subtracting 28 from any code in this run gives its
				// index.
				if (CheckLAToken(ends, new int[] { 450 }))
				{
					AddWayNode(ends, 422);
					Expect(ends, 450);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 451 }))
				{
					AddWayNode(ends, 423);
					Expect(ends, 451);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 452 }))
				{
					AddWayNode(ends, 424);
					Expect(ends, 452);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 453 }))
				{
					AddWayNode(ends, 425);
					Expect(ends, 453);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 454 }))
				{
					AddWayNode(ends, 426);
					Expect(ends, 454);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 455 }))
				{
					AddWayNode(ends, 427);
					Expect(ends, 455);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 456 }))
				{
					AddWayNode(ends, 428);
					Expect(ends, 456);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 457 }))
				{
					AddWayNode(ends, 429);
					Expect(ends, 457);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 458 }))
				{
					AddWayNode(ends, 430);
					Expect(ends, 458);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 459 }))
				{
					AddWayNode(ends, 431);
					Expect(ends, 459);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 460 }))
				{
					AddWayNode(ends, 432);
					Expect(ends, 460);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 461 }))
				{
					AddWayNode(ends, 433);
					Expect(ends, 461);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 462 }))
				{
					AddWayNode(ends, 434);
					Expect(ends, 462);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 463 }))
				{
					AddWayNode(ends, 435);
					Expect(ends, 463);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 464 }))
				{
					AddWayNode(ends, 436);
					Expect(ends, 464);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 465 }))
				{
					AddWayNode(ends, 437);
					Expect(ends, 465);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 466 }))
				{
					AddWayNode(ends, 438);
					Expect(ends, 466);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 467 }))
				{
					AddWayNode(ends, 439);
					Expect(ends, 467);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 468 }))
				{
					AddWayNode(ends, 440);
					Expect(ends, 468);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 469 }))
				{
					AddWayNode(ends, 441);
					Expect(ends, 469);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 470 }))
				{
					AddWayNode(ends, 442);
					Expect(ends, 470);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 471 }))
				{
					AddWayNode(ends, 443);
					Expect(ends, 471);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 472 }))
				{
					AddWayNode(ends, 444);
					Expect(ends, 472);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 473 }))
				{
					AddWayNode(ends, 445);
					Expect(ends, 473);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 474 }))
				{
					AddWayNode(ends, 446);
					Expect(ends, 474);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 475 }))
				{
					AddWayNode(ends, 447);
					Expect(ends, 475);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 476 }))
				{
					AddWayNode(ends, 448);
					Expect(ends, 476);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 477 }))
				{
					AddWayNode(ends, 449);
					Expect(ends, 477);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 478 }))
				{
					AddWayNode(ends, 450);
					Expect(ends, 478);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 479 }))
				{
					AddWayNode(ends, 451);
					Expect(ends, 479);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 452 with code 480, still at offset 28.
				if (CheckLAToken(ends, new int[] { 480 }))
				{
					AddWayNode(ends, 452);
					Expect(ends, 480);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 481 }))
				{
					AddWayNode(ends, 453);
					Expect(ends, 481);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 482 }))
				{
					AddWayNode(ends, 454);
					Expect(ends, 482);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 483 }))
				{
					AddWayNode(ends, 455);
					Expect(ends, 483);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 484 }))
				{
					AddWayNode(ends, 456);
					Expect(ends, 484);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 485 }))
				{
					AddWayNode(ends, 457);
					Expect(ends, 485);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 486 }))
				{
					AddWayNode(ends, 458);
					Expect(ends, 486);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 487 }))
				{
					AddWayNode(ends, 459);
					Expect(ends, 487);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 488 }))
				{
					AddWayNode(ends, 460);
					Expect(ends, 488);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 489 }))
				{
					AddWayNode(ends, 461);
					Expect(ends, 489);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 490 }))
				{
					AddWayNode(ends, 462);
					Expect(ends, 490);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 491 }))
				{
					AddWayNode(ends, 463);
					Expect(ends, 491);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 492 }))
				{
					AddWayNode(ends, 464);
					Expect(ends, 492);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 493 }))
				{
					AddWayNode(ends, 465);
					Expect(ends, 493);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 494 }))
				{
					AddWayNode(ends, 466);
					Expect(ends, 494);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 495 }))
				{
					AddWayNode(ends, 467);
					Expect(ends, 495);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 468 with code 496. This code is tested a second time, under index 483,
				// after the ascending runs end.
				if (CheckLAToken(ends, new int[] { 496 }))
				{
					AddWayNode(ends, 468);
					Expect(ends, 496);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 497 }))
				{
					AddWayNode(ends, 469);
					Expect(ends, 497);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 498 }))
				{
					AddWayNode(ends, 470);
					Expect(ends, 498);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 499 }))
				{
					AddWayNode(ends, 471);
					Expect(ends, 499);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 500 }))
				{
					AddWayNode(ends, 472);
					Expect(ends, 500);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 501 }))
				{
					AddWayNode(ends, 473);
					Expect(ends, 501);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 502 }))
				{
					AddWayNode(ends, 474);
					Expect(ends, 502);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 503 }))
				{
					AddWayNode(ends, 475);
					Expect(ends, 503);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 504 }))
				{
					AddWayNode(ends, 476);
					Expect(ends, 504);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 505 }))
				{
					AddWayNode(ends, 477);
					Expect(ends, 505);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 506 }))
				{
					AddWayNode(ends, 478);
					Expect(ends, 506);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 479 with code 507 is the last of the eleventh run. The thirty codes from
				// 508 through 537 are tested by no block.
				if (CheckLAToken(ends, new int[] { 507 }))
				{
					AddWayNode(ends, 479);
					Expect(ends, 507);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Twelfth run: indices 480 to 482 with codes 538 to 540, offset 58 after the
				// thirty-code gap.
				if (CheckLAToken(ends, new int[] { 538 }))
				{
					AddWayNode(ends, 480);
					Expect(ends, 538);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				if (CheckLAToken(ends, new int[] { 539 }))
				{
					AddWayNode(ends, 481);
					Expect(ends, 539);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 482 with code 540. This is the highest code tested in this method.
				if (CheckLAToken(ends, new int[] { 540 }))
				{
					AddWayNode(ends, 482);
					Expect(ends, 540);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// The last two blocks leave the ascending order. Index 483 tests code 496, already
				// tested by index 468, and index 484 tests code 438, already tested by index 410.
				// Each still restarts from ends0. If 496 passes the test at both places, blocks
				// 468 and 483 both run, and AddFrom is called for each, in that order.
				if (CheckLAToken(ends, new int[] { 496 }))
				{
					AddWayNode(ends, 483);
					Expect(ends, 496);
					ends1.AddFrom(ends);
				}
				ends.CopyFrom(ends0);
				// Index 484, the highest, pairs with code 438. As with every block, its outcome is
				// appended to ends1 after all earlier ones, including that of index 410 for the
				// same code.
				if (CheckLAToken(ends, new int[] { 438 }))
				{
					AddWayNode(ends, 484);
					Expect(ends, 438);
					ends1.AddFrom(ends);
				}
				// The gathered outcomes replace the caller's list. The snapshot is not copied
				// back, so ends holds what the passing blocks produced plus whatever ends1 held
				// when it came from the pool; when no block passed, it holds only the latter.
				ends.MoveFrom(ends1);
			}
			finally
			{
				// ends1 returns to the pool on every exit from the inner try, including an
				// exception from CheckLAToken, AddWayNode or Expect in any block. In that case the
				// final MoveFrom never runs, and ends keeps whatever the failing block had left in
				// it.
				global::CyviNix.SyveVio.Helpers.WayPointListCache.Put(ends1);
			}
		}
		finally
		{
			// ends0 is returned last, after ends1, so the snapshot goes back to the pool only once
			// no block can read it again.
			global::CyviNix.SyveVio.Helpers.WayPointListCache.Put(ends0);
		}
	}
	}
}
