/*
 * Tries every alternative of one grammar choice against a list of way points and merges what each
 * alternative produces. The incoming list is saved once and restored before each alternative, so
 * every branch starts from the same way points. A branch runs only when CheckLAToken accepts its
 * lookahead token or tokens; it then records its alternative index with AddWayNode, consumes input
 * with Expect (or ParseWayPointLeaf for alternative 0), and adds the result to a collecting list.
 * Several branches can accept the same lookahead, so more than one may contribute for one input.
 * At the end the collected list is moved into the caller's list, and both borrowed lists go back
 * to WayPointListCache on every exit path.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser : BaseParser
{
	/// <summary>
	/// Works in place on a: on entry a holds the way points to extend, and on a normal return it
	/// holds the merged result of every alternative that matched. Alternatives are numbered 0 to
	/// 283, and that number is what AddWayNode receives. Alternative 0 accepts a set of sixteen
	/// lookahead tokens; each of the others accepts exactly one token and expects that same token.
	/// If an alternative throws, the exception propagates and a is left with whatever that
	/// alternative had done to it, since the final move from c is never reached.
	/// </summary>
	protected void ParseWayPoints(WayPointList a)
	{
		// With nothing to extend there is no work. Returning here also means no list is taken from
		// WayPointListCache, so the empty case leaves a untouched and allocates nothing.
		if (a.Count == 0) return;

		// b keeps a snapshot of the starting way points for the whole method. It comes from
		// WayPointListCache and must be handed back through Put, which the outer finally
		// guarantees even when a branch throws.
		WayPointList b = WayPointListCache.Get();
		try
		{
			// Moves the caller's way points into b so they can be restored before each
			// alternative. From here on b must not be changed: every branch relies on it still
			// holding the original starting set.
			b.MoveFrom(a);
			// c gathers the results of all matching alternatives. It is taken after b and returned
			// before it, so the two borrowed lists are released in reverse order of acquisition by
			// the nested finally blocks.
			WayPointList c = WayPointListCache.Get();
			try
			{
				// Every alternative begins with a.CopyFrom(b). AddWayNode, Expect and
				// ParseWayPointLeaf all act on a, so without this reset each alternative would
				// start from the positions the previous one left behind instead of from the
				// original input. For the first alternative the copy also refills a after the move
				// into b.
				a.CopyFrom(b);
				// Alternative 0 is the only one with more than one lookahead token and the only
				// one that descends into ParseWayPointLeaf instead of a single Expect. Its set
				// overlaps the single-token alternatives: 11, 12, 13, 14, 15, 54, 87, 171, 191 and
				// 233 also each have their own alternative further down, so for such a lookahead
				// both this branch and that one contribute to c. Tokens 3, 4, 16, 17, 18 and 19
				// appear only here.
				if (CheckLAToken(a, 18, 17, 191, 3, 14, 13, 12, 54, 11, 87, 19, 233, 4, 16, 15, 171))
				{
					// Records the alternative number on the way points before consuming anything,
					// so the index written is the position of this branch in the choice (0 here),
					// not the token number. Keep the index and the branch in step when reordering
					// or inserting alternatives, since the two sequences differ.
					AddWayNode(a, 0);
					// Alternative 0 delegates the rest of its work to ParseWayPointLeaf on the
					// same list, which may advance a by more than one token; whatever a holds when
					// it returns is what gets collected.
					ParseWayPointLeaf(a);
					// Adds this branch's outcome to c. This happens after ParseWayPointLeaf
					// finishes, so c receives the advanced way points rather than the starting
					// ones.
					c.AddFrom(a);
				}

				// Reset again before alternative 1; without it alternative 1 would see the way
				// points already advanced by ParseWayPointLeaf whenever alternative 0 matched.
				a.CopyFrom(b);
				// From here on each branch tests a single token. For alternatives 1 to 5 the token
				// equals the index plus 10: alternative 1 takes token 11 and alternative 5 takes
				// token 15.
				if (CheckLAToken(a, 11))
				{
					// The node index (1) and the token number (11) differ; AddWayNode always
					// receives the branch position, Expect always receives the token that
					// CheckLAToken just tested.
					AddWayNode(a, 1);
					// Consumes the token just confirmed by CheckLAToken, so the lookahead test and
					// the consumed token must stay identical in every single-token branch;
					// changing one without the other would let a branch match one token and try to
					// consume another.
					Expect(a, 11);
					// As in every branch, the outcome is added to c only inside the if block, so
					// an alternative whose lookahead does not match contributes nothing.
					c.AddFrom(a);
				}

				// This restore-test-record-consume-collect pattern repeats unchanged for every
				// remaining alternative; only the alternative index and the token number vary.
				a.CopyFrom(b);
				if (CheckLAToken(a, 12))
				{
					AddWayNode(a, 2);
					Expect(a, 12);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				// Token 13 is also in alternative 0's set, so when it is the lookahead c can
				// receive results from both alternative 0 and this alternative 3.
				if (CheckLAToken(a, 13))
				{
					AddWayNode(a, 3);
					Expect(a, 13);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 14))
				{
					AddWayNode(a, 4);
					Expect(a, 14);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 15))
				{
					AddWayNode(a, 5);
					Expect(a, 15);
					c.AddFrom(a);
				}

				// The single-token numbers jump from 15 to 20 here. From alternative 6 up to
				// alternative 132 the token equals the index plus 14: alternative 6 takes 20, and
				// alternative 132 takes 146. Tokens 16 to 19 are therefore handled only by
				// alternative 0.
				a.CopyFrom(b);
				if (CheckLAToken(a, 20))
				{
					AddWayNode(a, 6);
					Expect(a, 20);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 21))
				{
					AddWayNode(a, 7);
					Expect(a, 21);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 22))
				{
					AddWayNode(a, 8);
					Expect(a, 22);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 23))
				{
					AddWayNode(a, 9);
					Expect(a, 23);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 24))
				{
					AddWayNode(a, 10);
					Expect(a, 24);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 25))
				{
					AddWayNode(a, 11);
					Expect(a, 25);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 26))
				{
					AddWayNode(a, 12);
					Expect(a, 26);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 27))
				{
					AddWayNode(a, 13);
					Expect(a, 27);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 28))
				{
					AddWayNode(a, 14);
					Expect(a, 28);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 29))
				{
					AddWayNode(a, 15);
					Expect(a, 29);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 30))
				{
					AddWayNode(a, 16);
					Expect(a, 30);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 31))
				{
					AddWayNode(a, 17);
					Expect(a, 31);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 32))
				{
					AddWayNode(a, 18);
					Expect(a, 32);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 33))
				{
					AddWayNode(a, 19);
					Expect(a, 33);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 34))
				{
					AddWayNode(a, 20);
					Expect(a, 34);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 35))
				{
					AddWayNode(a, 21);
					Expect(a, 35);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 36))
				{
					AddWayNode(a, 22);
					Expect(a, 36);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 37))
				{
					AddWayNode(a, 23);
					Expect(a, 37);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 38))
				{
					AddWayNode(a, 24);
					Expect(a, 38);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 39))
				{
					AddWayNode(a, 25);
					Expect(a, 39);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 40))
				{
					AddWayNode(a, 26);
					Expect(a, 40);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 41))
				{
					AddWayNode(a, 27);
					Expect(a, 41);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 42))
				{
					AddWayNode(a, 28);
					Expect(a, 42);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 43))
				{
					AddWayNode(a, 29);
					Expect(a, 43);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 44))
				{
					AddWayNode(a, 30);
					Expect(a, 44);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 45))
				{
					AddWayNode(a, 31);
					Expect(a, 45);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 46))
				{
					AddWayNode(a, 32);
					Expect(a, 46);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 47))
				{
					AddWayNode(a, 33);
					Expect(a, 47);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 48))
				{
					AddWayNode(a, 34);
					Expect(a, 48);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 49))
				{
					AddWayNode(a, 35);
					Expect(a, 49);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 50))
				{
					AddWayNode(a, 36);
					Expect(a, 50);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 51))
				{
					AddWayNode(a, 37);
					Expect(a, 51);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 52))
				{
					AddWayNode(a, 38);
					Expect(a, 52);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 53))
				{
					AddWayNode(a, 39);
					Expect(a, 53);
					c.AddFrom(a);
				}

				// Token 54 is also in alternative 0's set: with that lookahead both alternative 0
				// and this alternative 40 match, and c receives both results, the leaf parse
				// first, then this one.
				a.CopyFrom(b);
				if (CheckLAToken(a, 54))
				{
					AddWayNode(a, 40);
					Expect(a, 54);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 55))
				{
					AddWayNode(a, 41);
					Expect(a, 55);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 56))
				{
					AddWayNode(a, 42);
					Expect(a, 56);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 57))
				{
					AddWayNode(a, 43);
					Expect(a, 57);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 58))
				{
					AddWayNode(a, 44);
					Expect(a, 58);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 59))
				{
					AddWayNode(a, 45);
					Expect(a, 59);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 60))
				{
					AddWayNode(a, 46);
					Expect(a, 60);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 61))
				{
					AddWayNode(a, 47);
					Expect(a, 61);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 62))
				{
					AddWayNode(a, 48);
					Expect(a, 62);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 63))
				{
					AddWayNode(a, 49);
					Expect(a, 63);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 64))
				{
					AddWayNode(a, 50);
					Expect(a, 64);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 65))
				{
					AddWayNode(a, 51);
					Expect(a, 65);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 66))
				{
					AddWayNode(a, 52);
					Expect(a, 66);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 67))
				{
					AddWayNode(a, 53);
					Expect(a, 67);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 68))
				{
					AddWayNode(a, 54);
					Expect(a, 68);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 69))
				{
					AddWayNode(a, 55);
					Expect(a, 69);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 70))
				{
					AddWayNode(a, 56);
					Expect(a, 70);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 71))
				{
					AddWayNode(a, 57);
					Expect(a, 71);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 72))
				{
					AddWayNode(a, 58);
					Expect(a, 72);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 73))
				{
					AddWayNode(a, 59);
					Expect(a, 73);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 74))
				{
					AddWayNode(a, 60);
					Expect(a, 74);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 75))
				{
					AddWayNode(a, 61);
					Expect(a, 75);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 76))
				{
					AddWayNode(a, 62);
					Expect(a, 76);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 77))
				{
					AddWayNode(a, 63);
					Expect(a, 77);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 78))
				{
					AddWayNode(a, 64);
					Expect(a, 78);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 79))
				{
					AddWayNode(a, 65);
					Expect(a, 79);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 80))
				{
					AddWayNode(a, 66);
					Expect(a, 80);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 81))
				{
					AddWayNode(a, 67);
					Expect(a, 81);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 82))
				{
					AddWayNode(a, 68);
					Expect(a, 82);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 83))
				{
					AddWayNode(a, 69);
					Expect(a, 83);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 84))
				{
					AddWayNode(a, 70);
					Expect(a, 84);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 85))
				{
					AddWayNode(a, 71);
					Expect(a, 85);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 86))
				{
					AddWayNode(a, 72);
					Expect(a, 86);
					c.AddFrom(a);
				}

				// Token 87 is another overlap with alternative 0's set, so alternative 73 and
				// alternative 0 both contribute when it is the lookahead.
				a.CopyFrom(b);
				if (CheckLAToken(a, 87))
				{
					AddWayNode(a, 73);
					Expect(a, 87);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 88))
				{
					AddWayNode(a, 74);
					Expect(a, 88);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 89))
				{
					AddWayNode(a, 75);
					Expect(a, 89);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 90))
				{
					AddWayNode(a, 76);
					Expect(a, 90);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 91))
				{
					AddWayNode(a, 77);
					Expect(a, 91);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 92))
				{
					AddWayNode(a, 78);
					Expect(a, 92);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 93))
				{
					AddWayNode(a, 79);
					Expect(a, 93);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 94))
				{
					AddWayNode(a, 80);
					Expect(a, 94);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 95))
				{
					AddWayNode(a, 81);
					Expect(a, 95);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 96))
				{
					AddWayNode(a, 82);
					Expect(a, 96);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 97))
				{
					AddWayNode(a, 83);
					Expect(a, 97);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 98))
				{
					AddWayNode(a, 84);
					Expect(a, 98);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 99))
				{
					AddWayNode(a, 85);
					Expect(a, 99);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 100))
				{
					AddWayNode(a, 86);
					Expect(a, 100);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 101))
				{
					AddWayNode(a, 87);
					Expect(a, 101);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 102))
				{
					AddWayNode(a, 88);
					Expect(a, 102);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 103))
				{
					AddWayNode(a, 89);
					Expect(a, 103);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 104))
				{
					AddWayNode(a, 90);
					Expect(a, 104);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 105))
				{
					AddWayNode(a, 91);
					Expect(a, 105);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 106))
				{
					AddWayNode(a, 92);
					Expect(a, 106);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 107))
				{
					AddWayNode(a, 93);
					Expect(a, 107);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 108))
				{
					AddWayNode(a, 94);
					Expect(a, 108);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 109))
				{
					AddWayNode(a, 95);
					Expect(a, 109);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 110))
				{
					AddWayNode(a, 96);
					Expect(a, 110);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 111))
				{
					AddWayNode(a, 97);
					Expect(a, 111);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 112))
				{
					AddWayNode(a, 98);
					Expect(a, 112);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 113))
				{
					AddWayNode(a, 99);
					Expect(a, 113);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 114))
				{
					AddWayNode(a, 100);
					Expect(a, 114);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 115))
				{
					AddWayNode(a, 101);
					Expect(a, 115);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 116))
				{
					AddWayNode(a, 102);
					Expect(a, 116);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 117))
				{
					AddWayNode(a, 103);
					Expect(a, 117);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 118))
				{
					AddWayNode(a, 104);
					Expect(a, 118);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 119))
				{
					AddWayNode(a, 105);
					Expect(a, 119);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 120))
				{
					AddWayNode(a, 106);
					Expect(a, 120);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 121))
				{
					AddWayNode(a, 107);
					Expect(a, 121);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 122))
				{
					AddWayNode(a, 108);
					Expect(a, 122);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 123))
				{
					AddWayNode(a, 109);
					Expect(a, 123);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 124))
				{
					AddWayNode(a, 110);
					Expect(a, 124);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 125))
				{
					AddWayNode(a, 111);
					Expect(a, 125);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 126))
				{
					AddWayNode(a, 112);
					Expect(a, 126);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 127))
				{
					AddWayNode(a, 113);
					Expect(a, 127);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 128))
				{
					AddWayNode(a, 114);
					Expect(a, 128);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 129))
				{
					AddWayNode(a, 115);
					Expect(a, 129);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 130))
				{
					AddWayNode(a, 116);
					Expect(a, 130);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 131))
				{
					AddWayNode(a, 117);
					Expect(a, 131);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 132))
				{
					AddWayNode(a, 118);
					Expect(a, 132);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 133))
				{
					AddWayNode(a, 119);
					Expect(a, 133);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 134))
				{
					AddWayNode(a, 120);
					Expect(a, 134);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 135))
				{
					AddWayNode(a, 121);
					Expect(a, 135);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 136))
				{
					AddWayNode(a, 122);
					Expect(a, 136);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 137))
				{
					AddWayNode(a, 123);
					Expect(a, 137);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 138))
				{
					AddWayNode(a, 124);
					Expect(a, 138);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 139))
				{
					AddWayNode(a, 125);
					Expect(a, 139);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 140))
				{
					AddWayNode(a, 126);
					Expect(a, 140);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 141))
				{
					AddWayNode(a, 127);
					Expect(a, 141);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 142))
				{
					AddWayNode(a, 128);
					Expect(a, 142);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 143))
				{
					AddWayNode(a, 129);
					Expect(a, 143);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 144))
				{
					AddWayNode(a, 130);
					Expect(a, 144);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 145))
				{
					AddWayNode(a, 131);
					Expect(a, 145);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 146))
				{
					AddWayNode(a, 132);
					Expect(a, 146);
					c.AddFrom(a);
				}

				// The token numbers jump from 146 to 149, so no single-token alternative takes 147
				// or 148, and neither is in alternative 0's set. From alternative 133 up to 179
				// the token equals the index plus 16: 133 takes 149, and 179 takes 195.
				a.CopyFrom(b);
				if (CheckLAToken(a, 149))
				{
					AddWayNode(a, 133);
					Expect(a, 149);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 150))
				{
					AddWayNode(a, 134);
					Expect(a, 150);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 151))
				{
					AddWayNode(a, 135);
					Expect(a, 151);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 152))
				{
					AddWayNode(a, 136);
					Expect(a, 152);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 153))
				{
					AddWayNode(a, 137);
					Expect(a, 153);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 154))
				{
					AddWayNode(a, 138);
					Expect(a, 154);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 155))
				{
					AddWayNode(a, 139);
					Expect(a, 155);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 156))
				{
					AddWayNode(a, 140);
					Expect(a, 156);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 157))
				{
					AddWayNode(a, 141);
					Expect(a, 157);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 158))
				{
					AddWayNode(a, 142);
					Expect(a, 158);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 159))
				{
					AddWayNode(a, 143);
					Expect(a, 159);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 160))
				{
					AddWayNode(a, 144);
					Expect(a, 160);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 161))
				{
					AddWayNode(a, 145);
					Expect(a, 161);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 162))
				{
					AddWayNode(a, 146);
					Expect(a, 162);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 163))
				{
					AddWayNode(a, 147);
					Expect(a, 163);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 164))
				{
					AddWayNode(a, 148);
					Expect(a, 164);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 165))
				{
					AddWayNode(a, 149);
					Expect(a, 165);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 166))
				{
					AddWayNode(a, 150);
					Expect(a, 166);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 167))
				{
					AddWayNode(a, 151);
					Expect(a, 167);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 168))
				{
					AddWayNode(a, 152);
					Expect(a, 168);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 169))
				{
					AddWayNode(a, 153);
					Expect(a, 169);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 170))
				{
					AddWayNode(a, 154);
					Expect(a, 170);
					c.AddFrom(a);
				}

				// Token 171 also opens alternative 0; the same lookahead yields a leaf parse and
				// this alternative 155, both added to c.
				a.CopyFrom(b);
				if (CheckLAToken(a, 171))
				{
					AddWayNode(a, 155);
					Expect(a, 171);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 172))
				{
					AddWayNode(a, 156);
					Expect(a, 172);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 173))
				{
					AddWayNode(a, 157);
					Expect(a, 173);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 174))
				{
					AddWayNode(a, 158);
					Expect(a, 174);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 175))
				{
					AddWayNode(a, 159);
					Expect(a, 175);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 176))
				{
					AddWayNode(a, 160);
					Expect(a, 176);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 177))
				{
					AddWayNode(a, 161);
					Expect(a, 177);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 178))
				{
					AddWayNode(a, 162);
					Expect(a, 178);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 179))
				{
					AddWayNode(a, 163);
					Expect(a, 179);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 180))
				{
					AddWayNode(a, 164);
					Expect(a, 180);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 181))
				{
					AddWayNode(a, 165);
					Expect(a, 181);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 182))
				{
					AddWayNode(a, 166);
					Expect(a, 182);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 183))
				{
					AddWayNode(a, 167);
					Expect(a, 183);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 184))
				{
					AddWayNode(a, 168);
					Expect(a, 184);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 185))
				{
					AddWayNode(a, 169);
					Expect(a, 185);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 186))
				{
					AddWayNode(a, 170);
					Expect(a, 186);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 187))
				{
					AddWayNode(a, 171);
					Expect(a, 187);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 188))
				{
					AddWayNode(a, 172);
					Expect(a, 188);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 189))
				{
					AddWayNode(a, 173);
					Expect(a, 189);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 190))
				{
					AddWayNode(a, 174);
					Expect(a, 190);
					c.AddFrom(a);
				}

				// Token 191 is in alternative 0's set as well, so alternative 175 shares that
				// lookahead with the leaf branch.
				a.CopyFrom(b);
				if (CheckLAToken(a, 191))
				{
					AddWayNode(a, 175);
					Expect(a, 191);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 192))
				{
					AddWayNode(a, 176);
					Expect(a, 192);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 193))
				{
					AddWayNode(a, 177);
					Expect(a, 193);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 194))
				{
					AddWayNode(a, 178);
					Expect(a, 194);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 195))
				{
					AddWayNode(a, 179);
					Expect(a, 195);
					c.AddFrom(a);
				}

				// Token 196 has no alternative, so the offset grows by one. Alternatives 180 to
				// 184 take the index plus 17: 180 takes 197, and 184 takes 201.
				a.CopyFrom(b);
				if (CheckLAToken(a, 197))
				{
					AddWayNode(a, 180);
					Expect(a, 197);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 198))
				{
					AddWayNode(a, 181);
					Expect(a, 198);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 199))
				{
					AddWayNode(a, 182);
					Expect(a, 199);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 200))
				{
					AddWayNode(a, 183);
					Expect(a, 200);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 201))
				{
					AddWayNode(a, 184);
					Expect(a, 201);
					c.AddFrom(a);
				}

				// Tokens 202 and 203 have no alternative. Alternatives 185 and 186 take the index
				// plus 19, giving 204 and 205.
				a.CopyFrom(b);
				if (CheckLAToken(a, 204))
				{
					AddWayNode(a, 185);
					Expect(a, 204);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 205))
				{
					AddWayNode(a, 186);
					Expect(a, 205);
					c.AddFrom(a);
				}

				// Token 206 has no alternative. From alternative 187 up to 281 the token equals
				// the index plus 20: 187 takes 207, and 281 takes 301.
				a.CopyFrom(b);
				if (CheckLAToken(a, 207))
				{
					AddWayNode(a, 187);
					Expect(a, 207);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 208))
				{
					AddWayNode(a, 188);
					Expect(a, 208);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 209))
				{
					AddWayNode(a, 189);
					Expect(a, 209);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 210))
				{
					AddWayNode(a, 190);
					Expect(a, 210);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 211))
				{
					AddWayNode(a, 191);
					Expect(a, 211);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 212))
				{
					AddWayNode(a, 192);
					Expect(a, 212);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 213))
				{
					AddWayNode(a, 193);
					Expect(a, 213);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 214))
				{
					AddWayNode(a, 194);
					Expect(a, 214);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 215))
				{
					AddWayNode(a, 195);
					Expect(a, 215);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 216))
				{
					AddWayNode(a, 196);
					Expect(a, 216);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 217))
				{
					AddWayNode(a, 197);
					Expect(a, 217);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 218))
				{
					AddWayNode(a, 198);
					Expect(a, 218);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 219))
				{
					AddWayNode(a, 199);
					Expect(a, 219);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 220))
				{
					AddWayNode(a, 200);
					Expect(a, 220);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 221))
				{
					AddWayNode(a, 201);
					Expect(a, 221);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 222))
				{
					AddWayNode(a, 202);
					Expect(a, 222);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 223))
				{
					AddWayNode(a, 203);
					Expect(a, 223);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 224))
				{
					AddWayNode(a, 204);
					Expect(a, 224);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 225))
				{
					AddWayNode(a, 205);
					Expect(a, 225);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 226))
				{
					AddWayNode(a, 206);
					Expect(a, 226);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 227))
				{
					AddWayNode(a, 207);
					Expect(a, 227);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 228))
				{
					AddWayNode(a, 208);
					Expect(a, 228);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 229))
				{
					AddWayNode(a, 209);
					Expect(a, 229);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 230))
				{
					AddWayNode(a, 210);
					Expect(a, 230);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 231))
				{
					AddWayNode(a, 211);
					Expect(a, 231);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 232))
				{
					AddWayNode(a, 212);
					Expect(a, 232);
					c.AddFrom(a);
				}

				// Token 233 is the last overlap with alternative 0's set; alternative 213 and the
				// leaf branch both match it.
				a.CopyFrom(b);
				if (CheckLAToken(a, 233))
				{
					AddWayNode(a, 213);
					Expect(a, 233);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 234))
				{
					AddWayNode(a, 214);
					Expect(a, 234);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 235))
				{
					AddWayNode(a, 215);
					Expect(a, 235);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 236))
				{
					AddWayNode(a, 216);
					Expect(a, 236);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 237))
				{
					AddWayNode(a, 217);
					Expect(a, 237);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 238))
				{
					AddWayNode(a, 218);
					Expect(a, 238);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 239))
				{
					AddWayNode(a, 219);
					Expect(a, 239);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 240))
				{
					AddWayNode(a, 220);
					Expect(a, 240);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 241))
				{
					AddWayNode(a, 221);
					Expect(a, 241);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 242))
				{
					AddWayNode(a, 222);
					Expect(a, 242);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 243))
				{
					AddWayNode(a, 223);
					Expect(a, 243);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 244))
				{
					AddWayNode(a, 224);
					Expect(a, 244);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 245))
				{
					AddWayNode(a, 225);
					Expect(a, 245);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 246))
				{
					AddWayNode(a, 226);
					Expect(a, 246);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 247))
				{
					AddWayNode(a, 227);
					Expect(a, 247);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 248))
				{
					AddWayNode(a, 228);
					Expect(a, 248);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 249))
				{
					AddWayNode(a, 229);
					Expect(a, 249);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 250))
				{
					AddWayNode(a, 230);
					Expect(a, 250);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 251))
				{
					AddWayNode(a, 231);
					Expect(a, 251);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 252))
				{
					AddWayNode(a, 232);
					Expect(a, 252);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 253))
				{
					AddWayNode(a, 233);
					Expect(a, 253);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 254))
				{
					AddWayNode(a, 234);
					Expect(a, 254);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 255))
				{
					AddWayNode(a, 235);
					Expect(a, 255);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 256))
				{
					AddWayNode(a, 236);
					Expect(a, 256);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 257))
				{
					AddWayNode(a, 237);
					Expect(a, 257);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 258))
				{
					AddWayNode(a, 238);
					Expect(a, 258);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 259))
				{
					AddWayNode(a, 239);
					Expect(a, 259);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 260))
				{
					AddWayNode(a, 240);
					Expect(a, 260);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 261))
				{
					AddWayNode(a, 241);
					Expect(a, 261);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 262))
				{
					AddWayNode(a, 242);
					Expect(a, 262);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 263))
				{
					AddWayNode(a, 243);
					Expect(a, 263);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 264))
				{
					AddWayNode(a, 244);
					Expect(a, 264);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 265))
				{
					AddWayNode(a, 245);
					Expect(a, 265);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 266))
				{
					AddWayNode(a, 246);
					Expect(a, 266);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 267))
				{
					AddWayNode(a, 247);
					Expect(a, 267);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 268))
				{
					AddWayNode(a, 248);
					Expect(a, 268);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 269))
				{
					AddWayNode(a, 249);
					Expect(a, 269);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 270))
				{
					AddWayNode(a, 250);
					Expect(a, 270);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 271))
				{
					AddWayNode(a, 251);
					Expect(a, 271);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 272))
				{
					AddWayNode(a, 252);
					Expect(a, 272);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 273))
				{
					AddWayNode(a, 253);
					Expect(a, 273);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 274))
				{
					AddWayNode(a, 254);
					Expect(a, 274);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 275))
				{
					AddWayNode(a, 255);
					Expect(a, 275);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 276))
				{
					AddWayNode(a, 256);
					Expect(a, 276);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 277))
				{
					AddWayNode(a, 257);
					Expect(a, 277);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 278))
				{
					AddWayNode(a, 258);
					Expect(a, 278);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 279))
				{
					AddWayNode(a, 259);
					Expect(a, 279);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 280))
				{
					AddWayNode(a, 260);
					Expect(a, 280);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 281))
				{
					AddWayNode(a, 261);
					Expect(a, 281);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 282))
				{
					AddWayNode(a, 262);
					Expect(a, 282);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 283))
				{
					AddWayNode(a, 263);
					Expect(a, 283);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 284))
				{
					AddWayNode(a, 264);
					Expect(a, 284);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 285))
				{
					AddWayNode(a, 265);
					Expect(a, 285);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 286))
				{
					AddWayNode(a, 266);
					Expect(a, 286);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 287))
				{
					AddWayNode(a, 267);
					Expect(a, 287);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 288))
				{
					AddWayNode(a, 268);
					Expect(a, 288);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 289))
				{
					AddWayNode(a, 269);
					Expect(a, 289);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 290))
				{
					AddWayNode(a, 270);
					Expect(a, 290);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 291))
				{
					AddWayNode(a, 271);
					Expect(a, 291);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 292))
				{
					AddWayNode(a, 272);
					Expect(a, 292);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 293))
				{
					AddWayNode(a, 273);
					Expect(a, 293);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 294))
				{
					AddWayNode(a, 274);
					Expect(a, 294);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 295))
				{
					AddWayNode(a, 275);
					Expect(a, 295);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 296))
				{
					AddWayNode(a, 276);
					Expect(a, 296);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 297))
				{
					AddWayNode(a, 277);
					Expect(a, 297);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 298))
				{
					AddWayNode(a, 278);
					Expect(a, 298);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 299))
				{
					AddWayNode(a, 279);
					Expect(a, 299);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 300))
				{
					AddWayNode(a, 280);
					Expect(a, 300);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, 301))
				{
					AddWayNode(a, 281);
					Expect(a, 301);
					c.AddFrom(a);
				}

				// Token 302 has no alternative, so the last two branches use the index plus 21:
				// alternative 282 takes 303.
				a.CopyFrom(b);
				if (CheckLAToken(a, 303))
				{
					AddWayNode(a, 282);
					Expect(a, 303);
					c.AddFrom(a);
				}

				// The final alternative, 283, takes token 304, the highest token number tested.
				// For any token in neither alternative 0's set nor a single-token branch (such as
				// 147, 148, 196, 202, 203, 206 or 302), no branch adds to c.
				a.CopyFrom(b);
				if (CheckLAToken(a, 304))
				{
					AddWayNode(a, 283);
					Expect(a, 304);
					c.AddFrom(a);
				}

				// Hands the gathered results to the caller's list. This step is what turns the
				// per-branch copies into the method's result; it runs only when every branch
				// completed without throwing, and it must come before the finally blocks return c
				// to the cache.
				a.MoveFrom(c);
			}
			finally
			{
				// Returns c to WayPointListCache whether the alternatives completed or threw,
				// after its contents were moved into a on the normal path. It is released before b
				// because it was acquired after b.
				WayPointListCache.Put(c);
			}
		}
		finally
		{
			// Returns the snapshot list b last, on both the normal and the exceptional path; on
			// the early return for an empty list no list was borrowed, so nothing is returned
			// here.
			WayPointListCache.Put(b);
		}
	}
}
