/*
 * Parses a range of grammar alternatives over a WayPointList and carries its entries through every
 * alternative that matches, not only the first one. Six protected methods share one branching
 * scheme. Each moves the incoming entries into a pooled source list and copies them back into list
 * once per alternative. It then tests CheckLAToken, records the branch with AddWayNode, consumes
 * input with Expect or a nested parse, and collects the results in a pooled target list that
 * replaces list at the end. The public methods are fixed sequences that pass the same list through
 * sub-parsers in order, so each step starts from what the previous one left. Pooled lists come
 * from Helpers.WayPointListCache and go back to it in finally blocks.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryParser : BaseParser {
    /// <summary>
    /// Tries 33 alternatives, indexed 0 to 32, and keeps the result of every alternative whose
    /// CheckLAToken test passes. If two alternatives match, both contribute entries. The numbers
    /// run consecutively from 359, so a branch's index is its number minus 359: 359 gives index 0,
    /// 375 gives 16 and 391 gives 32.
    /// </summary>
    protected void ParseHighTokenWayPoints(WayPointList list) {
        // An empty list leaves nothing to branch from, so the method returns before it borrows any
        // pooled list.
        if (list.Count == 0) {
            return;
        }

        // source holds the entries as they arrived, so that every branch can start from the same
        // point. It is borrowed from the shared cache and goes back through Put in the outer
        // finally, whether parsing succeeds or throws.
        var source = Helpers.WayPointListCache.Get();
        try {
            // Moves the incoming entries out of list into source. That frees list to be
            // overwritten by each branch's CopyFrom below.
            source.MoveFrom(list);

            // target collects the surviving entries of all matching branches. It is borrowed
            // second and returned first by the inner finally, so the two Get and Put pairs nest.
            var target = Helpers.WayPointListCache.Get();
            try {
                // Each branch resets list from source before it tests. Without this reset, a
                // branch would start from entries the previous branch had already advanced, and
                // the alternatives would chain instead of being tried side by side.
                list.CopyFrom(source);
                // When CheckLAToken returns false, the branch is skipped, and the next CopyFrom
                // overwrites list anyway, so a skipped branch leaves no trace.
                if (this.CheckLAToken(list, 359)) {
                    // AddWayNode receives the branch's position within this method, starting at 0.
                    // In every branch of this file, it is called after the check and before the
                    // input is consumed.
                    this.AddWayNode(list, 0);
                    // Expect gets the same number that CheckLAToken just tested, so this
                    // alternative consists of that one number and nothing more.
                    this.Expect(list, 359);
                    // target is never cleared inside the method, so entries from earlier matching
                    // branches stay. For example, if the 359 and 362 branches both match, target
                    // ends up holding the results of both.
                    target.AddFrom(list);
                }

                // Same steps for index 1 and number 360. The reset, test, AddWayNode, Expect and
                // AddFrom calls belong together in every branch, and the index rises by one per
                // branch in step with the number.
                list.CopyFrom(source);
                if (this.CheckLAToken(list, 360)) {
                    this.AddWayNode(list, 1);
                    this.Expect(list, 360);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 361)) {
                    this.AddWayNode(list, 2);
                    this.Expect(list, 361);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 362)) {
                    this.AddWayNode(list, 3);
                    this.Expect(list, 362);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 363)) {
                    this.AddWayNode(list, 4);
                    this.Expect(list, 363);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 364)) {
                    this.AddWayNode(list, 5);
                    this.Expect(list, 364);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 365)) {
                    this.AddWayNode(list, 6);
                    this.Expect(list, 365);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 366)) {
                    this.AddWayNode(list, 7);
                    this.Expect(list, 366);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 367)) {
                    this.AddWayNode(list, 8);
                    this.Expect(list, 367);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 368)) {
                    this.AddWayNode(list, 9);
                    this.Expect(list, 368);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 369)) {
                    this.AddWayNode(list, 10);
                    this.Expect(list, 369);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 370)) {
                    this.AddWayNode(list, 11);
                    this.Expect(list, 370);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 371)) {
                    this.AddWayNode(list, 12);
                    this.Expect(list, 371);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 372)) {
                    this.AddWayNode(list, 13);
                    this.Expect(list, 372);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 373)) {
                    this.AddWayNode(list, 14);
                    this.Expect(list, 373);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 374)) {
                    this.AddWayNode(list, 15);
                    this.Expect(list, 374);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 375)) {
                    this.AddWayNode(list, 16);
                    this.Expect(list, 375);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 376)) {
                    this.AddWayNode(list, 17);
                    this.Expect(list, 376);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 377)) {
                    this.AddWayNode(list, 18);
                    this.Expect(list, 377);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 378)) {
                    this.AddWayNode(list, 19);
                    this.Expect(list, 378);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 379)) {
                    this.AddWayNode(list, 20);
                    this.Expect(list, 379);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 380)) {
                    this.AddWayNode(list, 21);
                    this.Expect(list, 380);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 381)) {
                    this.AddWayNode(list, 22);
                    this.Expect(list, 381);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 382)) {
                    this.AddWayNode(list, 23);
                    this.Expect(list, 382);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 383)) {
                    this.AddWayNode(list, 24);
                    this.Expect(list, 383);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 384)) {
                    this.AddWayNode(list, 25);
                    this.Expect(list, 384);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 385)) {
                    this.AddWayNode(list, 26);
                    this.Expect(list, 385);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 386)) {
                    this.AddWayNode(list, 27);
                    this.Expect(list, 386);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 387)) {
                    this.AddWayNode(list, 28);
                    this.Expect(list, 387);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 388)) {
                    this.AddWayNode(list, 29);
                    this.Expect(list, 388);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 389)) {
                    this.AddWayNode(list, 30);
                    this.Expect(list, 389);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 390)) {
                    this.AddWayNode(list, 31);
                    this.Expect(list, 390);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                // Last branch: index 32 with 391, which is 359 + 32, so the offset of 359 holds
                // from the first branch to the last.
                if (this.CheckLAToken(list, 391)) {
                    this.AddWayNode(list, 32);
                    this.Expect(list, 391);
                    target.AddFrom(list);
                }

                // Replaces list with the entries gathered from all matching branches. This line is
                // skipped if any call above throws; in that case list keeps whatever the failing
                // branch had left in it.
                list.MoveFrom(target);
            }
            finally {
                // Returns target to the cache on every path out of the inner try. After this,
                // target belongs to the cache and is not touched again here.
                Helpers.WayPointListCache.Put(target);
            }
        }
        finally {
            // Returns source after target, in the reverse order of the two Get calls.
            Helpers.WayPointListCache.Put(source);
        }
    }

    /// <summary>
    /// Uses the same branching scheme as ParseHighTokenWayPoints, with 78 alternatives indexed 0 to
    /// 77. Here the numbers are not in order, so a branch's index cannot be computed from its
    /// number and must be read from the branch itself. Several ascending runs each have their own
    /// offset, and isolated numbers sit between them.
    /// </summary>
    protected void ParseWideTokenWayPoints(WayPointList list) {
        if (list.Count == 0) {
            return;
        }

        var source = Helpers.WayPointListCache.Get();
        try {
            source.MoveFrom(list);

            var target = Helpers.WayPointListCache.Get();
            try {
                list.CopyFrom(source);
                // The first branch pairs 357 with index 0. Within a branch, CheckLAToken and
                // Expect get the same number, as in the other single-number branches of this file.
                if (this.CheckLAToken(list, 357)) {
                    this.AddWayNode(list, 0);
                    this.Expect(list, 357);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                // Indexes 1 to 16 map to 11 to 26, so within this run the index is the number
                // minus 10. For example, 18 gives index 8.
                if (this.CheckLAToken(list, 11)) {
                    this.AddWayNode(list, 1);
                    this.Expect(list, 11);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 12)) {
                    this.AddWayNode(list, 2);
                    this.Expect(list, 12);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 13)) {
                    this.AddWayNode(list, 3);
                    this.Expect(list, 13);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 14)) {
                    this.AddWayNode(list, 4);
                    this.Expect(list, 14);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 15)) {
                    this.AddWayNode(list, 5);
                    this.Expect(list, 15);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 16)) {
                    this.AddWayNode(list, 6);
                    this.Expect(list, 16);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 17)) {
                    this.AddWayNode(list, 7);
                    this.Expect(list, 17);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 18)) {
                    this.AddWayNode(list, 8);
                    this.Expect(list, 18);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 19)) {
                    this.AddWayNode(list, 9);
                    this.Expect(list, 19);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 20)) {
                    this.AddWayNode(list, 10);
                    this.Expect(list, 20);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 21)) {
                    this.AddWayNode(list, 11);
                    this.Expect(list, 21);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 22)) {
                    this.AddWayNode(list, 12);
                    this.Expect(list, 22);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 23)) {
                    this.AddWayNode(list, 13);
                    this.Expect(list, 23);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 24)) {
                    this.AddWayNode(list, 14);
                    this.Expect(list, 24);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 25)) {
                    this.AddWayNode(list, 15);
                    this.Expect(list, 25);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 26)) {
                    this.AddWayNode(list, 16);
                    this.Expect(list, 26);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                // Indexes 17 to 24 take 241 to 248, an offset of 224. For example, 244 gives index
                // 20.
                if (this.CheckLAToken(list, 241)) {
                    this.AddWayNode(list, 17);
                    this.Expect(list, 241);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 242)) {
                    this.AddWayNode(list, 18);
                    this.Expect(list, 242);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 243)) {
                    this.AddWayNode(list, 19);
                    this.Expect(list, 243);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 244)) {
                    this.AddWayNode(list, 20);
                    this.Expect(list, 244);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 245)) {
                    this.AddWayNode(list, 21);
                    this.Expect(list, 245);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 246)) {
                    this.AddWayNode(list, 22);
                    this.Expect(list, 246);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 247)) {
                    this.AddWayNode(list, 23);
                    this.Expect(list, 247);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 248)) {
                    this.AddWayNode(list, 24);
                    this.Expect(list, 248);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                // Indexes 25 to 28 use the isolated numbers 124, 176, 75 and 147, so no offset
                // rule holds for this stretch.
                if (this.CheckLAToken(list, 124)) {
                    this.AddWayNode(list, 25);
                    this.Expect(list, 124);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 176)) {
                    this.AddWayNode(list, 26);
                    this.Expect(list, 176);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 75)) {
                    this.AddWayNode(list, 27);
                    this.Expect(list, 75);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 147)) {
                    this.AddWayNode(list, 28);
                    this.Expect(list, 147);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                // Indexes 29 to 42 cover 295 to 308, an offset of 266. For example, 301 gives
                // index 35. The number 309 is not in this run and appears later at index 72.
                if (this.CheckLAToken(list, 295)) {
                    this.AddWayNode(list, 29);
                    this.Expect(list, 295);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 296)) {
                    this.AddWayNode(list, 30);
                    this.Expect(list, 296);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 297)) {
                    this.AddWayNode(list, 31);
                    this.Expect(list, 297);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 298)) {
                    this.AddWayNode(list, 32);
                    this.Expect(list, 298);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 299)) {
                    this.AddWayNode(list, 33);
                    this.Expect(list, 299);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 300)) {
                    this.AddWayNode(list, 34);
                    this.Expect(list, 300);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 301)) {
                    this.AddWayNode(list, 35);
                    this.Expect(list, 301);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 302)) {
                    this.AddWayNode(list, 36);
                    this.Expect(list, 302);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 303)) {
                    this.AddWayNode(list, 37);
                    this.Expect(list, 303);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 304)) {
                    this.AddWayNode(list, 38);
                    this.Expect(list, 304);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 305)) {
                    this.AddWayNode(list, 39);
                    this.Expect(list, 305);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 306)) {
                    this.AddWayNode(list, 40);
                    this.Expect(list, 306);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 307)) {
                    this.AddWayNode(list, 41);
                    this.Expect(list, 307);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 308)) {
                    this.AddWayNode(list, 42);
                    this.Expect(list, 308);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                // 315 breaks the ascending run at index 43, and 310 to 314 follow at indexes 44 to
                // 48. In this stretch, both the number and the index of each branch have to be
                // checked separately when editing.
                if (this.CheckLAToken(list, 315)) {
                    this.AddWayNode(list, 43);
                    this.Expect(list, 315);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 310)) {
                    this.AddWayNode(list, 44);
                    this.Expect(list, 310);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 311)) {
                    this.AddWayNode(list, 45);
                    this.Expect(list, 311);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 312)) {
                    this.AddWayNode(list, 46);
                    this.Expect(list, 312);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 313)) {
                    this.AddWayNode(list, 47);
                    this.Expect(list, 313);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 314)) {
                    this.AddWayNode(list, 48);
                    this.Expect(list, 314);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                // Indexes 49 to 67 resume with 316 to 334, an offset of 267. For example, 320
                // gives index 53.
                if (this.CheckLAToken(list, 316)) {
                    this.AddWayNode(list, 49);
                    this.Expect(list, 316);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 317)) {
                    this.AddWayNode(list, 50);
                    this.Expect(list, 317);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 318)) {
                    this.AddWayNode(list, 51);
                    this.Expect(list, 318);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 319)) {
                    this.AddWayNode(list, 52);
                    this.Expect(list, 319);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 320)) {
                    this.AddWayNode(list, 53);
                    this.Expect(list, 320);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 321)) {
                    this.AddWayNode(list, 54);
                    this.Expect(list, 321);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 322)) {
                    this.AddWayNode(list, 55);
                    this.Expect(list, 322);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 323)) {
                    this.AddWayNode(list, 56);
                    this.Expect(list, 323);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 324)) {
                    this.AddWayNode(list, 57);
                    this.Expect(list, 324);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 325)) {
                    this.AddWayNode(list, 58);
                    this.Expect(list, 325);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 326)) {
                    this.AddWayNode(list, 59);
                    this.Expect(list, 326);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 327)) {
                    this.AddWayNode(list, 60);
                    this.Expect(list, 327);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 328)) {
                    this.AddWayNode(list, 61);
                    this.Expect(list, 328);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 329)) {
                    this.AddWayNode(list, 62);
                    this.Expect(list, 329);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 330)) {
                    this.AddWayNode(list, 63);
                    this.Expect(list, 330);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 331)) {
                    this.AddWayNode(list, 64);
                    this.Expect(list, 331);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 332)) {
                    this.AddWayNode(list, 65);
                    this.Expect(list, 332);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 333)) {
                    this.AddWayNode(list, 66);
                    this.Expect(list, 333);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 334)) {
                    this.AddWayNode(list, 67);
                    this.Expect(list, 334);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                // The tail, indexes 68 to 77, uses numbers outside the runs above, including 309
                // at index 72. The numbers 335, 338 and 340 are not tested anywhere in this
                // method.
                if (this.CheckLAToken(list, 249)) {
                    this.AddWayNode(list, 68);
                    this.Expect(list, 249);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 214)) {
                    this.AddWayNode(list, 69);
                    this.Expect(list, 214);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 87)) {
                    this.AddWayNode(list, 70);
                    this.Expect(list, 87);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 336)) {
                    this.AddWayNode(list, 71);
                    this.Expect(list, 336);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 309)) {
                    this.AddWayNode(list, 72);
                    this.Expect(list, 309);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 337)) {
                    this.AddWayNode(list, 73);
                    this.Expect(list, 337);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 339)) {
                    this.AddWayNode(list, 74);
                    this.Expect(list, 339);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 42)) {
                    this.AddWayNode(list, 75);
                    this.Expect(list, 42);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 341)) {
                    this.AddWayNode(list, 76);
                    this.Expect(list, 341);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 292)) {
                    this.AddWayNode(list, 77);
                    this.Expect(list, 292);
                    target.AddFrom(list);
                }

                // As in ParseHighTokenWayPoints, list becomes the combined result of all matching
                // branches. By this point, list has been reset from source 78 times.
                list.MoveFrom(target);
            }
            finally {
                // Hands target back whether or not a branch threw.
                Helpers.WayPointListCache.Put(target);
            }
        }
        finally {
            // Hands source back last, after target.
            Helpers.WayPointListCache.Put(source);
        }
    }

    /// <summary>
    /// Two alternatives, each chosen by a set of numbers rather than one, and each followed by a
    /// nested parse instead of a single Expect. The nested parse receives list as reset from source
    /// and may branch itself, so target collects whatever it leaves in list. If CheckLAToken passes
    /// for both sets, both results are kept.
    /// </summary>
    protected void ParseWayPointAlternatives(WayPointList list) {
        if (list.Count == 0) {
            return;
        }

        var source = Helpers.WayPointListCache.Get();
        try {
            source.MoveFrom(list);

            var target = Helpers.WayPointListCache.Get();
            try {
                list.CopyFrom(source);
                // These six numbers are the five handled by ParseWayPointChoice plus 321, the same
                // set that ParseWayPointSuffix splits across its two branches.
                if (this.CheckLAToken(list, 316, 307, 301, 295, 318, 321)) {
                    this.AddWayNode(list, 0);
                    // No Expect follows the check, so consuming the matched input is left entirely
                    // to ParseExistsTail.
                    this.ParseExistsTail(list);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                // 409 and 408 are the two numbers that ParseWayPointKeywordPair handles, one per
                // branch.
                if (this.CheckLAToken(list, 409, 408)) {
                    this.AddWayNode(list, 1);
                    // ParseCaseExpression is handed the reset list, and target receives what it
                    // produces, not the list as it stood when checked.
                    this.ParseCaseExpression(list);
                    target.AddFrom(list);
                }

                // list becomes the union of what ParseExistsTail and ParseCaseExpression produced
                // for the branches that passed.
                list.MoveFrom(target);
            }
            finally {
                Helpers.WayPointListCache.Put(target);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(source);
        }
    }

    /// <summary>
    /// Splits on the same numbers as the first branch of ParseWayPointAlternatives. Any of 307,
    /// 316, 318, 301 or 295 leads to index 0 and a nested ParseCastExpression. The number 321 alone
    /// leads to index 1 and is consumed directly with Expect.
    /// </summary>
    protected void ParseWayPointSuffix(WayPointList list) {
        if (list.Count == 0) {
            return;
        }

        var source = Helpers.WayPointListCache.Get();
        try {
            source.MoveFrom(list);

            var target = Helpers.WayPointListCache.Get();
            try {
                list.CopyFrom(source);
                // The order of the numbers in this call differs from ParseWayPointAlternatives,
                // but the set is the same five that ParseWayPointChoice treats one per branch.
                if (this.CheckLAToken(list, 307, 316, 318, 301, 295)) {
                    this.AddWayNode(list, 0);
                    this.ParseCastExpression(list);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                // Branch 1 consumes 321 with its own Expect call rather than through a nested
                // parse.
                if (this.CheckLAToken(list, 321)) {
                    this.AddWayNode(list, 1);
                    this.Expect(list, 321);
                    target.AddFrom(list);
                }

                // Both branches' outputs replace list here; if neither matched, target contributed
                // nothing.
                list.MoveFrom(target);
            }
            finally {
                Helpers.WayPointListCache.Put(target);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(source);
        }
    }

    /// <summary>
    /// Two single-number branches, with 408 at index 0 and 409 at index 1. The index follows the
    /// branch's position here, not the order in which ParseWayPointAlternatives lists these two
    /// numbers (409 first).
    /// </summary>
    protected void ParseWayPointKeywordPair(WayPointList list) {
        if (list.Count == 0) {
            return;
        }

        var source = Helpers.WayPointListCache.Get();
        try {
            source.MoveFrom(list);

            var target = Helpers.WayPointListCache.Get();
            try {
                list.CopyFrom(source);
                if (this.CheckLAToken(list, 408)) {
                    this.AddWayNode(list, 0);
                    this.Expect(list, 408);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 409)) {
                    this.AddWayNode(list, 1);
                    this.Expect(list, 409);
                    target.AddFrom(list);
                }

                // As in the other branching methods, list ends with the entries from whichever of
                // the two branches passed.
                list.MoveFrom(target);
            }
            finally {
                Helpers.WayPointListCache.Put(target);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(source);
        }
    }

    /// <summary>
    /// Five single-number branches in ascending order: 295, 301, 307, 316 and 318 at indexes 0 to
    /// 4, each consumed by Expect. The same five numbers lead into ParseCastExpression in
    /// ParseWayPointSuffix.
    /// </summary>
    protected void ParseWayPointChoice(WayPointList list) {
        if (list.Count == 0) {
            return;
        }

        var source = Helpers.WayPointListCache.Get();
        try {
            source.MoveFrom(list);

            var target = Helpers.WayPointListCache.Get();
            try {
                list.CopyFrom(source);
                // Indexes here follow ascending numbers with gaps, so 307 is index 2 and 318 is
                // index 4.
                if (this.CheckLAToken(list, 295)) {
                    this.AddWayNode(list, 0);
                    this.Expect(list, 295);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 301)) {
                    this.AddWayNode(list, 1);
                    this.Expect(list, 301);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 307)) {
                    this.AddWayNode(list, 2);
                    this.Expect(list, 307);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 316)) {
                    this.AddWayNode(list, 3);
                    this.Expect(list, 316);
                    target.AddFrom(list);
                }

                list.CopyFrom(source);
                if (this.CheckLAToken(list, 318)) {
                    this.AddWayNode(list, 4);
                    this.Expect(list, 318);
                    target.AddFrom(list);
                }

                // Replaces list with the gathered results of the five branches.
                list.MoveFrom(target);
            }
            finally {
                Helpers.WayPointListCache.Put(target);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(source);
        }
    }

    /// <summary>
    /// Public entry that passes list straight to ParseAlternativeWayPointPair. It checks nothing
    /// itself, so handling of an empty list rests with that method.
    /// </summary>
    public void ParseRootWayPoints(WayPointList list) {
        this.ParseAlternativeWayPointPair(list);
    }

    /// <summary>
    /// Runs five sub-parsers in a fixed order on the same list, each starting from the entries left
    /// by the one before. Reordering the calls changes which input each step sees.
    /// ParseWayPointGroup is shared with ParseWayPointSequence, so a change there affects both
    /// paths.
    /// </summary>
    public void ParseComplexWayPoint(WayPointList list) {
        this.ParseOptionalLeadingWayNode(list);
        this.ParseServerVersionGuardedPair(list);
        this.ParseWayPointGroup(list);
        this.ParseOptionalTerminatedPhrase(list);
        this.ParseDelimitedRepeatList(list);
    }

    /// <summary>
    /// Runs ParseJoinOptions and then ParseRepeatedGroupWithKeywords on the same list. Unlike the
    /// protected methods above, it neither checks for an empty list nor branches itself.
    /// </summary>
    public void ParseWayPointPrefix(WayPointList list) {
        this.ParseJoinOptions(list);
        this.ParseRepeatedGroupWithKeywords(list);
    }

    /// <summary>
    /// Expects 235 first, then runs three sub-parsers in order. Through ParseBracedWayPoint, it
    /// reaches ParseWayPointSequence and ParseWayPointGroup, so its full path spans several methods
    /// of this file.
    /// </summary>
    public void ParseBracketedWayPoint(WayPointList list) {
        // 235 has to come first, because the sub-parsers below only see the entries that this
        // Expect leaves in list.
        this.Expect(list, 235);
        this.ParseOptionalSemicolonExpression(list);
        this.ParseBracedWayPoint(list);
        this.ParseRepeatedDotSegment(list);
    }

    /// <summary>
    /// Runs ParseScript and then ParseRepeatedBracketSegment. It is called from both
    /// ParseComplexWayPoint and ParseWayPointSequence, so a change here affects both.
    /// </summary>
    public void ParseWayPointGroup(WayPointList list) {
        this.ParseScript(list);
        this.ParseRepeatedBracketSegment(list);
    }

    /// <summary>
    /// Expects 159 and then 41 before ParseWayPointUnit, so both Expect calls run in that order
    /// before the nested parse. ParseWayPointUnit in turn runs ParseWayPointValue and
    /// ParseOptionalBinaryTail.
    /// </summary>
    public void ParseParenthesizedWayPoint(WayPointList list) {
        this.Expect(list, 159);
        this.Expect(list, 41);
        this.ParseWayPointUnit(list);
        this.ParseRepeatedTrailingSegment(list);
    }

    /// <summary>
    /// Runs ParseVersionGuardedAlternatives and then ParseWayPointGroup. It is reached from
    /// ParseBracedWayPoint, between the 256 and 257 Expect calls.
    /// </summary>
    public void ParseWayPointSequence(WayPointList list) {
        this.ParseVersionGuardedAlternatives(list);
        this.ParseWayPointGroup(list);
    }

    /// <summary>
    /// Runs ParseWayPointFactor, which only delegates to ParseMultiAlternativeExpressions, and then
    /// ParseRepeatedMemberSegment on whatever that leaves.
    /// </summary>
    public void ParseWayPointTerm(WayPointList list) {
        this.ParseWayPointFactor(list);
        this.ParseRepeatedMemberSegment(list);
    }

    /// <summary>
    /// A one-call wrapper that adds no step of its own, so ParseWayPointTerm's first step is
    /// effectively ParseMultiAlternativeExpressions.
    /// </summary>
    public void ParseWayPointFactor(WayPointList list) {
        this.ParseMultiAlternativeExpressions(list);
    }

    /// <summary>
    /// Runs in order: ParseWayPointAtom (which delegates to ParseThreeWayAlternatives),
    /// ParseOptionalParenthesizedGroup, Expect 32, Expect 256, ParseWayPointSequence, then Expect
    /// 257. The 256 and 257 Expect calls enclose ParseWayPointSequence and must stay on either side
    /// of it.
    /// </summary>
    public void ParseBracedWayPoint(WayPointList list) {
        this.ParseWayPointAtom(list);
        this.ParseOptionalParenthesizedGroup(list);
        this.Expect(list, 32);
        this.Expect(list, 256);
        // ParseWayPointSequence ends with ParseWayPointGroup, so 257 is expected immediately after
        // whatever that group leaves in list.
        this.ParseWayPointSequence(list);
        this.Expect(list, 257);
    }

    /// <summary>
    /// One-call wrapper over ParseThreeWayAlternatives, used as the first step of
    /// ParseBracedWayPoint.
    /// </summary>
    public void ParseWayPointAtom(WayPointList list) {
        this.ParseThreeWayAlternatives(list);
    }

    /// <summary>
    /// Runs ParseWayPointValue and then ParseOptionalBinaryTail. In this file, it is called only
    /// from ParseParenthesizedWayPoint.
    /// </summary>
    public void ParseWayPointUnit(WayPointList list) {
        this.ParseWayPointValue(list);
        this.ParseOptionalBinaryTail(list);
    }

    /// <summary>
    /// Runs ParseUpdateSet and then ParseRepeatedKeywordSegment on the same list. It is the
    /// innermost step of the ParseParenthesizedWayPoint chain in this file.
    /// </summary>
    public void ParseWayPointValue(WayPointList list) {
        this.ParseUpdateSet(list);
        this.ParseRepeatedKeywordSegment(list);
    }
}
}
