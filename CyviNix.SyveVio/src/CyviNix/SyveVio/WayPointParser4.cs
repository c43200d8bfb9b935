/*
 * The method lgt moves a list of parse positions forward over one token from a fixed set of 204
 * alternatives. It first saves the incoming list in a pooled list. For each alternative it then
 * refills the working list from that saved copy and tests the lookahead with CheckLAToken. On a
 * match it records the alternative's index with AddWayNode, consumes the token with Expect, and
 * appends the result to a second pooled collector. The tests are separate if statements, so every
 * alternative is tried and any number can add to the collector, whose contents finally go back
 * into the caller's list.
 */
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	internal partial class WayPointParser4 : BaseParser
	{
		/// <summary>
		/// Rewrites the caller's list in place and returns nothing, so the caller sees the outcome
		/// only through WayPoints after the call. The argument must not be null, because Count is
		/// read before anything else happens.
		/// </summary>
		protected void lgt(WayPointList WayPoints)
		{
			// With no positions to advance, the method leaves WayPoints as it is and never touches
			// WayPointListCache, so no pooled list is taken or needs returning on this path.
			if (WayPoints.Count == 0)
				return;
			// pre holds the entry positions for the rest of the method, and every alternative
			// below starts from it, so nothing after the next statement may change it. It is
			// borrowed from the cache and must be handed back once, which the outer finally does.
			WayPointList pre = WayPointListCache.Get();
			// The outer try begins before MoveFrom and before the second Get. This way pre returns
			// to the cache even if either of those, or any later CheckLAToken, AddWayNode or
			// Expect call, throws.
			try
			{
			// The entry positions go into pre here. From this point WayPoints serves as scratch
			// space that each alternative refills from pre with CopyFrom before its test.
			pre.MoveFrom(WayPoints);
			
			
			// ruleWayPoint gathers the lists produced by every alternative whose test passes.
			// Results are added with AddFrom after each successful branch, so outcomes of several
			// alternatives are placed together instead of one replacing another.
			WayPointList ruleWayPoint = WayPointListCache.Get();
			// This try/finally nests inside the outer one, so ruleWayPoint is put back before pre,
			// whether the method leaves normally or by an exception.
			try
			{
			
			// A refill comes before every test, including this first one, because the working list
			// was emptied into pre above. Without these refills, each later test would see the
			// list as the previous alternative's Expect left it, not the entry positions.
			WayPoints.CopyFrom(pre);
			// Alternative 0 is taken only when CheckLAToken accepts token 257 for the refilled
			// list. When it rejects, nothing is added, and control falls through to the next
			// refill.
			if (CheckLAToken(WayPoints, 257)) 
			{
				// AddWayNode runs before Expect, so the alternative index, here 0, is attached
				// while the list still stands before the token. Expect then moves past token 257.
				AddWayNode(WayPoints, 0);
				// Expect is reached only inside a passed CheckLAToken test, so it is never asked
				// for a token that the lookahead check just ruled out for this list.
				Expect(WayPoints, 257);
				// The list as it stands after Expect is appended to the collector. The next refill
				// overwrites the working list, so this append is the only place this alternative's
				// outcome survives.
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			// This refill throws away whatever alternative 0 did to the working list, so
			// alternative 1 is judged on the entry positions alone.
			WayPoints.CopyFrom(pre);
			// Worked trace: if the test for 246 passes, AddWayNode receives 1 and Expect receives
			// 246. The index and the token are separate values, and the index just counts the
			// blocks in order.
			if (CheckLAToken(WayPoints, 246)) 
			{
				AddWayNode(WayPoints, 1);
				Expect(WayPoints, 246);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Each alternative is a self-contained block of refill, test, AddWayNode, Expect and
			// AddFrom, and no block reads a result from an earlier one. Its index is written as a
			// literal in its AddWayNode call, so the index stays with the block if the block is
			// moved.
			if (CheckLAToken(WayPoints, 250)) 
			{
				AddWayNode(WayPoints, 2);
				Expect(WayPoints, 250);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// The indices rise by one per block, but the tokens are not sorted: 410 follows 250,
			// and 249 follows 410. Results reach ruleWayPoint in block order, not in any numeric
			// order of the tokens.
			if (CheckLAToken(WayPoints, 410)) 
			{
				AddWayNode(WayPoints, 3);
				Expect(WayPoints, 410);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 249)) 
			{
				AddWayNode(WayPoints, 4);
				Expect(WayPoints, 249);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// These are independent if statements, not an else-if chain, so a passing test for 249
			// does not stop the test for 411 from running. If CheckLAToken accepts both for the
			// refilled list, both outcomes are appended.
			if (CheckLAToken(WayPoints, 411)) 
			{
				AddWayNode(WayPoints, 5);
				Expect(WayPoints, 411);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 285)) 
			{
				AddWayNode(WayPoints, 6);
				Expect(WayPoints, 285);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 412)) 
			{
				AddWayNode(WayPoints, 7);
				Expect(WayPoints, 412);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// If Expect throws inside a block, control leaves through both finally blocks with
			// ruleWayPoint only partly filled. The final MoveFrom is then skipped, so no partial
			// collection is handed to WayPoints by this method.
			if (CheckLAToken(WayPoints, 339)) 
			{
				AddWayNode(WayPoints, 8);
				Expect(WayPoints, 339);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 225)) 
			{
				AddWayNode(WayPoints, 9);
				Expect(WayPoints, 225);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 222)) 
			{
				AddWayNode(WayPoints, 10);
				Expect(WayPoints, 222);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 279)) 
			{
				AddWayNode(WayPoints, 11);
				Expect(WayPoints, 279);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 413)) 
			{
				AddWayNode(WayPoints, 12);
				Expect(WayPoints, 413);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 306)) 
			{
				AddWayNode(WayPoints, 13);
				Expect(WayPoints, 306);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 303)) 
			{
				AddWayNode(WayPoints, 14);
				Expect(WayPoints, 303);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 307)) 
			{
				AddWayNode(WayPoints, 15);
				Expect(WayPoints, 307);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 414)) 
			{
				AddWayNode(WayPoints, 16);
				Expect(WayPoints, 414);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 415)) 
			{
				AddWayNode(WayPoints, 17);
				Expect(WayPoints, 415);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// At index 18 the token drops to two digits, 74, followed by 79 and 80 at indices 19
			// and 20. This shows the index cannot be computed from the token. Inserting a block
			// while keeping indices consecutive means renumbering every later AddWayNode call by
			// hand.
			if (CheckLAToken(WayPoints, 74)) 
			{
				AddWayNode(WayPoints, 18);
				Expect(WayPoints, 74);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 79)) 
			{
				AddWayNode(WayPoints, 19);
				Expect(WayPoints, 79);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 80)) 
			{
				AddWayNode(WayPoints, 20);
				Expect(WayPoints, 80);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 312)) 
			{
				AddWayNode(WayPoints, 21);
				Expect(WayPoints, 312);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 304)) 
			{
				AddWayNode(WayPoints, 22);
				Expect(WayPoints, 304);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 255)) 
			{
				AddWayNode(WayPoints, 23);
				Expect(WayPoints, 255);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 239)) 
			{
				AddWayNode(WayPoints, 24);
				Expect(WayPoints, 239);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 247)) 
			{
				AddWayNode(WayPoints, 25);
				Expect(WayPoints, 247);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 262)) 
			{
				AddWayNode(WayPoints, 26);
				Expect(WayPoints, 262);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 227)) 
			{
				AddWayNode(WayPoints, 27);
				Expect(WayPoints, 227);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 354)) 
			{
				AddWayNode(WayPoints, 28);
				Expect(WayPoints, 354);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Tokens 377 through 386 map to indices 29 through 38 in one unbroken run, with token
			// and index each rising by one per block. Token 215 breaks the run at index 39, and
			// 387 and 388 resume it at 40 and 41.
			if (CheckLAToken(WayPoints, 377)) 
			{
				AddWayNode(WayPoints, 29);
				Expect(WayPoints, 377);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 378)) 
			{
				AddWayNode(WayPoints, 30);
				Expect(WayPoints, 378);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 379)) 
			{
				AddWayNode(WayPoints, 31);
				Expect(WayPoints, 379);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 380)) 
			{
				AddWayNode(WayPoints, 32);
				Expect(WayPoints, 380);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 381)) 
			{
				AddWayNode(WayPoints, 33);
				Expect(WayPoints, 381);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 382)) 
			{
				AddWayNode(WayPoints, 34);
				Expect(WayPoints, 382);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 383)) 
			{
				AddWayNode(WayPoints, 35);
				Expect(WayPoints, 383);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 384)) 
			{
				AddWayNode(WayPoints, 36);
				Expect(WayPoints, 384);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 385)) 
			{
				AddWayNode(WayPoints, 37);
				Expect(WayPoints, 385);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 386)) 
			{
				AddWayNode(WayPoints, 38);
				Expect(WayPoints, 386);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 215)) 
			{
				AddWayNode(WayPoints, 39);
				Expect(WayPoints, 215);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 387)) 
			{
				AddWayNode(WayPoints, 40);
				Expect(WayPoints, 387);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 388)) 
			{
				AddWayNode(WayPoints, 41);
				Expect(WayPoints, 388);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Token 416 at index 42 sits between 388 and 389, so the tokens around here run 387,
			// 388, 416, 389, 390, 391, while the indices run 40 to 45 without a gap.
			if (CheckLAToken(WayPoints, 416)) 
			{
				AddWayNode(WayPoints, 42);
				Expect(WayPoints, 416);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 389)) 
			{
				AddWayNode(WayPoints, 43);
				Expect(WayPoints, 389);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 390)) 
			{
				AddWayNode(WayPoints, 44);
				Expect(WayPoints, 390);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 391)) 
			{
				AddWayNode(WayPoints, 45);
				Expect(WayPoints, 391);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 286)) 
			{
				AddWayNode(WayPoints, 46);
				Expect(WayPoints, 286);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 392)) 
			{
				AddWayNode(WayPoints, 47);
				Expect(WayPoints, 392);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 337)) 
			{
				AddWayNode(WayPoints, 48);
				Expect(WayPoints, 337);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 393)) 
			{
				AddWayNode(WayPoints, 49);
				Expect(WayPoints, 393);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 228)) 
			{
				AddWayNode(WayPoints, 50);
				Expect(WayPoints, 228);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 234)) 
			{
				AddWayNode(WayPoints, 51);
				Expect(WayPoints, 234);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 355)) 
			{
				AddWayNode(WayPoints, 52);
				Expect(WayPoints, 355);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 356)) 
			{
				AddWayNode(WayPoints, 53);
				Expect(WayPoints, 356);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Token 396 at index 54 comes before 394 and 395 at indices 55 and 56. Swapping these
			// blocks while renumbering their indices would change which index each of these tokens
			// records.
			if (CheckLAToken(WayPoints, 396)) 
			{
				AddWayNode(WayPoints, 54);
				Expect(WayPoints, 396);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 394)) 
			{
				AddWayNode(WayPoints, 55);
				Expect(WayPoints, 394);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 395)) 
			{
				AddWayNode(WayPoints, 56);
				Expect(WayPoints, 395);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// From index 57 to 69 the tokens run from 397 up to 409 in order. Each block is the
			// same five steps with only the token and the index changed, so here the index is
			// always the token minus 340.
			if (CheckLAToken(WayPoints, 397)) 
			{
				AddWayNode(WayPoints, 57);
				Expect(WayPoints, 397);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 398)) 
			{
				AddWayNode(WayPoints, 58);
				Expect(WayPoints, 398);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 399)) 
			{
				AddWayNode(WayPoints, 59);
				Expect(WayPoints, 399);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 400)) 
			{
				AddWayNode(WayPoints, 60);
				Expect(WayPoints, 400);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 401)) 
			{
				AddWayNode(WayPoints, 61);
				Expect(WayPoints, 401);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 402)) 
			{
				AddWayNode(WayPoints, 62);
				Expect(WayPoints, 402);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 403)) 
			{
				AddWayNode(WayPoints, 63);
				Expect(WayPoints, 403);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 404)) 
			{
				AddWayNode(WayPoints, 64);
				Expect(WayPoints, 404);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 405)) 
			{
				AddWayNode(WayPoints, 65);
				Expect(WayPoints, 405);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 406)) 
			{
				AddWayNode(WayPoints, 66);
				Expect(WayPoints, 406);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 407)) 
			{
				AddWayNode(WayPoints, 67);
				Expect(WayPoints, 407);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 408)) 
			{
				AddWayNode(WayPoints, 68);
				Expect(WayPoints, 408);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 409)) 
			{
				AddWayNode(WayPoints, 69);
				Expect(WayPoints, 409);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 211)) 
			{
				AddWayNode(WayPoints, 70);
				Expect(WayPoints, 211);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// The number of alternatives is fixed in the code itself. No table or loop drives
			// these tests, so adding an alternative means adding a whole block with its own
			// refill, test, AddWayNode, Expect and AddFrom.
			if (CheckLAToken(WayPoints, 283)) 
			{
				AddWayNode(WayPoints, 71);
				Expect(WayPoints, 283);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 224)) 
			{
				AddWayNode(WayPoints, 72);
				Expect(WayPoints, 224);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 314)) 
			{
				AddWayNode(WayPoints, 73);
				Expect(WayPoints, 314);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 242)) 
			{
				AddWayNode(WayPoints, 74);
				Expect(WayPoints, 242);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 313)) 
			{
				AddWayNode(WayPoints, 75);
				Expect(WayPoints, 313);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 375)) 
			{
				AddWayNode(WayPoints, 76);
				Expect(WayPoints, 375);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 376)) 
			{
				AddWayNode(WayPoints, 77);
				Expect(WayPoints, 376);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 277)) 
			{
				AddWayNode(WayPoints, 78);
				Expect(WayPoints, 277);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 417)) 
			{
				AddWayNode(WayPoints, 79);
				Expect(WayPoints, 417);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 418)) 
			{
				AddWayNode(WayPoints, 80);
				Expect(WayPoints, 418);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Token 114 at index 81 is tested like any other. Whether a block fires depends only
			// on what CheckLAToken reports for the freshly refilled list, not on the token's size
			// or its place in the chain.
			if (CheckLAToken(WayPoints, 114)) 
			{
				AddWayNode(WayPoints, 81);
				Expect(WayPoints, 114);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 329)) 
			{
				AddWayNode(WayPoints, 82);
				Expect(WayPoints, 329);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 330)) 
			{
				AddWayNode(WayPoints, 83);
				Expect(WayPoints, 330);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 331)) 
			{
				AddWayNode(WayPoints, 84);
				Expect(WayPoints, 331);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 237)) 
			{
				AddWayNode(WayPoints, 85);
				Expect(WayPoints, 237);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 374)) 
			{
				AddWayNode(WayPoints, 86);
				Expect(WayPoints, 374);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 238)) 
			{
				AddWayNode(WayPoints, 87);
				Expect(WayPoints, 238);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 373)) 
			{
				AddWayNode(WayPoints, 88);
				Expect(WayPoints, 373);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 124)) 
			{
				AddWayNode(WayPoints, 89);
				Expect(WayPoints, 124);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 226)) 
			{
				AddWayNode(WayPoints, 90);
				Expect(WayPoints, 226);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Each alternative costs one CopyFrom from pre whether or not its test passes. Once
			// past the Count check, a call therefore always performs 204 refills and 204 lookahead
			// tests, no matter how many of them succeed.
			if (CheckLAToken(WayPoints, 302)) 
			{
				AddWayNode(WayPoints, 91);
				Expect(WayPoints, 302);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 229)) 
			{
				AddWayNode(WayPoints, 92);
				Expect(WayPoints, 229);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 241)) 
			{
				AddWayNode(WayPoints, 93);
				Expect(WayPoints, 241);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 324)) 
			{
				AddWayNode(WayPoints, 94);
				Expect(WayPoints, 324);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 316)) 
			{
				AddWayNode(WayPoints, 95);
				Expect(WayPoints, 316);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 323)) 
			{
				AddWayNode(WayPoints, 96);
				Expect(WayPoints, 323);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 321)) 
			{
				AddWayNode(WayPoints, 97);
				Expect(WayPoints, 321);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 315)) 
			{
				AddWayNode(WayPoints, 98);
				Expect(WayPoints, 315);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 301)) 
			{
				AddWayNode(WayPoints, 99);
				Expect(WayPoints, 301);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Index 100 pairs with token 419. Traced: the refill restores the entry positions,
			// CheckLAToken looks for 419, and on success AddWayNode records 100 and Expect
			// consumes 419.
			if (CheckLAToken(WayPoints, 419)) 
			{
				AddWayNode(WayPoints, 100);
				Expect(WayPoints, 419);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 300)) 
			{
				AddWayNode(WayPoints, 101);
				Expect(WayPoints, 300);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 322)) 
			{
				AddWayNode(WayPoints, 102);
				Expect(WayPoints, 322);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 317)) 
			{
				AddWayNode(WayPoints, 103);
				Expect(WayPoints, 317);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 325)) 
			{
				AddWayNode(WayPoints, 104);
				Expect(WayPoints, 325);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 420)) 
			{
				AddWayNode(WayPoints, 105);
				Expect(WayPoints, 420);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 216)) 
			{
				AddWayNode(WayPoints, 106);
				Expect(WayPoints, 216);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 372)) 
			{
				AddWayNode(WayPoints, 107);
				Expect(WayPoints, 372);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 357)) 
			{
				AddWayNode(WayPoints, 108);
				Expect(WayPoints, 357);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 358)) 
			{
				AddWayNode(WayPoints, 109);
				Expect(WayPoints, 358);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 326)) 
			{
				AddWayNode(WayPoints, 110);
				Expect(WayPoints, 326);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 421)) 
			{
				AddWayNode(WayPoints, 111);
				Expect(WayPoints, 421);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Tokens 421, 422 and 423 take indices 111, 112 and 113, another short run where token
			// and index advance together.
			if (CheckLAToken(WayPoints, 422)) 
			{
				AddWayNode(WayPoints, 112);
				Expect(WayPoints, 422);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 423)) 
			{
				AddWayNode(WayPoints, 113);
				Expect(WayPoints, 423);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 212)) 
			{
				AddWayNode(WayPoints, 114);
				Expect(WayPoints, 212);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 217)) 
			{
				AddWayNode(WayPoints, 115);
				Expect(WayPoints, 217);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 230)) 
			{
				AddWayNode(WayPoints, 116);
				Expect(WayPoints, 230);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 359)) 
			{
				AddWayNode(WayPoints, 117);
				Expect(WayPoints, 359);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 232)) 
			{
				AddWayNode(WayPoints, 118);
				Expect(WayPoints, 232);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 287)) 
			{
				AddWayNode(WayPoints, 119);
				Expect(WayPoints, 287);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 333)) 
			{
				AddWayNode(WayPoints, 120);
				Expect(WayPoints, 333);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 248)) 
			{
				AddWayNode(WayPoints, 121);
				Expect(WayPoints, 248);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 336)) 
			{
				AddWayNode(WayPoints, 122);
				Expect(WayPoints, 336);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 149)) 
			{
				AddWayNode(WayPoints, 123);
				Expect(WayPoints, 149);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 299)) 
			{
				AddWayNode(WayPoints, 124);
				Expect(WayPoints, 299);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Here the tokens fall while the indices rise: 299 at 124, 298 at 125, 297 at 126.
			// This again shows that only block position sets the index.
			if (CheckLAToken(WayPoints, 298)) 
			{
				AddWayNode(WayPoints, 125);
				Expect(WayPoints, 298);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 297)) 
			{
				AddWayNode(WayPoints, 126);
				Expect(WayPoints, 297);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 334)) 
			{
				AddWayNode(WayPoints, 127);
				Expect(WayPoints, 334);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 245)) 
			{
				AddWayNode(WayPoints, 128);
				Expect(WayPoints, 245);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Tokens 360 to 363 take indices 129 to 132, each block testing the next token up.
			if (CheckLAToken(WayPoints, 360)) 
			{
				AddWayNode(WayPoints, 129);
				Expect(WayPoints, 360);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 361)) 
			{
				AddWayNode(WayPoints, 130);
				Expect(WayPoints, 361);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 362)) 
			{
				AddWayNode(WayPoints, 131);
				Expect(WayPoints, 362);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 363)) 
			{
				AddWayNode(WayPoints, 132);
				Expect(WayPoints, 363);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 157)) 
			{
				AddWayNode(WayPoints, 133);
				Expect(WayPoints, 157);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 235)) 
			{
				AddWayNode(WayPoints, 134);
				Expect(WayPoints, 235);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 353)) 
			{
				AddWayNode(WayPoints, 135);
				Expect(WayPoints, 353);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 364)) 
			{
				AddWayNode(WayPoints, 136);
				Expect(WayPoints, 364);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 236)) 
			{
				AddWayNode(WayPoints, 137);
				Expect(WayPoints, 236);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 223)) 
			{
				AddWayNode(WayPoints, 138);
				Expect(WayPoints, 223);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 252)) 
			{
				AddWayNode(WayPoints, 139);
				Expect(WayPoints, 252);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Token 213 at index 140 and token 214 at index 142 are separated by 365 at 141, so
			// neighbouring token numbers do not get neighbouring indices.
			if (CheckLAToken(WayPoints, 213)) 
			{
				AddWayNode(WayPoints, 140);
				Expect(WayPoints, 213);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 365)) 
			{
				AddWayNode(WayPoints, 141);
				Expect(WayPoints, 365);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 214)) 
			{
				AddWayNode(WayPoints, 142);
				Expect(WayPoints, 214);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 424)) 
			{
				AddWayNode(WayPoints, 143);
				Expect(WayPoints, 424);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 320)) 
			{
				AddWayNode(WayPoints, 144);
				Expect(WayPoints, 320);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 318)) 
			{
				AddWayNode(WayPoints, 145);
				Expect(WayPoints, 318);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 174)) 
			{
				AddWayNode(WayPoints, 146);
				Expect(WayPoints, 174);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 366)) 
			{
				AddWayNode(WayPoints, 147);
				Expect(WayPoints, 366);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 233)) 
			{
				AddWayNode(WayPoints, 148);
				Expect(WayPoints, 233);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Tokens 425, 426 and 427 take indices 149, 150 and 151.
			if (CheckLAToken(WayPoints, 425)) 
			{
				AddWayNode(WayPoints, 149);
				Expect(WayPoints, 425);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 426)) 
			{
				AddWayNode(WayPoints, 150);
				Expect(WayPoints, 426);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 427)) 
			{
				AddWayNode(WayPoints, 151);
				Expect(WayPoints, 427);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 367)) 
			{
				AddWayNode(WayPoints, 152);
				Expect(WayPoints, 367);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 428)) 
			{
				AddWayNode(WayPoints, 153);
				Expect(WayPoints, 428);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 319)) 
			{
				AddWayNode(WayPoints, 154);
				Expect(WayPoints, 319);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 280)) 
			{
				AddWayNode(WayPoints, 155);
				Expect(WayPoints, 280);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 368)) 
			{
				AddWayNode(WayPoints, 156);
				Expect(WayPoints, 368);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 369)) 
			{
				AddWayNode(WayPoints, 157);
				Expect(WayPoints, 369);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 338)) 
			{
				AddWayNode(WayPoints, 158);
				Expect(WayPoints, 338);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 221)) 
			{
				AddWayNode(WayPoints, 159);
				Expect(WayPoints, 221);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Token 273 at index 160 is followed by 429 and 430 at 161 and 162.
			if (CheckLAToken(WayPoints, 273)) 
			{
				AddWayNode(WayPoints, 160);
				Expect(WayPoints, 273);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 429)) 
			{
				AddWayNode(WayPoints, 161);
				Expect(WayPoints, 429);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 430)) 
			{
				AddWayNode(WayPoints, 162);
				Expect(WayPoints, 430);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 261)) 
			{
				AddWayNode(WayPoints, 163);
				Expect(WayPoints, 261);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 288)) 
			{
				AddWayNode(WayPoints, 164);
				Expect(WayPoints, 288);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 281)) 
			{
				AddWayNode(WayPoints, 165);
				Expect(WayPoints, 281);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 251)) 
			{
				AddWayNode(WayPoints, 166);
				Expect(WayPoints, 251);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 328)) 
			{
				AddWayNode(WayPoints, 167);
				Expect(WayPoints, 328);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 327)) 
			{
				AddWayNode(WayPoints, 168);
				Expect(WayPoints, 327);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 335)) 
			{
				AddWayNode(WayPoints, 169);
				Expect(WayPoints, 335);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 431)) 
			{
				AddWayNode(WayPoints, 170);
				Expect(WayPoints, 431);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 231)) 
			{
				AddWayNode(WayPoints, 171);
				Expect(WayPoints, 231);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 370)) 
			{
				AddWayNode(WayPoints, 172);
				Expect(WayPoints, 370);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 289)) 
			{
				AddWayNode(WayPoints, 173);
				Expect(WayPoints, 289);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 432)) 
			{
				AddWayNode(WayPoints, 174);
				Expect(WayPoints, 432);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 433)) 
			{
				AddWayNode(WayPoints, 175);
				Expect(WayPoints, 433);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 240)) 
			{
				AddWayNode(WayPoints, 176);
				Expect(WayPoints, 240);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 434)) 
			{
				AddWayNode(WayPoints, 177);
				Expect(WayPoints, 434);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Tokens 308, 311, 309 and 310 take indices 178 to 181 in that order, so 311 records a
			// lower index than 309 and 310.
			if (CheckLAToken(WayPoints, 308)) 
			{
				AddWayNode(WayPoints, 178);
				Expect(WayPoints, 308);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 311)) 
			{
				AddWayNode(WayPoints, 179);
				Expect(WayPoints, 311);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 309)) 
			{
				AddWayNode(WayPoints, 180);
				Expect(WayPoints, 309);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 310)) 
			{
				AddWayNode(WayPoints, 181);
				Expect(WayPoints, 310);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 371)) 
			{
				AddWayNode(WayPoints, 182);
				Expect(WayPoints, 371);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 244)) 
			{
				AddWayNode(WayPoints, 183);
				Expect(WayPoints, 244);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 253)) 
			{
				AddWayNode(WayPoints, 184);
				Expect(WayPoints, 253);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 254)) 
			{
				AddWayNode(WayPoints, 185);
				Expect(WayPoints, 254);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 256)) 
			{
				AddWayNode(WayPoints, 186);
				Expect(WayPoints, 256);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 305)) 
			{
				AddWayNode(WayPoints, 187);
				Expect(WayPoints, 305);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Tokens 294, 295 and 296 take indices 188, 189 and 190.
			if (CheckLAToken(WayPoints, 294)) 
			{
				AddWayNode(WayPoints, 188);
				Expect(WayPoints, 294);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 295)) 
			{
				AddWayNode(WayPoints, 189);
				Expect(WayPoints, 295);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 296)) 
			{
				AddWayNode(WayPoints, 190);
				Expect(WayPoints, 296);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// The last thirteen alternatives, indices 191 through 203, test tokens 14 through 26
			// in order. In this stretch the index is always the token plus 177; for example, token
			// 20 gives 197.
			if (CheckLAToken(WayPoints, 14)) 
			{
				AddWayNode(WayPoints, 191);
				Expect(WayPoints, 14);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 15)) 
			{
				AddWayNode(WayPoints, 192);
				Expect(WayPoints, 15);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 16)) 
			{
				AddWayNode(WayPoints, 193);
				Expect(WayPoints, 16);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 17)) 
			{
				AddWayNode(WayPoints, 194);
				Expect(WayPoints, 17);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 18)) 
			{
				AddWayNode(WayPoints, 195);
				Expect(WayPoints, 18);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 19)) 
			{
				AddWayNode(WayPoints, 196);
				Expect(WayPoints, 19);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 20)) 
			{
				AddWayNode(WayPoints, 197);
				Expect(WayPoints, 20);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 21)) 
			{
				AddWayNode(WayPoints, 198);
				Expect(WayPoints, 21);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 22)) 
			{
				AddWayNode(WayPoints, 199);
				Expect(WayPoints, 22);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 23)) 
			{
				AddWayNode(WayPoints, 200);
				Expect(WayPoints, 23);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 24)) 
			{
				AddWayNode(WayPoints, 201);
				Expect(WayPoints, 24);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			if (CheckLAToken(WayPoints, 25)) 
			{
				AddWayNode(WayPoints, 202);
				Expect(WayPoints, 25);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			WayPoints.CopyFrom(pre);
			// Alternative 203 is the last block. It still starts from a fresh refill, and nothing
			// after it refills the working list, so WayPoints holds this last block's scratch
			// state until the MoveFrom below.
			if (CheckLAToken(WayPoints, 26)) 
			{
				AddWayNode(WayPoints, 203);
				Expect(WayPoints, 26);
				ruleWayPoint.AddFrom(WayPoints);
			}
	
			// Only here do the collected outcomes reach the caller's list. Without this line the
			// caller would get the scratch state left by alternative 203 instead of the results of
			// all passing alternatives. If no test passed, no AddFrom call ran and this method
			// added nothing to ruleWayPoint.
			WayPoints.MoveFrom(ruleWayPoint);
			}
			finally
			{
				// This Put also runs when a CheckLAToken, AddWayNode or Expect call throws
				// part-way through the chain, so an exception does not keep the collector out of
				// the cache.
				WayPointListCache.Put(ruleWayPoint);
			}
			}
			finally
			{
				// pre is returned last, after ruleWayPoint, the reverse of the order the two were
				// taken. The return covers every path past the Count check, including one where
				// the second Get itself throws.
				WayPointListCache.Put(pre);
			}
		}
	}
}
