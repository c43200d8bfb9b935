/*
 * Tries one choice point against a whole set of current parse positions. The incoming set is saved
 * first. Each of 120 single-token alternatives is then tried from a fresh copy of that saved set,
 * and every branch that fires appends its outcome to a shared result set. After all branches have
 * run, the caller's list is replaced by the combined result, so one call can leave several
 * alternatives live at once. Two scratch lists come from WayPointListCache and are returned in
 * nested finally blocks, so they go back to the cache even when a step inside a branch throws.
 */
using CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	internal partial class WayPointParser : BaseParser
	{
		/// <summary>
		/// Works in place on wayPoints: the same list is the input set and, on normal return, the
		/// output set. Nothing is returned, so callers read the outcome back from the same object
		/// after the call.
		/// </summary>
		protected void ParseWayPointAlternatives2(WayPointList wayPoints)
		{
			// With no positions there is nothing to extend, so the method returns at once and
			// takes nothing from the cache. The list stays empty rather than being replaced.
			if (wayPoints.Count == 0)
			{
				return;
			}
			// saved holds the starting set for the whole call. Every branch restores from it, so
			// it must not change after it is filled below.
			WayPointList saved = WayPointListCache.Get();
			// This try begins right after saved is taken, so every exit from here on, normal or by
			// exception, returns saved to the cache.
			try
			{
				// The incoming contents go into saved before anything else touches wayPoints. That
				// lets wayPoints serve as the scratch list each branch mutates.
				saved.MoveFrom(wayPoints);
				// result is taken inside the outer try, so if this second Get fails, the outer
				// finally still returns saved. It collects the output of every branch that fires,
				// in source order.
				WayPointList result = WayPointListCache.Get();
				try
				{
					// Every branch, this first one included, starts by resetting wayPoints from
					// saved. Each lookahead check therefore sees the same starting positions, and
					// no branch sees what an earlier one did to the list.
					wayPoints.CopyFrom(saved);
					// Every branch passes a one-element array, and the token kind in it is the
					// same kind the branch later hands to Expect. If the check fails, the branch
					// adds nothing to result, and the next branch resets wayPoints anyway.
					if (this.CheckLAToken(wayPoints, new int[] { 24 }))
					{
						// The number passed to AddWayNode is the branch's position in this method,
						// counting from 0. Here it is 0 with token 24, next 1 with token 43, and
						// so on up to 119 with token 301. The numbers are contiguous and follow
						// source order.
						this.AddWayNode(wayPoints, 0);
						// Expect runs after AddWayNode on the same list. If it throws, both
						// finally blocks still run, but wayPoints is left holding this branch's
						// partly processed copy rather than the starting set or the result.
						this.Expect(wayPoints, 24);
						// AddFrom appends rather than replaces, so output from earlier branches
						// stays in result. If two branches fire, result holds both outputs, the
						// earlier branch's first.
						result.AddFrom(wayPoints);
					}
					// Without this reset, the second branch would test its lookahead against what
					// the first branch's Expect left behind, not against the starting set. The
					// same reset comes before every later branch.
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 43 }))
					{
						this.AddWayNode(wayPoints, 1);
						this.Expect(wayPoints, 43);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 104 }))
					{
						this.AddWayNode(wayPoints, 2);
						this.Expect(wayPoints, 104);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 122 }))
					{
						this.AddWayNode(wayPoints, 3);
						this.Expect(wayPoints, 122);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 169 }))
					{
						this.AddWayNode(wayPoints, 4);
						this.Expect(wayPoints, 169);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 194 }))
					{
						this.AddWayNode(wayPoints, 5);
						this.Expect(wayPoints, 194);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					// Token kind 275 is checked here as branch 6 and again further down as branch
					// 111. When both checks succeed, both branches fire from the same starting
					// set. result then receives two contributions, recorded with 6 and with 111.
					if (this.CheckLAToken(wayPoints, new int[] { 275 }))
					{
						this.AddWayNode(wayPoints, 6);
						this.Expect(wayPoints, 275);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 330 }))
					{
						this.AddWayNode(wayPoints, 7);
						this.Expect(wayPoints, 330);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					// Branch numbers follow source position, not token order: this branch is 8 but
					// checks kind 32, lower than the kinds of branches 6 and 7. Moving a branch
					// would mean renumbering it, and it would change where its output lands in
					// result.
					if (this.CheckLAToken(wayPoints, new int[] { 32 }))
					{
						this.AddWayNode(wayPoints, 8);
						this.Expect(wayPoints, 32);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 331 }))
					{
						this.AddWayNode(wayPoints, 9);
						this.Expect(wayPoints, 331);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 332 }))
					{
						this.AddWayNode(wayPoints, 10);
						this.Expect(wayPoints, 332);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 333 }))
					{
						this.AddWayNode(wayPoints, 11);
						this.Expect(wayPoints, 333);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 334 }))
					{
						this.AddWayNode(wayPoints, 12);
						this.Expect(wayPoints, 334);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 335 }))
					{
						this.AddWayNode(wayPoints, 13);
						this.Expect(wayPoints, 335);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 336 }))
					{
						this.AddWayNode(wayPoints, 14);
						this.Expect(wayPoints, 336);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 337 }))
					{
						this.AddWayNode(wayPoints, 15);
						this.Expect(wayPoints, 337);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 338 }))
					{
						this.AddWayNode(wayPoints, 16);
						this.Expect(wayPoints, 338);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					// Worked example: suppose only this check succeeds. Branches 0 through 16 add
					// nothing, this branch records 17, consumes 339 and appends, and branches 18
					// through 119 add nothing. result then holds this branch's output alone.
					if (this.CheckLAToken(wayPoints, new int[] { 339 }))
					{
						this.AddWayNode(wayPoints, 17);
						this.Expect(wayPoints, 339);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 340 }))
					{
						this.AddWayNode(wayPoints, 18);
						this.Expect(wayPoints, 340);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 341 }))
					{
						this.AddWayNode(wayPoints, 19);
						this.Expect(wayPoints, 341);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 342 }))
					{
						this.AddWayNode(wayPoints, 20);
						this.Expect(wayPoints, 342);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 343 }))
					{
						this.AddWayNode(wayPoints, 21);
						this.Expect(wayPoints, 343);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 344 }))
					{
						this.AddWayNode(wayPoints, 22);
						this.Expect(wayPoints, 344);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 345 }))
					{
						this.AddWayNode(wayPoints, 23);
						this.Expect(wayPoints, 345);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 346 }))
					{
						this.AddWayNode(wayPoints, 24);
						this.Expect(wayPoints, 346);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 347 }))
					{
						this.AddWayNode(wayPoints, 25);
						this.Expect(wayPoints, 347);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 348 }))
					{
						this.AddWayNode(wayPoints, 26);
						this.Expect(wayPoints, 348);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 349 }))
					{
						this.AddWayNode(wayPoints, 27);
						this.Expect(wayPoints, 349);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					// Lower kinds such as 87 here, and later 89, 140, 156, 171 and others, are
					// mixed into the mostly ascending run that starts at 330. The branch number
					// still rises by one each time; here it is 28.
					if (this.CheckLAToken(wayPoints, new int[] { 87 }))
					{
						this.AddWayNode(wayPoints, 28);
						this.Expect(wayPoints, 87);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 350 }))
					{
						this.AddWayNode(wayPoints, 29);
						this.Expect(wayPoints, 350);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 351 }))
					{
						this.AddWayNode(wayPoints, 30);
						this.Expect(wayPoints, 351);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 352 }))
					{
						this.AddWayNode(wayPoints, 31);
						this.Expect(wayPoints, 352);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 353 }))
					{
						this.AddWayNode(wayPoints, 32);
						this.Expect(wayPoints, 353);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 354 }))
					{
						this.AddWayNode(wayPoints, 33);
						this.Expect(wayPoints, 354);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 355 }))
					{
						this.AddWayNode(wayPoints, 34);
						this.Expect(wayPoints, 355);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 89 }))
					{
						this.AddWayNode(wayPoints, 35);
						this.Expect(wayPoints, 89);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 356 }))
					{
						this.AddWayNode(wayPoints, 36);
						this.Expect(wayPoints, 356);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 357 }))
					{
						this.AddWayNode(wayPoints, 37);
						this.Expect(wayPoints, 357);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 358 }))
					{
						this.AddWayNode(wayPoints, 38);
						this.Expect(wayPoints, 358);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 359 }))
					{
						this.AddWayNode(wayPoints, 39);
						this.Expect(wayPoints, 359);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 360 }))
					{
						this.AddWayNode(wayPoints, 40);
						this.Expect(wayPoints, 360);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 361 }))
					{
						this.AddWayNode(wayPoints, 41);
						this.Expect(wayPoints, 361);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 362 }))
					{
						this.AddWayNode(wayPoints, 42);
						this.Expect(wayPoints, 362);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 363 }))
					{
						this.AddWayNode(wayPoints, 43);
						this.Expect(wayPoints, 363);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 364 }))
					{
						this.AddWayNode(wayPoints, 44);
						this.Expect(wayPoints, 364);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 365 }))
					{
						this.AddWayNode(wayPoints, 45);
						this.Expect(wayPoints, 365);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					// Branch 46 with kind 140. As with every branch, its outcome does not depend
					// on whether an earlier branch fired, because the list was just reset from
					// saved and result is only ever appended to.
					if (this.CheckLAToken(wayPoints, new int[] { 140 }))
					{
						this.AddWayNode(wayPoints, 46);
						this.Expect(wayPoints, 140);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 366 }))
					{
						this.AddWayNode(wayPoints, 47);
						this.Expect(wayPoints, 366);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 367 }))
					{
						this.AddWayNode(wayPoints, 48);
						this.Expect(wayPoints, 367);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 156 }))
					{
						this.AddWayNode(wayPoints, 49);
						this.Expect(wayPoints, 156);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 368 }))
					{
						this.AddWayNode(wayPoints, 50);
						this.Expect(wayPoints, 368);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 369 }))
					{
						this.AddWayNode(wayPoints, 51);
						this.Expect(wayPoints, 369);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 370 }))
					{
						this.AddWayNode(wayPoints, 52);
						this.Expect(wayPoints, 370);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 371 }))
					{
						this.AddWayNode(wayPoints, 53);
						this.Expect(wayPoints, 371);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 372 }))
					{
						this.AddWayNode(wayPoints, 54);
						this.Expect(wayPoints, 372);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 373 }))
					{
						this.AddWayNode(wayPoints, 55);
						this.Expect(wayPoints, 373);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 374 }))
					{
						this.AddWayNode(wayPoints, 56);
						this.Expect(wayPoints, 374);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 375 }))
					{
						this.AddWayNode(wayPoints, 57);
						this.Expect(wayPoints, 375);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 376 }))
					{
						this.AddWayNode(wayPoints, 58);
						this.Expect(wayPoints, 376);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 377 }))
					{
						this.AddWayNode(wayPoints, 59);
						this.Expect(wayPoints, 377);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					// There is no early exit after a branch fires. Every call performs all 120
					// resets and checks, whichever branches succeed.
					if (this.CheckLAToken(wayPoints, new int[] { 171 }))
					{
						this.AddWayNode(wayPoints, 60);
						this.Expect(wayPoints, 171);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 378 }))
					{
						this.AddWayNode(wayPoints, 61);
						this.Expect(wayPoints, 378);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 379 }))
					{
						this.AddWayNode(wayPoints, 62);
						this.Expect(wayPoints, 379);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 380 }))
					{
						this.AddWayNode(wayPoints, 63);
						this.Expect(wayPoints, 380);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 381 }))
					{
						this.AddWayNode(wayPoints, 64);
						this.Expect(wayPoints, 381);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 382 }))
					{
						this.AddWayNode(wayPoints, 65);
						this.Expect(wayPoints, 382);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 383 }))
					{
						this.AddWayNode(wayPoints, 66);
						this.Expect(wayPoints, 383);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 384 }))
					{
						this.AddWayNode(wayPoints, 67);
						this.Expect(wayPoints, 384);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 385 }))
					{
						this.AddWayNode(wayPoints, 68);
						this.Expect(wayPoints, 385);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 386 }))
					{
						this.AddWayNode(wayPoints, 69);
						this.Expect(wayPoints, 386);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 184 }))
					{
						this.AddWayNode(wayPoints, 70);
						this.Expect(wayPoints, 184);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 387 }))
					{
						this.AddWayNode(wayPoints, 71);
						this.Expect(wayPoints, 387);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 187 }))
					{
						this.AddWayNode(wayPoints, 72);
						this.Expect(wayPoints, 187);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 388 }))
					{
						this.AddWayNode(wayPoints, 73);
						this.Expect(wayPoints, 388);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 389 }))
					{
						this.AddWayNode(wayPoints, 74);
						this.Expect(wayPoints, 389);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 390 }))
					{
						this.AddWayNode(wayPoints, 75);
						this.Expect(wayPoints, 390);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 391 }))
					{
						this.AddWayNode(wayPoints, 76);
						this.Expect(wayPoints, 391);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 392 }))
					{
						this.AddWayNode(wayPoints, 77);
						this.Expect(wayPoints, 392);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 393 }))
					{
						this.AddWayNode(wayPoints, 78);
						this.Expect(wayPoints, 393);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 394 }))
					{
						this.AddWayNode(wayPoints, 79);
						this.Expect(wayPoints, 394);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 395 }))
					{
						this.AddWayNode(wayPoints, 80);
						this.Expect(wayPoints, 395);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 396 }))
					{
						this.AddWayNode(wayPoints, 81);
						this.Expect(wayPoints, 396);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 397 }))
					{
						this.AddWayNode(wayPoints, 82);
						this.Expect(wayPoints, 397);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 398 }))
					{
						this.AddWayNode(wayPoints, 83);
						this.Expect(wayPoints, 398);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					// Branch 84 with kind 233, another lower kind placed among the ascending run.
					// Its position here, not its kind, decides both its number and where its
					// output falls in result.
					if (this.CheckLAToken(wayPoints, new int[] { 233 }))
					{
						this.AddWayNode(wayPoints, 84);
						this.Expect(wayPoints, 233);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 399 }))
					{
						this.AddWayNode(wayPoints, 85);
						this.Expect(wayPoints, 399);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 400 }))
					{
						this.AddWayNode(wayPoints, 86);
						this.Expect(wayPoints, 400);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 401 }))
					{
						this.AddWayNode(wayPoints, 87);
						this.Expect(wayPoints, 401);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 402 }))
					{
						this.AddWayNode(wayPoints, 88);
						this.Expect(wayPoints, 402);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 403 }))
					{
						this.AddWayNode(wayPoints, 89);
						this.Expect(wayPoints, 403);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 404 }))
					{
						this.AddWayNode(wayPoints, 90);
						this.Expect(wayPoints, 404);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 238 }))
					{
						this.AddWayNode(wayPoints, 91);
						this.Expect(wayPoints, 238);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 405 }))
					{
						this.AddWayNode(wayPoints, 92);
						this.Expect(wayPoints, 405);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 406 }))
					{
						this.AddWayNode(wayPoints, 93);
						this.Expect(wayPoints, 406);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 407 }))
					{
						this.AddWayNode(wayPoints, 94);
						this.Expect(wayPoints, 407);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 251 }))
					{
						this.AddWayNode(wayPoints, 95);
						this.Expect(wayPoints, 251);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 408 }))
					{
						this.AddWayNode(wayPoints, 96);
						this.Expect(wayPoints, 408);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 409 }))
					{
						this.AddWayNode(wayPoints, 97);
						this.Expect(wayPoints, 409);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 410 }))
					{
						this.AddWayNode(wayPoints, 98);
						this.Expect(wayPoints, 410);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 411 }))
					{
						this.AddWayNode(wayPoints, 99);
						this.Expect(wayPoints, 411);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 412 }))
					{
						this.AddWayNode(wayPoints, 100);
						this.Expect(wayPoints, 412);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 413 }))
					{
						this.AddWayNode(wayPoints, 101);
						this.Expect(wayPoints, 413);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 256 }))
					{
						this.AddWayNode(wayPoints, 102);
						this.Expect(wayPoints, 256);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 414 }))
					{
						this.AddWayNode(wayPoints, 103);
						this.Expect(wayPoints, 414);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 415 }))
					{
						this.AddWayNode(wayPoints, 104);
						this.Expect(wayPoints, 415);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 416 }))
					{
						this.AddWayNode(wayPoints, 105);
						this.Expect(wayPoints, 416);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 264 }))
					{
						this.AddWayNode(wayPoints, 106);
						this.Expect(wayPoints, 264);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 417 }))
					{
						this.AddWayNode(wayPoints, 107);
						this.Expect(wayPoints, 417);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 418 }))
					{
						this.AddWayNode(wayPoints, 108);
						this.Expect(wayPoints, 418);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 419 }))
					{
						this.AddWayNode(wayPoints, 109);
						this.Expect(wayPoints, 419);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 420 }))
					{
						this.AddWayNode(wayPoints, 110);
						this.Expect(wayPoints, 420);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					// The second branch for kind 275 (branch 6 is the first); here it records 111.
					// Removing either one changes how many contributions result gets when the
					// check for 275 succeeds.
					if (this.CheckLAToken(wayPoints, new int[] { 275 }))
					{
						this.AddWayNode(wayPoints, 111);
						this.Expect(wayPoints, 275);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 421 }))
					{
						this.AddWayNode(wayPoints, 112);
						this.Expect(wayPoints, 421);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 422 }))
					{
						this.AddWayNode(wayPoints, 113);
						this.Expect(wayPoints, 422);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 423 }))
					{
						this.AddWayNode(wayPoints, 114);
						this.Expect(wayPoints, 423);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 424 }))
					{
						this.AddWayNode(wayPoints, 115);
						this.Expect(wayPoints, 424);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 425 }))
					{
						this.AddWayNode(wayPoints, 116);
						this.Expect(wayPoints, 425);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 426 }))
					{
						this.AddWayNode(wayPoints, 117);
						this.Expect(wayPoints, 426);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (this.CheckLAToken(wayPoints, new int[] { 427 }))
					{
						this.AddWayNode(wayPoints, 118);
						this.Expect(wayPoints, 427);
						result.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					// Last branch, number 119 with kind 301. Any output it produces is appended
					// after all the others, so it ends up last in result.
					if (this.CheckLAToken(wayPoints, new int[] { 301 }))
					{
						this.AddWayNode(wayPoints, 119);
						this.Expect(wayPoints, 301);
						result.AddFrom(wayPoints);
					}
					// wayPoints takes over result's contents only after every branch has run;
					// until then it is scratch space. If no branch fired, nothing was appended to
					// result, so none of the starting positions come back to the caller. They
					// remain only in saved, which goes back to the cache.
					wayPoints.MoveFrom(result);
				}
				finally
				{
					// result goes back to the cache once its contents have moved into wayPoints,
					// or on the way out of an exception. Its try block is nested inside saved's,
					// so it is returned before saved.
					WayPointListCache.Put(result);
				}
			}
			finally
			{
				// saved is returned last, on every exit after the empty check, including when a
				// branch throws. After this, neither scratch list may be used by this method.
				WayPointListCache.Put(saved);
			}
		}
	}
}
