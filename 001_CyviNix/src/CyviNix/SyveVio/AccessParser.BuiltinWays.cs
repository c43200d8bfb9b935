/*
 * Matches one token out of a fixed set of 119 alternatives against a set of parse way points, and
 * carries forward every way point that can accept its token. Alt35 saves the incoming way points
 * first. For each alternative it restores them, tests the lookahead with CheckLAToken, tags them
 * with the alternative's index through AddWayNode and consumes the token with Expect. The results
 * of all matching branches are gathered in a second list and handed back through the same ends
 * list the caller passed in. Both working lists are rented from Helpers.WayPointListCache and
 * returned in finally blocks, so the pool gets them back even when a branch throws.
 */
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Token scanner and SqlParser
	/// </summary>
	internal partial class AccessParser : BaseParser
	{
		#region Implementation

	/// <summary>
	/// Alt35 reads and rewrites ends in place. On entry ends holds the way points to extend; on
	/// exit it carries the way points reached through the listed tokens. The index passed to
	/// AddWayNode is fixed by branch order, from 0 for token 24 up to 118 for token 301. Inserting,
	/// removing or reordering a branch therefore shifts the index of every later branch.
	/// </summary>
	protected void Alt35(WayPointList ends)
	{
		// Empty input means there is no way point to extend. Returning here skips renting lists
		// from the cache and leaves ends empty for the caller.
		if(ends.Count == 0)
			return;

		// srcEnds keeps the starting way points for the whole method so that every branch can
		// begin from the same state.
		WayPointList srcEnds = Helpers.WayPointListCache.Get();

		// The try opens right after the Get, so no statement that could throw sits between renting
		// srcEnds and the finally that returns it.
		try
		{
			// After this move, srcEnds holds the only saved copy of the starting way points. ends
			// then serves as scratch space that is refilled before each branch.
			srcEnds.MoveFrom(ends);


			// endNodes gathers what each matching branch produces. It is rented after srcEnds and
			// guarded by its own try/finally nested inside the outer one, so each list has its own
			// Put.
			WayPointList endNodes = Helpers.WayPointListCache.Get();
			
			
			try
			{
// Restoring ends from srcEnds before every test keeps the branches independent. Without it, a
// branch would test its token against the way points left behind by the previous branch's Expect
// instead of against the original ones.
ends.CopyFrom(srcEnds);


// Each branch follows the same three steps. CheckLAToken decides whether the branch applies at
// these way points, AddWayNode tags them with the alternative's index, and Expect consumes the
// token and advances ends. Here token 24 maps to index 0.
if (CheckLAToken(ends, 24)) 
{
// AddWayNode runs before Expect, so the index is attached while ends still holds the way points
// from before the token is consumed.
AddWayNode(ends, 0);

// AddFrom appends rather than replaces, so the way points from several matching branches all
// survive together in endNodes.
Expect(ends, 24); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 43)) 
{
AddWayNode(ends, 1);

Expect(ends, 43); endNodes.AddFrom(ends);
}

// There is no else between branches, so every remaining test still runs after one has matched.
// Each one costs a CopyFrom plus a CheckLAToken call.
ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 104)) 
{
AddWayNode(ends, 2);

Expect(ends, 104); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 122)) 
{
AddWayNode(ends, 3);

Expect(ends, 122); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 169)) 
{
AddWayNode(ends, 4);

Expect(ends, 169); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 194)) 
{
AddWayNode(ends, 5);

Expect(ends, 194); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 328)) 
{
AddWayNode(ends, 6);

Expect(ends, 328); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


// Token numbers do not rise with the indices here: token 32 comes after 328 and gets index 7. The
// index is the branch's position in this list, not something computed from the token number.
if (CheckLAToken(ends, 32)) 
{
AddWayNode(ends, 7);

Expect(ends, 32); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


// From here on, consecutive token numbers mostly take consecutive indices: 329 gets 8, 330 gets 9,
// and so on up to 347 with 26. Lower numbers such as 87 and 89 break the run.
if (CheckLAToken(ends, 329)) 
{
AddWayNode(ends, 8);

Expect(ends, 329); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 330)) 
{
AddWayNode(ends, 9);

Expect(ends, 330); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 331)) 
{
AddWayNode(ends, 10);

Expect(ends, 331); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 332)) 
{
AddWayNode(ends, 11);

Expect(ends, 332); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 333)) 
{
AddWayNode(ends, 12);

Expect(ends, 333); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 334)) 
{
AddWayNode(ends, 13);

Expect(ends, 334); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 335)) 
{
AddWayNode(ends, 14);

Expect(ends, 335); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 336)) 
{
AddWayNode(ends, 15);

Expect(ends, 336); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 337)) 
{
AddWayNode(ends, 16);

Expect(ends, 337); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 338)) 
{
AddWayNode(ends, 17);

Expect(ends, 338); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 339)) 
{
AddWayNode(ends, 18);

Expect(ends, 339); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 340)) 
{
AddWayNode(ends, 19);

Expect(ends, 340); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 341)) 
{
AddWayNode(ends, 20);

Expect(ends, 341); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 342)) 
{
AddWayNode(ends, 21);

Expect(ends, 342); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 343)) 
{
AddWayNode(ends, 22);

Expect(ends, 343); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 344)) 
{
AddWayNode(ends, 23);

Expect(ends, 344); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 345)) 
{
AddWayNode(ends, 24);

Expect(ends, 345); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 346)) 
{
AddWayNode(ends, 25);

Expect(ends, 346); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 347)) 
{
AddWayNode(ends, 26);

Expect(ends, 347); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


// Worked example: when CheckLAToken accepts token 87 at the restored way points, they are tagged
// with index 27. Expect then consumes 87 and the advanced way points are appended to endNodes. The
// next branch still starts again from srcEnds.
if (CheckLAToken(ends, 87)) 
{
AddWayNode(ends, 27);

Expect(ends, 87); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 348)) 
{
AddWayNode(ends, 28);

Expect(ends, 348); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 349)) 
{
AddWayNode(ends, 29);

Expect(ends, 349); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 350)) 
{
AddWayNode(ends, 30);

Expect(ends, 350); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 351)) 
{
AddWayNode(ends, 31);

Expect(ends, 351); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 352)) 
{
AddWayNode(ends, 32);

Expect(ends, 352); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 353)) 
{
AddWayNode(ends, 33);

Expect(ends, 353); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 89)) 
{
AddWayNode(ends, 34);

Expect(ends, 89); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 354)) 
{
AddWayNode(ends, 35);

Expect(ends, 354); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 355)) 
{
AddWayNode(ends, 36);

Expect(ends, 355); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 356)) 
{
AddWayNode(ends, 37);

Expect(ends, 356); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 357)) 
{
AddWayNode(ends, 38);

Expect(ends, 357); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 358)) 
{
AddWayNode(ends, 39);

Expect(ends, 358); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 359)) 
{
AddWayNode(ends, 40);

Expect(ends, 359); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 360)) 
{
AddWayNode(ends, 41);

Expect(ends, 360); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 361)) 
{
AddWayNode(ends, 42);

Expect(ends, 361); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 362)) 
{
AddWayNode(ends, 43);

Expect(ends, 362); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 363)) 
{
AddWayNode(ends, 44);

Expect(ends, 363); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


// Another break in the numbering: token 140 gets index 45 between 363 (index 44) and 364 (index
// 46). Any mapping from index back to token has to follow this branch order.
if (CheckLAToken(ends, 140)) 
{
AddWayNode(ends, 45);

Expect(ends, 140); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 364)) 
{
AddWayNode(ends, 46);

Expect(ends, 364); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 365)) 
{
AddWayNode(ends, 47);

Expect(ends, 365); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 156)) 
{
AddWayNode(ends, 48);

Expect(ends, 156); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 366)) 
{
AddWayNode(ends, 49);

Expect(ends, 366); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 367)) 
{
AddWayNode(ends, 50);

Expect(ends, 367); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 368)) 
{
AddWayNode(ends, 51);

Expect(ends, 368); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 369)) 
{
AddWayNode(ends, 52);

Expect(ends, 369); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 370)) 
{
AddWayNode(ends, 53);

Expect(ends, 370); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 371)) 
{
AddWayNode(ends, 54);

Expect(ends, 371); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 372)) 
{
AddWayNode(ends, 55);

Expect(ends, 372); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 373)) 
{
AddWayNode(ends, 56);

Expect(ends, 373); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 374)) 
{
AddWayNode(ends, 57);

Expect(ends, 374); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 375)) 
{
AddWayNode(ends, 58);

Expect(ends, 375); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 171)) 
{
AddWayNode(ends, 59);

Expect(ends, 171); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 376)) 
{
AddWayNode(ends, 60);

Expect(ends, 376); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 377)) 
{
AddWayNode(ends, 61);

Expect(ends, 377); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 378)) 
{
AddWayNode(ends, 62);

Expect(ends, 378); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 379)) 
{
AddWayNode(ends, 63);

Expect(ends, 379); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 380)) 
{
AddWayNode(ends, 64);

Expect(ends, 380); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 381)) 
{
AddWayNode(ends, 65);

Expect(ends, 381); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 382)) 
{
AddWayNode(ends, 66);

Expect(ends, 382); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 383)) 
{
AddWayNode(ends, 67);

Expect(ends, 383); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 384)) 
{
AddWayNode(ends, 68);

Expect(ends, 384); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 184)) 
{
AddWayNode(ends, 69);

Expect(ends, 184); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 385)) 
{
AddWayNode(ends, 70);

Expect(ends, 385); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 187)) 
{
AddWayNode(ends, 71);

Expect(ends, 187); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 386)) 
{
AddWayNode(ends, 72);

Expect(ends, 386); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 387)) 
{
AddWayNode(ends, 73);

Expect(ends, 387); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 388)) 
{
AddWayNode(ends, 74);

Expect(ends, 388); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 389)) 
{
AddWayNode(ends, 75);

Expect(ends, 389); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 390)) 
{
AddWayNode(ends, 76);

Expect(ends, 390); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 391)) 
{
AddWayNode(ends, 77);

Expect(ends, 391); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 392)) 
{
AddWayNode(ends, 78);

Expect(ends, 392); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 393)) 
{
AddWayNode(ends, 79);

Expect(ends, 393); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 394)) 
{
AddWayNode(ends, 80);

Expect(ends, 394); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 395)) 
{
AddWayNode(ends, 81);

Expect(ends, 395); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 396)) 
{
AddWayNode(ends, 82);

Expect(ends, 396); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


// Token 233 takes index 83, between 396 at 82 and 397 at 84. The same interleaving of low and high
// token numbers continues through the remaining branches.
if (CheckLAToken(ends, 233)) 
{
AddWayNode(ends, 83);

Expect(ends, 233); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 397)) 
{
AddWayNode(ends, 84);

Expect(ends, 397); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 398)) 
{
AddWayNode(ends, 85);

Expect(ends, 398); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 399)) 
{
AddWayNode(ends, 86);

Expect(ends, 399); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 400)) 
{
AddWayNode(ends, 87);

Expect(ends, 400); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 401)) 
{
AddWayNode(ends, 88);

Expect(ends, 401); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 402)) 
{
AddWayNode(ends, 89);

Expect(ends, 402); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 238)) 
{
AddWayNode(ends, 90);

Expect(ends, 238); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 403)) 
{
AddWayNode(ends, 91);

Expect(ends, 403); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 404)) 
{
AddWayNode(ends, 92);

Expect(ends, 404); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 405)) 
{
AddWayNode(ends, 93);

Expect(ends, 405); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 251)) 
{
AddWayNode(ends, 94);

Expect(ends, 251); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 406)) 
{
AddWayNode(ends, 95);

Expect(ends, 406); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 407)) 
{
AddWayNode(ends, 96);

Expect(ends, 407); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 408)) 
{
AddWayNode(ends, 97);

Expect(ends, 408); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 409)) 
{
AddWayNode(ends, 98);

Expect(ends, 409); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 410)) 
{
AddWayNode(ends, 99);

Expect(ends, 410); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 411)) 
{
AddWayNode(ends, 100);

Expect(ends, 411); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 256)) 
{
AddWayNode(ends, 101);

Expect(ends, 256); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 412)) 
{
AddWayNode(ends, 102);

Expect(ends, 412); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 413)) 
{
AddWayNode(ends, 103);

Expect(ends, 413); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 414)) 
{
AddWayNode(ends, 104);

Expect(ends, 414); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


// Token 264 maps to index 105. A change here shifts indices only for the branches after this one;
// the earlier ones keep theirs.
if (CheckLAToken(ends, 264)) 
{
AddWayNode(ends, 105);

Expect(ends, 264); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 415)) 
{
AddWayNode(ends, 106);

Expect(ends, 415); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 416)) 
{
AddWayNode(ends, 107);

Expect(ends, 416); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 417)) 
{
AddWayNode(ends, 108);

Expect(ends, 417); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 418)) 
{
AddWayNode(ends, 109);

Expect(ends, 418); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 275)) 
{
AddWayNode(ends, 110);

Expect(ends, 275); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 419)) 
{
AddWayNode(ends, 111);

Expect(ends, 419); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 420)) 
{
AddWayNode(ends, 112);

Expect(ends, 420); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 421)) 
{
AddWayNode(ends, 113);

Expect(ends, 421); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 422)) 
{
AddWayNode(ends, 114);

Expect(ends, 422); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 423)) 
{
AddWayNode(ends, 115);

Expect(ends, 423); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 424)) 
{
AddWayNode(ends, 116);

Expect(ends, 424); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


if (CheckLAToken(ends, 425)) 
{
AddWayNode(ends, 117);

Expect(ends, 425); endNodes.AddFrom(ends);
}

ends.CopyFrom(srcEnds);


// Final alternative: token 301 with index 118. No restore follows this branch, so when the
// MoveFrom below runs, ends holds either the saved way points or the ones Expect advanced them to.
if (CheckLAToken(ends, 301)) 
{
AddWayNode(ends, 118);

Expect(ends, 301); endNodes.AddFrom(ends);
}

				
				// The combined result goes back to the caller through ends. When no branch
				// matched, endNodes is empty at this point.
				ends.MoveFrom(endNodes);
				
			}
			finally
			{
				// Because the Put sits in a finally, an exception from CheckLAToken, AddWayNode or
				// Expect in any branch still returns endNodes to the pool. Nothing touches
				// endNodes after this.
				Helpers.WayPointListCache.Put(endNodes);
			}
		}
		finally
		{
			// srcEnds goes back last, reversing the order of renting. This outer finally also
			// covers a failure while renting endNodes, which happens before the inner try starts.
			Helpers.WayPointListCache.Put(srcEnds);
		}
}

		#endregion
	}
}
