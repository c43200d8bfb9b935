/*
 * Chooses among 481 alternatives, each tied to one token number. Every alternative is tested
 * against the same starting hooks, and the outcomes of those that match are merged.
 * ParseWayPointAlternatives moves the caller's hooks into a cached list, oldHooks, and refreshes
 * hooks from it with CopyFrom before every test, so no branch sees what an earlier one did. A
 * passing branch records a way node with its own index, calls Expect with its token and appends
 * the resulting hooks to a second cached list, newHooks. At the end newHooks is moved into the
 * caller's list, and both borrowed lists go back to WayPointListCache.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser2 : BaseParser
{
    /// <summary>
    /// The method returns nothing, so its whole effect reaches the caller through the hooks list
    /// passed in. That list is changed in place by CopyFrom and the final MoveFrom; the parameter
    /// is never reassigned. Node indexes run from 0 to 480 in the order the branches appear. The
    /// tested token numbers rise from 14 to 547 with gaps and then repeat 500 and 442. Neither
    /// number can therefore be worked out from the other with one fixed offset, and each branch
    /// carries both as literals.
    /// </summary>
    protected void ParseWayPointAlternatives(WayPointList hooks)
    {
        // With no incoming hooks the method returns at once. Nothing is borrowed from
        // WayPointListCache, CheckLAToken is never called and no way node is added, so an empty
        // list comes back empty. The guard sits before the first Get, so this early exit has
        // nothing to hand back and needs no finally.
        if (hooks.Count == 0)
            return;

        // oldHooks is borrowed here, and the outer finally hands it back. For the rest of the
        // method it is the reference copy of the starting hooks, and every branch is reset from
        // it. Nothing may change it between the MoveFrom below and the last reset, or later
        // branches would start from a different set than earlier ones.
        WayPointList oldHooks = WayPointListCache.Get();
        // The outer try starts right after Get. Once oldHooks has been borrowed, every exit path
        // reaches the Put in the matching finally, including an exception thrown by CheckLAToken,
        // AddWayNode or Expect in any branch.
        try
        {
            // The caller's hooks are moved into oldHooks. hooks is filled again from oldHooks on
            // the next line, so the caller's own list becomes the working list that each branch
            // tests and changes, while oldHooks keeps the starting state untouched.
            oldHooks.MoveFrom(hooks);

            // newHooks collects whatever each passing branch leaves in hooks. It is borrowed
            // inside the outer try, so if this Get throws, the outer finally still returns
            // oldHooks to the cache.
            WayPointList newHooks = WayPointListCache.Get();
            // Because this try is nested inside the outer one, the finally blocks run inner first.
            // newHooks is put back before oldHooks, both on normal exit and when an exception
            // leaves the method.
            try
            {
                // This prepares hooks for the first test only. Each later branch gets its reset
                // from the CopyFrom placed after the previous if, not from inside the if. The
                // reset therefore also happens when a test fails and CheckLAToken was the only
                // call made on hooks.
                hooks.CopyFrom(oldHooks);

                // Token 14 pairs with node index 0. Up to token 93 each token equals its index
                // plus 14, so the branch for token 50 carries index 36. new[] { 14 } builds a
                // fresh one-element int array every time this line runs, and every branch passes
                // exactly one token in such an array.
                if (CheckLAToken(hooks, new[] { 14 }))
                {
                    // AddWayNode runs before Expect, on the same hooks the lookahead test just
                    // saw. Index 0 is a literal, not derived from the token. Moving or inserting a
                    // branch means choosing its index by hand; the 481 indexes in use run from 0
                    // to 480 without a gap.
                    AddWayNode(hooks, 0);

                    // Expect receives the same number as the lookahead test above it. No shared
                    // variable links the two literals in a branch. Changing one without the other
                    // would make that branch test for one token and call Expect with a different
                    // one.
                    Expect(hooks, 14);

                    // The hooks left after Expect are appended to newHooks. This is the only line
                    // in a branch that keeps its outcome, because the CopyFrom that follows
                    // overwrites hooks before the next test.
                    newHooks.AddFrom(hooks);
                }
                // Without this reset, a passing token 14 branch would hand its post-Expect hooks
                // to the token 15 test. The branches would then no longer all start from the same
                // saved set.
                hooks.CopyFrom(oldHooks);

                // Token 15 pairs with index 1. A passing test does not end the sequence: nothing
                // returns or jumps out after a match. Every later branch is still tested, and any
                // that also passes adds its own outcome to newHooks.
                if (CheckLAToken(hooks, new[] { 15 }))
                {
                    // Index 1 is what sets this alternative's way node apart from the token 14
                    // one; AddWayNode receives the index, not the token.
                    AddWayNode(hooks, 1);

                    Expect(hooks, 15);

                    // Outcomes enter newHooks in branch order. A result here is appended after any
                    // from token 14 and before any from later branches.
                    newHooks.AddFrom(hooks);
                }
                // The same reset follows every branch down to token 547, whether or not its body
                // ran. Only the last branch, token 442, is followed by MoveFrom instead.
                hooks.CopyFrom(oldHooks);

                // Token 16 pairs with index 2: 16 minus 14 is 2. Within a run of consecutive
                // tokens both numbers rise by one per branch, so their difference stays fixed
                // until a token number is skipped.
                if (CheckLAToken(hooks, new[] { 16 }))
                {
                    // AddWayNode is given hooks, the list CheckLAToken just inspected, never
                    // oldHooks. The saved starting set is therefore never passed to the calls that
                    // act on a branch.
                    AddWayNode(hooks, 2);

                    Expect(hooks, 16);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 17 pairs with index 3. Each branch has the same four steps in the same
                // order: test, add node, Expect, append. A new alternative would follow this
                // pattern and be preceded by its own reset.
                if (CheckLAToken(hooks, new[] { 17 }))
                {
                    AddWayNode(hooks, 3);

                    Expect(hooks, 17);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 18 }))
                {
                    AddWayNode(hooks, 4);

                    Expect(hooks, 18);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 19 }))
                {
                    AddWayNode(hooks, 5);

                    Expect(hooks, 19);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 20 }))
                {
                    AddWayNode(hooks, 6);

                    Expect(hooks, 20);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 21 }))
                {
                    AddWayNode(hooks, 7);

                    Expect(hooks, 21);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 22 }))
                {
                    AddWayNode(hooks, 8);

                    Expect(hooks, 22);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 23 pairs with index 9. The first run covers tokens 14 to 93, eighty
                // consecutive numbers, and fills indexes 0 to 79.
                if (CheckLAToken(hooks, new[] { 23 }))
                {
                    AddWayNode(hooks, 9);

                    Expect(hooks, 23);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 24 }))
                {
                    AddWayNode(hooks, 10);

                    Expect(hooks, 24);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 25 }))
                {
                    AddWayNode(hooks, 11);

                    Expect(hooks, 25);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 26 }))
                {
                    AddWayNode(hooks, 12);

                    Expect(hooks, 26);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 27 }))
                {
                    AddWayNode(hooks, 13);

                    Expect(hooks, 27);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 28 }))
                {
                    AddWayNode(hooks, 14);

                    Expect(hooks, 28);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 29 }))
                {
                    AddWayNode(hooks, 15);

                    Expect(hooks, 29);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 30 }))
                {
                    AddWayNode(hooks, 16);

                    Expect(hooks, 30);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 31 }))
                {
                    AddWayNode(hooks, 17);

                    Expect(hooks, 31);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 32 }))
                {
                    AddWayNode(hooks, 18);

                    Expect(hooks, 32);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 33 pairs with index 19, which is 33 minus 14.
                if (CheckLAToken(hooks, new[] { 33 }))
                {
                    AddWayNode(hooks, 19);

                    Expect(hooks, 33);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 34 }))
                {
                    AddWayNode(hooks, 20);

                    Expect(hooks, 34);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 35 }))
                {
                    AddWayNode(hooks, 21);

                    Expect(hooks, 35);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 36 }))
                {
                    AddWayNode(hooks, 22);

                    Expect(hooks, 36);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 37 }))
                {
                    AddWayNode(hooks, 23);

                    Expect(hooks, 37);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 38 }))
                {
                    AddWayNode(hooks, 24);

                    Expect(hooks, 38);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 39 }))
                {
                    AddWayNode(hooks, 25);

                    Expect(hooks, 39);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 40 }))
                {
                    AddWayNode(hooks, 26);

                    Expect(hooks, 40);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 41 }))
                {
                    AddWayNode(hooks, 27);

                    Expect(hooks, 41);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 42 pairs with index 28. To find a branch in the first run from its token,
                // subtract 14; from its index, add 14.
                if (CheckLAToken(hooks, new[] { 42 }))
                {
                    AddWayNode(hooks, 28);

                    Expect(hooks, 42);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 43 }))
                {
                    AddWayNode(hooks, 29);

                    Expect(hooks, 43);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 44 }))
                {
                    AddWayNode(hooks, 30);

                    Expect(hooks, 44);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 45 }))
                {
                    AddWayNode(hooks, 31);

                    Expect(hooks, 45);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 46 }))
                {
                    AddWayNode(hooks, 32);

                    Expect(hooks, 46);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 47 }))
                {
                    AddWayNode(hooks, 33);

                    Expect(hooks, 47);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 48 }))
                {
                    AddWayNode(hooks, 34);

                    Expect(hooks, 48);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 49 }))
                {
                    AddWayNode(hooks, 35);

                    Expect(hooks, 49);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 50 }))
                {
                    AddWayNode(hooks, 36);

                    Expect(hooks, 50);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 51 }))
                {
                    AddWayNode(hooks, 37);

                    Expect(hooks, 51);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 52 }))
                {
                    AddWayNode(hooks, 38);

                    Expect(hooks, 52);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 53 pairs with index 39. This branch sits midway through the first run of
                // eighty.
                if (CheckLAToken(hooks, new[] { 53 }))
                {
                    AddWayNode(hooks, 39);

                    Expect(hooks, 53);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 54 }))
                {
                    AddWayNode(hooks, 40);

                    Expect(hooks, 54);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 55 }))
                {
                    AddWayNode(hooks, 41);

                    Expect(hooks, 55);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 56 }))
                {
                    AddWayNode(hooks, 42);

                    Expect(hooks, 56);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 57 }))
                {
                    AddWayNode(hooks, 43);

                    Expect(hooks, 57);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 58 }))
                {
                    AddWayNode(hooks, 44);

                    Expect(hooks, 58);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 59 }))
                {
                    AddWayNode(hooks, 45);

                    Expect(hooks, 59);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 60 }))
                {
                    AddWayNode(hooks, 46);

                    Expect(hooks, 60);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 61 }))
                {
                    AddWayNode(hooks, 47);

                    Expect(hooks, 61);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 62 }))
                {
                    AddWayNode(hooks, 48);

                    Expect(hooks, 62);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 63 }))
                {
                    AddWayNode(hooks, 49);

                    Expect(hooks, 63);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 64 }))
                {
                    AddWayNode(hooks, 50);

                    Expect(hooks, 64);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 65 }))
                {
                    AddWayNode(hooks, 51);

                    Expect(hooks, 65);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 66 }))
                {
                    AddWayNode(hooks, 52);

                    Expect(hooks, 66);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 67 }))
                {
                    AddWayNode(hooks, 53);

                    Expect(hooks, 67);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 68 }))
                {
                    AddWayNode(hooks, 54);

                    Expect(hooks, 68);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 69 }))
                {
                    AddWayNode(hooks, 55);

                    Expect(hooks, 69);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 70 }))
                {
                    AddWayNode(hooks, 56);

                    Expect(hooks, 70);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 71 }))
                {
                    AddWayNode(hooks, 57);

                    Expect(hooks, 71);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 72 }))
                {
                    AddWayNode(hooks, 58);

                    Expect(hooks, 72);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 73 pairs with index 59, still at offset 14.
                if (CheckLAToken(hooks, new[] { 73 }))
                {
                    AddWayNode(hooks, 59);

                    Expect(hooks, 73);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 74 }))
                {
                    AddWayNode(hooks, 60);

                    Expect(hooks, 74);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 75 }))
                {
                    AddWayNode(hooks, 61);

                    Expect(hooks, 75);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 76 }))
                {
                    AddWayNode(hooks, 62);

                    Expect(hooks, 76);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 77 }))
                {
                    AddWayNode(hooks, 63);

                    Expect(hooks, 77);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 78 }))
                {
                    AddWayNode(hooks, 64);

                    Expect(hooks, 78);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 79 }))
                {
                    AddWayNode(hooks, 65);

                    Expect(hooks, 79);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 80 }))
                {
                    AddWayNode(hooks, 66);

                    Expect(hooks, 80);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 81 }))
                {
                    AddWayNode(hooks, 67);

                    Expect(hooks, 81);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 82 }))
                {
                    AddWayNode(hooks, 68);

                    Expect(hooks, 82);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 83 }))
                {
                    AddWayNode(hooks, 69);

                    // If Expect throws, control leaves through both finally blocks. hooks then
                    // keeps whatever this branch had produced, because no code copies oldHooks
                    // back into it on the way out.
                    Expect(hooks, 83);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 84 }))
                {
                    AddWayNode(hooks, 70);

                    Expect(hooks, 84);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 85 }))
                {
                    AddWayNode(hooks, 71);

                    Expect(hooks, 85);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 86 }))
                {
                    AddWayNode(hooks, 72);

                    Expect(hooks, 86);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 87 }))
                {
                    AddWayNode(hooks, 73);

                    Expect(hooks, 87);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 88 }))
                {
                    AddWayNode(hooks, 74);

                    Expect(hooks, 88);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 89 }))
                {
                    AddWayNode(hooks, 75);

                    Expect(hooks, 89);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 90 }))
                {
                    AddWayNode(hooks, 76);

                    Expect(hooks, 90);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 91 }))
                {
                    AddWayNode(hooks, 77);

                    Expect(hooks, 91);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 92 }))
                {
                    AddWayNode(hooks, 78);

                    Expect(hooks, 92);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 93 pairs with index 79, the last branch at offset 14. No branch tests
                // token 94, so the next branch jumps to 95.
                if (CheckLAToken(hooks, new[] { 93 }))
                {
                    AddWayNode(hooks, 79);

                    Expect(hooks, 93);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 95 pairs with index 80. Skipping 94 raises the offset to 15: 95 minus 15
                // is 80. Each later skipped token adds one more, and the offset reaches 69 by
                // token 545.
                if (CheckLAToken(hooks, new[] { 95 }))
                {
                    AddWayNode(hooks, 80);

                    Expect(hooks, 95);

                    // After a passing branch at token 95, newHooks holds its outcome alongside any
                    // from the first eighty branches. Nothing clears newHooks between branches.
                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 96 }))
                {
                    AddWayNode(hooks, 81);

                    Expect(hooks, 96);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 97 }))
                {
                    AddWayNode(hooks, 82);

                    Expect(hooks, 97);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 98 pairs with index 83. It closes a run of four branches at offset 15,
                // tokens 95 to 98.
                if (CheckLAToken(hooks, new[] { 98 }))
                {
                    AddWayNode(hooks, 83);

                    Expect(hooks, 98);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 101 pairs with index 84. Tokens 99 and 100 are never tested, so the offset
                // jumps by two to 17: 101 minus 17 is 84.
                if (CheckLAToken(hooks, new[] { 101 }))
                {
                    AddWayNode(hooks, 84);

                    Expect(hooks, 101);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 102 }))
                {
                    AddWayNode(hooks, 85);

                    Expect(hooks, 102);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 103 }))
                {
                    AddWayNode(hooks, 86);

                    Expect(hooks, 103);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 104 }))
                {
                    AddWayNode(hooks, 87);

                    Expect(hooks, 104);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 105 }))
                {
                    AddWayNode(hooks, 88);

                    Expect(hooks, 105);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 106 }))
                {
                    AddWayNode(hooks, 89);

                    Expect(hooks, 106);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 107 }))
                {
                    AddWayNode(hooks, 90);

                    Expect(hooks, 107);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 108 }))
                {
                    AddWayNode(hooks, 91);

                    Expect(hooks, 108);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 109 pairs with index 92. It ends the nine-branch run at offset 17.
                if (CheckLAToken(hooks, new[] { 109 }))
                {
                    AddWayNode(hooks, 92);

                    Expect(hooks, 109);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 112 pairs with index 93. Tokens 110 and 111 are not tested, so the offset
                // becomes 19.
                if (CheckLAToken(hooks, new[] { 112 }))
                {
                    AddWayNode(hooks, 93);

                    Expect(hooks, 112);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 113 }))
                {
                    AddWayNode(hooks, 94);

                    Expect(hooks, 113);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 114 }))
                {
                    AddWayNode(hooks, 95);

                    Expect(hooks, 114);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 115 }))
                {
                    AddWayNode(hooks, 96);

                    Expect(hooks, 115);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 116 }))
                {
                    AddWayNode(hooks, 97);

                    Expect(hooks, 116);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 117 }))
                {
                    AddWayNode(hooks, 98);

                    Expect(hooks, 117);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 118 }))
                {
                    AddWayNode(hooks, 99);

                    Expect(hooks, 118);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 119 }))
                {
                    AddWayNode(hooks, 100);

                    Expect(hooks, 119);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 120 }))
                {
                    AddWayNode(hooks, 101);

                    Expect(hooks, 120);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 121 }))
                {
                    AddWayNode(hooks, 102);

                    Expect(hooks, 121);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 122 pairs with index 103, which is 122 minus 19.
                if (CheckLAToken(hooks, new[] { 122 }))
                {
                    AddWayNode(hooks, 103);

                    Expect(hooks, 122);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 123 }))
                {
                    AddWayNode(hooks, 104);

                    Expect(hooks, 123);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 124 }))
                {
                    AddWayNode(hooks, 105);

                    Expect(hooks, 124);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 125 }))
                {
                    AddWayNode(hooks, 106);

                    Expect(hooks, 125);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 126 }))
                {
                    AddWayNode(hooks, 107);

                    Expect(hooks, 126);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 127 }))
                {
                    AddWayNode(hooks, 108);

                    Expect(hooks, 127);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 128 }))
                {
                    AddWayNode(hooks, 109);

                    Expect(hooks, 128);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 129 }))
                {
                    AddWayNode(hooks, 110);

                    Expect(hooks, 129);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 130 }))
                {
                    AddWayNode(hooks, 111);

                    Expect(hooks, 130);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 131 }))
                {
                    AddWayNode(hooks, 112);

                    Expect(hooks, 131);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 132 pairs with index 113, the last branch at offset 19; token 133 is not
                // tested.
                if (CheckLAToken(hooks, new[] { 132 }))
                {
                    AddWayNode(hooks, 113);

                    Expect(hooks, 132);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 134 pairs with index 114. After the single skip of 133 the offset is 20,
                // and 37 branches use it, through token 170.
                if (CheckLAToken(hooks, new[] { 134 }))
                {
                    AddWayNode(hooks, 114);

                    Expect(hooks, 134);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 135 }))
                {
                    AddWayNode(hooks, 115);

                    Expect(hooks, 135);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 136 }))
                {
                    AddWayNode(hooks, 116);

                    Expect(hooks, 136);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 137 }))
                {
                    AddWayNode(hooks, 117);

                    Expect(hooks, 137);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 138 }))
                {
                    AddWayNode(hooks, 118);

                    Expect(hooks, 138);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 139 }))
                {
                    AddWayNode(hooks, 119);

                    Expect(hooks, 139);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 140 }))
                {
                    AddWayNode(hooks, 120);

                    Expect(hooks, 140);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 141 }))
                {
                    AddWayNode(hooks, 121);

                    Expect(hooks, 141);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 142 }))
                {
                    AddWayNode(hooks, 122);

                    Expect(hooks, 142);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 143 }))
                {
                    AddWayNode(hooks, 123);

                    Expect(hooks, 143);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 144 }))
                {
                    AddWayNode(hooks, 124);

                    Expect(hooks, 144);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 145 }))
                {
                    AddWayNode(hooks, 125);

                    Expect(hooks, 145);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 146 }))
                {
                    AddWayNode(hooks, 126);

                    Expect(hooks, 146);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 147 }))
                {
                    AddWayNode(hooks, 127);

                    Expect(hooks, 147);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 148 }))
                {
                    AddWayNode(hooks, 128);

                    Expect(hooks, 148);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 149 }))
                {
                    AddWayNode(hooks, 129);

                    Expect(hooks, 149);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 150 }))
                {
                    AddWayNode(hooks, 130);

                    Expect(hooks, 150);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 151 }))
                {
                    AddWayNode(hooks, 131);

                    Expect(hooks, 151);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 152 pairs with index 132: 152 minus 20.
                if (CheckLAToken(hooks, new[] { 152 }))
                {
                    AddWayNode(hooks, 132);

                    Expect(hooks, 152);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 153 }))
                {
                    AddWayNode(hooks, 133);

                    Expect(hooks, 153);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 154 }))
                {
                    AddWayNode(hooks, 134);

                    Expect(hooks, 154);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 155 }))
                {
                    AddWayNode(hooks, 135);

                    Expect(hooks, 155);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 156 }))
                {
                    AddWayNode(hooks, 136);

                    Expect(hooks, 156);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 157 }))
                {
                    AddWayNode(hooks, 137);

                    Expect(hooks, 157);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 158 }))
                {
                    AddWayNode(hooks, 138);

                    Expect(hooks, 158);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 159 }))
                {
                    AddWayNode(hooks, 139);

                    Expect(hooks, 159);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 160 }))
                {
                    AddWayNode(hooks, 140);

                    Expect(hooks, 160);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 161 }))
                {
                    AddWayNode(hooks, 141);

                    Expect(hooks, 161);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 162 }))
                {
                    AddWayNode(hooks, 142);

                    Expect(hooks, 162);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 163 }))
                {
                    AddWayNode(hooks, 143);

                    Expect(hooks, 163);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 164 }))
                {
                    AddWayNode(hooks, 144);

                    Expect(hooks, 164);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 165 }))
                {
                    AddWayNode(hooks, 145);

                    Expect(hooks, 165);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 166 }))
                {
                    AddWayNode(hooks, 146);

                    Expect(hooks, 166);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 167 }))
                {
                    AddWayNode(hooks, 147);

                    Expect(hooks, 167);

                    newHooks.AddFrom(hooks);
                }
                // The reset always comes from oldHooks, which no branch touches. Resetting from
                // newHooks instead would feed the combined earlier outcomes into this test.
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 168 }))
                {
                    AddWayNode(hooks, 148);

                    Expect(hooks, 168);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 169 }))
                {
                    AddWayNode(hooks, 149);

                    Expect(hooks, 169);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 170 pairs with index 150, the last branch at offset 20; token 171 is
                // skipped.
                if (CheckLAToken(hooks, new[] { 170 }))
                {
                    AddWayNode(hooks, 150);

                    Expect(hooks, 170);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 172 pairs with index 151 at offset 21. Sixteen branches use this offset,
                // through token 187.
                if (CheckLAToken(hooks, new[] { 172 }))
                {
                    AddWayNode(hooks, 151);

                    Expect(hooks, 172);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 173 }))
                {
                    AddWayNode(hooks, 152);

                    Expect(hooks, 173);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 174 }))
                {
                    AddWayNode(hooks, 153);

                    Expect(hooks, 174);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 175 }))
                {
                    AddWayNode(hooks, 154);

                    Expect(hooks, 175);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 176 }))
                {
                    AddWayNode(hooks, 155);

                    Expect(hooks, 176);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 177 }))
                {
                    AddWayNode(hooks, 156);

                    Expect(hooks, 177);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 178 }))
                {
                    AddWayNode(hooks, 157);

                    Expect(hooks, 178);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 179 }))
                {
                    AddWayNode(hooks, 158);

                    Expect(hooks, 179);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 180 }))
                {
                    AddWayNode(hooks, 159);

                    Expect(hooks, 180);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 181 }))
                {
                    AddWayNode(hooks, 160);

                    Expect(hooks, 181);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 182 }))
                {
                    AddWayNode(hooks, 161);

                    Expect(hooks, 182);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 183 }))
                {
                    AddWayNode(hooks, 162);

                    Expect(hooks, 183);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 184 }))
                {
                    AddWayNode(hooks, 163);

                    Expect(hooks, 184);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 185 }))
                {
                    AddWayNode(hooks, 164);

                    Expect(hooks, 185);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 186 }))
                {
                    AddWayNode(hooks, 165);

                    Expect(hooks, 186);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 187 pairs with index 166. Tokens 188 and 189 are not tested.
                if (CheckLAToken(hooks, new[] { 187 }))
                {
                    AddWayNode(hooks, 166);

                    Expect(hooks, 187);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 190 pairs with index 167. The two skipped tokens raise the offset to 23.
                if (CheckLAToken(hooks, new[] { 190 }))
                {
                    AddWayNode(hooks, 167);

                    Expect(hooks, 190);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 191 }))
                {
                    AddWayNode(hooks, 168);

                    Expect(hooks, 191);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 192 }))
                {
                    AddWayNode(hooks, 169);

                    Expect(hooks, 192);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 193 }))
                {
                    AddWayNode(hooks, 170);

                    Expect(hooks, 193);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 194 }))
                {
                    AddWayNode(hooks, 171);

                    Expect(hooks, 194);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 195 }))
                {
                    AddWayNode(hooks, 172);

                    Expect(hooks, 195);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 196 }))
                {
                    AddWayNode(hooks, 173);

                    Expect(hooks, 196);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 197 }))
                {
                    AddWayNode(hooks, 174);

                    Expect(hooks, 197);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 198 }))
                {
                    AddWayNode(hooks, 175);

                    Expect(hooks, 198);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 199 pairs with index 176; token 200 is skipped.
                if (CheckLAToken(hooks, new[] { 199 }))
                {
                    AddWayNode(hooks, 176);

                    Expect(hooks, 199);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 201 pairs with index 177 at offset 24, which holds through token 219 and
                // index 195.
                if (CheckLAToken(hooks, new[] { 201 }))
                {
                    AddWayNode(hooks, 177);

                    Expect(hooks, 201);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 202 }))
                {
                    AddWayNode(hooks, 178);

                    Expect(hooks, 202);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 203 }))
                {
                    AddWayNode(hooks, 179);

                    Expect(hooks, 203);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 204 }))
                {
                    AddWayNode(hooks, 180);

                    Expect(hooks, 204);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 205 }))
                {
                    AddWayNode(hooks, 181);

                    Expect(hooks, 205);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 206 }))
                {
                    AddWayNode(hooks, 182);

                    Expect(hooks, 206);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 207 }))
                {
                    AddWayNode(hooks, 183);

                    Expect(hooks, 207);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 208 }))
                {
                    AddWayNode(hooks, 184);

                    Expect(hooks, 208);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 209 }))
                {
                    AddWayNode(hooks, 185);

                    Expect(hooks, 209);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 210 }))
                {
                    AddWayNode(hooks, 186);

                    Expect(hooks, 210);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 211 }))
                {
                    AddWayNode(hooks, 187);

                    Expect(hooks, 211);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 212 }))
                {
                    AddWayNode(hooks, 188);

                    Expect(hooks, 212);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 213 }))
                {
                    AddWayNode(hooks, 189);

                    Expect(hooks, 213);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 214 }))
                {
                    AddWayNode(hooks, 190);

                    Expect(hooks, 214);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 215 }))
                {
                    AddWayNode(hooks, 191);

                    Expect(hooks, 215);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 216 }))
                {
                    AddWayNode(hooks, 192);

                    Expect(hooks, 216);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 217 }))
                {
                    AddWayNode(hooks, 193);

                    Expect(hooks, 217);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 218 }))
                {
                    AddWayNode(hooks, 194);

                    Expect(hooks, 218);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 219 }))
                {
                    AddWayNode(hooks, 195);

                    Expect(hooks, 219);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 221 pairs with index 196. The offset is 25 once 220 is skipped.
                if (CheckLAToken(hooks, new[] { 221 }))
                {
                    AddWayNode(hooks, 196);

                    Expect(hooks, 221);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 222 }))
                {
                    AddWayNode(hooks, 197);

                    Expect(hooks, 222);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 223 }))
                {
                    AddWayNode(hooks, 198);

                    Expect(hooks, 223);

                    // newHooks keeps growing across branches. Results from every passing branch so
                    // far sit side by side in it until the final MoveFrom.
                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 224 }))
                {
                    AddWayNode(hooks, 199);

                    Expect(hooks, 224);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 225 }))
                {
                    AddWayNode(hooks, 200);

                    Expect(hooks, 225);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 226 }))
                {
                    AddWayNode(hooks, 201);

                    Expect(hooks, 226);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 227 }))
                {
                    AddWayNode(hooks, 202);

                    Expect(hooks, 227);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 228 }))
                {
                    AddWayNode(hooks, 203);

                    Expect(hooks, 228);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 229 }))
                {
                    AddWayNode(hooks, 204);

                    Expect(hooks, 229);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 230 }))
                {
                    AddWayNode(hooks, 205);

                    Expect(hooks, 230);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 231 }))
                {
                    AddWayNode(hooks, 206);

                    Expect(hooks, 231);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 232 }))
                {
                    AddWayNode(hooks, 207);

                    Expect(hooks, 232);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 233 }))
                {
                    AddWayNode(hooks, 208);

                    Expect(hooks, 233);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 234 }))
                {
                    AddWayNode(hooks, 209);

                    Expect(hooks, 234);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 235 }))
                {
                    AddWayNode(hooks, 210);

                    Expect(hooks, 235);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 236 }))
                {
                    AddWayNode(hooks, 211);

                    Expect(hooks, 236);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 237 pairs with index 212, the last branch at offset 25.
                if (CheckLAToken(hooks, new[] { 237 }))
                {
                    AddWayNode(hooks, 212);

                    Expect(hooks, 237);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 242 pairs with index 213. Four numbers, 238 to 241, are skipped at once,
                // so the offset jumps from 25 to 29: 242 minus 29 is 213.
                if (CheckLAToken(hooks, new[] { 242 }))
                {
                    AddWayNode(hooks, 213);

                    Expect(hooks, 242);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 243 }))
                {
                    AddWayNode(hooks, 214);

                    Expect(hooks, 243);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 244 pairs with index 215. It closes a run of only three branches, since
                // tokens 245 and 246 are not tested.
                if (CheckLAToken(hooks, new[] { 244 }))
                {
                    AddWayNode(hooks, 215);

                    Expect(hooks, 244);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 247 pairs with index 216 at offset 31. Seventy-seven branches use this
                // offset, through token 323 and index 292.
                if (CheckLAToken(hooks, new[] { 247 }))
                {
                    AddWayNode(hooks, 216);

                    Expect(hooks, 247);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 248 }))
                {
                    AddWayNode(hooks, 217);

                    Expect(hooks, 248);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 249 }))
                {
                    AddWayNode(hooks, 218);

                    Expect(hooks, 249);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 250 }))
                {
                    AddWayNode(hooks, 219);

                    Expect(hooks, 250);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 251 }))
                {
                    AddWayNode(hooks, 220);

                    Expect(hooks, 251);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 252 }))
                {
                    AddWayNode(hooks, 221);

                    Expect(hooks, 252);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 253 }))
                {
                    AddWayNode(hooks, 222);

                    Expect(hooks, 253);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 254 }))
                {
                    AddWayNode(hooks, 223);

                    Expect(hooks, 254);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 255 }))
                {
                    AddWayNode(hooks, 224);

                    Expect(hooks, 255);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 256 }))
                {
                    AddWayNode(hooks, 225);

                    Expect(hooks, 256);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 257 }))
                {
                    AddWayNode(hooks, 226);

                    Expect(hooks, 257);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 258 }))
                {
                    AddWayNode(hooks, 227);

                    Expect(hooks, 258);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 259 }))
                {
                    AddWayNode(hooks, 228);

                    Expect(hooks, 259);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 260 }))
                {
                    AddWayNode(hooks, 229);

                    Expect(hooks, 260);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 261 }))
                {
                    AddWayNode(hooks, 230);

                    Expect(hooks, 261);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 262 }))
                {
                    AddWayNode(hooks, 231);

                    Expect(hooks, 262);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 263 }))
                {
                    AddWayNode(hooks, 232);

                    Expect(hooks, 263);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 264 }))
                {
                    AddWayNode(hooks, 233);

                    Expect(hooks, 264);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 265 }))
                {
                    AddWayNode(hooks, 234);

                    Expect(hooks, 265);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 266 }))
                {
                    AddWayNode(hooks, 235);

                    Expect(hooks, 266);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 267 }))
                {
                    AddWayNode(hooks, 236);

                    Expect(hooks, 267);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 268 }))
                {
                    AddWayNode(hooks, 237);

                    Expect(hooks, 268);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 269 }))
                {
                    AddWayNode(hooks, 238);

                    Expect(hooks, 269);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 270 }))
                {
                    AddWayNode(hooks, 239);

                    Expect(hooks, 270);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 271 }))
                {
                    AddWayNode(hooks, 240);

                    Expect(hooks, 271);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 272 }))
                {
                    AddWayNode(hooks, 241);

                    Expect(hooks, 272);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 273 }))
                {
                    AddWayNode(hooks, 242);

                    Expect(hooks, 273);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 274 }))
                {
                    AddWayNode(hooks, 243);

                    Expect(hooks, 274);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 275 }))
                {
                    AddWayNode(hooks, 244);

                    Expect(hooks, 275);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 276 }))
                {
                    AddWayNode(hooks, 245);

                    Expect(hooks, 276);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 277 }))
                {
                    AddWayNode(hooks, 246);

                    Expect(hooks, 277);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 278 }))
                {
                    AddWayNode(hooks, 247);

                    Expect(hooks, 278);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 279 pairs with index 248: 279 minus 31.
                if (CheckLAToken(hooks, new[] { 279 }))
                {
                    AddWayNode(hooks, 248);

                    Expect(hooks, 279);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 280 }))
                {
                    AddWayNode(hooks, 249);

                    Expect(hooks, 280);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 281 }))
                {
                    AddWayNode(hooks, 250);

                    Expect(hooks, 281);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 282 }))
                {
                    AddWayNode(hooks, 251);

                    Expect(hooks, 282);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 283 }))
                {
                    AddWayNode(hooks, 252);

                    Expect(hooks, 283);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 284 }))
                {
                    AddWayNode(hooks, 253);

                    Expect(hooks, 284);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 285 }))
                {
                    AddWayNode(hooks, 254);

                    Expect(hooks, 285);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 286 }))
                {
                    AddWayNode(hooks, 255);

                    Expect(hooks, 286);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 287 }))
                {
                    AddWayNode(hooks, 256);

                    Expect(hooks, 287);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 288 }))
                {
                    AddWayNode(hooks, 257);

                    Expect(hooks, 288);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 289 }))
                {
                    AddWayNode(hooks, 258);

                    Expect(hooks, 289);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 290 }))
                {
                    AddWayNode(hooks, 259);

                    Expect(hooks, 290);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 291 }))
                {
                    AddWayNode(hooks, 260);

                    Expect(hooks, 291);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 292 }))
                {
                    AddWayNode(hooks, 261);

                    Expect(hooks, 292);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 293 }))
                {
                    AddWayNode(hooks, 262);

                    Expect(hooks, 293);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 294 }))
                {
                    AddWayNode(hooks, 263);

                    Expect(hooks, 294);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 295 }))
                {
                    AddWayNode(hooks, 264);

                    Expect(hooks, 295);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 296 }))
                {
                    AddWayNode(hooks, 265);

                    Expect(hooks, 296);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 297 }))
                {
                    AddWayNode(hooks, 266);

                    Expect(hooks, 297);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 298 }))
                {
                    AddWayNode(hooks, 267);

                    Expect(hooks, 298);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 299 pairs with index 268, still at offset 31.
                if (CheckLAToken(hooks, new[] { 299 }))
                {
                    AddWayNode(hooks, 268);

                    Expect(hooks, 299);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 300 }))
                {
                    AddWayNode(hooks, 269);

                    Expect(hooks, 300);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 301 }))
                {
                    AddWayNode(hooks, 270);

                    Expect(hooks, 301);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 302 }))
                {
                    AddWayNode(hooks, 271);

                    Expect(hooks, 302);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 303 }))
                {
                    AddWayNode(hooks, 272);

                    Expect(hooks, 303);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 304 }))
                {
                    AddWayNode(hooks, 273);

                    Expect(hooks, 304);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 305 }))
                {
                    AddWayNode(hooks, 274);

                    Expect(hooks, 305);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 306 }))
                {
                    AddWayNode(hooks, 275);

                    Expect(hooks, 306);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 307 }))
                {
                    AddWayNode(hooks, 276);

                    Expect(hooks, 307);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 308 }))
                {
                    AddWayNode(hooks, 277);

                    Expect(hooks, 308);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 309 }))
                {
                    AddWayNode(hooks, 278);

                    Expect(hooks, 309);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 310 }))
                {
                    AddWayNode(hooks, 279);

                    Expect(hooks, 310);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 311 }))
                {
                    AddWayNode(hooks, 280);

                    Expect(hooks, 311);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 312 }))
                {
                    AddWayNode(hooks, 281);

                    Expect(hooks, 312);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 313 }))
                {
                    AddWayNode(hooks, 282);

                    Expect(hooks, 313);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 314 }))
                {
                    AddWayNode(hooks, 283);

                    Expect(hooks, 314);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 315 }))
                {
                    AddWayNode(hooks, 284);

                    Expect(hooks, 315);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 316 }))
                {
                    AddWayNode(hooks, 285);

                    Expect(hooks, 316);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 317 }))
                {
                    AddWayNode(hooks, 286);

                    Expect(hooks, 317);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 318 }))
                {
                    AddWayNode(hooks, 287);

                    Expect(hooks, 318);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 319 }))
                {
                    AddWayNode(hooks, 288);

                    Expect(hooks, 319);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 320 }))
                {
                    AddWayNode(hooks, 289);

                    Expect(hooks, 320);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 321 }))
                {
                    AddWayNode(hooks, 290);

                    Expect(hooks, 321);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 322 }))
                {
                    AddWayNode(hooks, 291);

                    Expect(hooks, 322);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 323 pairs with index 292; token 324 is skipped.
                if (CheckLAToken(hooks, new[] { 323 }))
                {
                    AddWayNode(hooks, 292);

                    Expect(hooks, 323);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 325 pairs with index 293 at offset 32. This run of fourteen branches ends
                // at token 338.
                if (CheckLAToken(hooks, new[] { 325 }))
                {
                    AddWayNode(hooks, 293);

                    Expect(hooks, 325);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 326 }))
                {
                    AddWayNode(hooks, 294);

                    Expect(hooks, 326);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 327 }))
                {
                    AddWayNode(hooks, 295);

                    Expect(hooks, 327);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 328 }))
                {
                    AddWayNode(hooks, 296);

                    Expect(hooks, 328);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 329 }))
                {
                    AddWayNode(hooks, 297);

                    Expect(hooks, 329);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 330 }))
                {
                    AddWayNode(hooks, 298);

                    Expect(hooks, 330);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 331 }))
                {
                    AddWayNode(hooks, 299);

                    Expect(hooks, 331);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 332 }))
                {
                    AddWayNode(hooks, 300);

                    Expect(hooks, 332);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 333 }))
                {
                    AddWayNode(hooks, 301);

                    Expect(hooks, 333);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 334 }))
                {
                    AddWayNode(hooks, 302);

                    Expect(hooks, 334);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 335 }))
                {
                    AddWayNode(hooks, 303);

                    Expect(hooks, 335);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 336 }))
                {
                    AddWayNode(hooks, 304);

                    Expect(hooks, 336);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 337 }))
                {
                    AddWayNode(hooks, 305);

                    Expect(hooks, 337);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 338 }))
                {
                    AddWayNode(hooks, 306);

                    Expect(hooks, 338);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 341 pairs with index 307. The skip of 339 and 340 makes the offset 34, and
                // 67 branches use it, through token 407.
                if (CheckLAToken(hooks, new[] { 341 }))
                {
                    AddWayNode(hooks, 307);

                    Expect(hooks, 341);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 342 }))
                {
                    AddWayNode(hooks, 308);

                    Expect(hooks, 342);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 343 }))
                {
                    AddWayNode(hooks, 309);

                    Expect(hooks, 343);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 344 }))
                {
                    AddWayNode(hooks, 310);

                    Expect(hooks, 344);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 345 }))
                {
                    AddWayNode(hooks, 311);

                    Expect(hooks, 345);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 346 }))
                {
                    AddWayNode(hooks, 312);

                    Expect(hooks, 346);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 347 }))
                {
                    AddWayNode(hooks, 313);

                    Expect(hooks, 347);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 348 }))
                {
                    AddWayNode(hooks, 314);

                    Expect(hooks, 348);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 349 }))
                {
                    AddWayNode(hooks, 315);

                    Expect(hooks, 349);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 350 }))
                {
                    AddWayNode(hooks, 316);

                    Expect(hooks, 350);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 351 }))
                {
                    AddWayNode(hooks, 317);

                    Expect(hooks, 351);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 352 }))
                {
                    AddWayNode(hooks, 318);

                    Expect(hooks, 352);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 353 }))
                {
                    AddWayNode(hooks, 319);

                    Expect(hooks, 353);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 354 }))
                {
                    AddWayNode(hooks, 320);

                    Expect(hooks, 354);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 355 }))
                {
                    AddWayNode(hooks, 321);

                    Expect(hooks, 355);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 356 }))
                {
                    AddWayNode(hooks, 322);

                    Expect(hooks, 356);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 357 }))
                {
                    AddWayNode(hooks, 323);

                    Expect(hooks, 357);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 358 }))
                {
                    AddWayNode(hooks, 324);

                    Expect(hooks, 358);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 359 }))
                {
                    AddWayNode(hooks, 325);

                    Expect(hooks, 359);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 360 }))
                {
                    AddWayNode(hooks, 326);

                    Expect(hooks, 360);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 361 }))
                {
                    AddWayNode(hooks, 327);

                    Expect(hooks, 361);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 362 }))
                {
                    AddWayNode(hooks, 328);

                    Expect(hooks, 362);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 363 }))
                {
                    AddWayNode(hooks, 329);

                    Expect(hooks, 363);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 364 }))
                {
                    AddWayNode(hooks, 330);

                    Expect(hooks, 364);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 365 }))
                {
                    AddWayNode(hooks, 331);

                    Expect(hooks, 365);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 366 }))
                {
                    AddWayNode(hooks, 332);

                    Expect(hooks, 366);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 367 }))
                {
                    AddWayNode(hooks, 333);

                    Expect(hooks, 367);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 368 }))
                {
                    AddWayNode(hooks, 334);

                    Expect(hooks, 368);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 369 }))
                {
                    AddWayNode(hooks, 335);

                    Expect(hooks, 369);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 370 }))
                {
                    AddWayNode(hooks, 336);

                    Expect(hooks, 370);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 371 }))
                {
                    AddWayNode(hooks, 337);

                    Expect(hooks, 371);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 372 pairs with index 338: 372 minus 34.
                if (CheckLAToken(hooks, new[] { 372 }))
                {
                    AddWayNode(hooks, 338);

                    Expect(hooks, 372);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 373 }))
                {
                    AddWayNode(hooks, 339);

                    Expect(hooks, 373);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 374 }))
                {
                    AddWayNode(hooks, 340);

                    Expect(hooks, 374);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 375 }))
                {
                    AddWayNode(hooks, 341);

                    Expect(hooks, 375);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 376 }))
                {
                    AddWayNode(hooks, 342);

                    Expect(hooks, 376);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 377 }))
                {
                    AddWayNode(hooks, 343);

                    Expect(hooks, 377);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 378 }))
                {
                    AddWayNode(hooks, 344);

                    Expect(hooks, 378);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 379 }))
                {
                    AddWayNode(hooks, 345);

                    Expect(hooks, 379);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 380 }))
                {
                    AddWayNode(hooks, 346);

                    Expect(hooks, 380);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 381 }))
                {
                    AddWayNode(hooks, 347);

                    Expect(hooks, 381);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 382 }))
                {
                    AddWayNode(hooks, 348);

                    Expect(hooks, 382);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 383 }))
                {
                    AddWayNode(hooks, 349);

                    Expect(hooks, 383);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 384 }))
                {
                    AddWayNode(hooks, 350);

                    Expect(hooks, 384);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 385 }))
                {
                    AddWayNode(hooks, 351);

                    Expect(hooks, 385);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 386 }))
                {
                    AddWayNode(hooks, 352);

                    Expect(hooks, 386);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 387 }))
                {
                    AddWayNode(hooks, 353);

                    Expect(hooks, 387);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 388 }))
                {
                    AddWayNode(hooks, 354);

                    Expect(hooks, 388);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 389 }))
                {
                    AddWayNode(hooks, 355);

                    Expect(hooks, 389);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 390 }))
                {
                    AddWayNode(hooks, 356);

                    Expect(hooks, 390);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 391 }))
                {
                    AddWayNode(hooks, 357);

                    Expect(hooks, 391);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 392 }))
                {
                    AddWayNode(hooks, 358);

                    Expect(hooks, 392);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 393 }))
                {
                    AddWayNode(hooks, 359);

                    Expect(hooks, 393);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 394 }))
                {
                    AddWayNode(hooks, 360);

                    Expect(hooks, 394);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 395 }))
                {
                    AddWayNode(hooks, 361);

                    Expect(hooks, 395);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 396 }))
                {
                    AddWayNode(hooks, 362);

                    Expect(hooks, 396);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 397 }))
                {
                    AddWayNode(hooks, 363);

                    Expect(hooks, 397);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 398 }))
                {
                    AddWayNode(hooks, 364);

                    Expect(hooks, 398);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 399 }))
                {
                    AddWayNode(hooks, 365);

                    Expect(hooks, 399);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 400 }))
                {
                    AddWayNode(hooks, 366);

                    Expect(hooks, 400);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 401 }))
                {
                    AddWayNode(hooks, 367);

                    Expect(hooks, 401);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 402 }))
                {
                    AddWayNode(hooks, 368);

                    Expect(hooks, 402);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 403 }))
                {
                    AddWayNode(hooks, 369);

                    Expect(hooks, 403);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 404 }))
                {
                    AddWayNode(hooks, 370);

                    Expect(hooks, 404);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 405 }))
                {
                    AddWayNode(hooks, 371);

                    Expect(hooks, 405);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 406 }))
                {
                    AddWayNode(hooks, 372);

                    Expect(hooks, 406);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 407 pairs with index 373. Tokens 408 and 409 are not tested.
                if (CheckLAToken(hooks, new[] { 407 }))
                {
                    AddWayNode(hooks, 373);

                    Expect(hooks, 407);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 410 pairs with index 374 at offset 36. With 102 branches, through token
                // 511 and index 475, this is the longest run sharing one offset.
                if (CheckLAToken(hooks, new[] { 410 }))
                {
                    AddWayNode(hooks, 374);

                    Expect(hooks, 410);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 411 }))
                {
                    AddWayNode(hooks, 375);

                    Expect(hooks, 411);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 412 }))
                {
                    AddWayNode(hooks, 376);

                    Expect(hooks, 412);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 413 }))
                {
                    AddWayNode(hooks, 377);

                    Expect(hooks, 413);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 414 }))
                {
                    AddWayNode(hooks, 378);

                    Expect(hooks, 414);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 415 }))
                {
                    AddWayNode(hooks, 379);

                    Expect(hooks, 415);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 416 }))
                {
                    AddWayNode(hooks, 380);

                    Expect(hooks, 416);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 417 }))
                {
                    AddWayNode(hooks, 381);

                    Expect(hooks, 417);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 418 }))
                {
                    AddWayNode(hooks, 382);

                    Expect(hooks, 418);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 419 }))
                {
                    AddWayNode(hooks, 383);

                    Expect(hooks, 419);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 420 }))
                {
                    AddWayNode(hooks, 384);

                    Expect(hooks, 420);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 421 }))
                {
                    AddWayNode(hooks, 385);

                    Expect(hooks, 421);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 422 }))
                {
                    AddWayNode(hooks, 386);

                    Expect(hooks, 422);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 423 }))
                {
                    AddWayNode(hooks, 387);

                    Expect(hooks, 423);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 424 }))
                {
                    AddWayNode(hooks, 388);

                    Expect(hooks, 424);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 425 }))
                {
                    AddWayNode(hooks, 389);

                    Expect(hooks, 425);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 426 }))
                {
                    AddWayNode(hooks, 390);

                    Expect(hooks, 426);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 427 }))
                {
                    AddWayNode(hooks, 391);

                    Expect(hooks, 427);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 428 }))
                {
                    AddWayNode(hooks, 392);

                    Expect(hooks, 428);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 429 }))
                {
                    AddWayNode(hooks, 393);

                    Expect(hooks, 429);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 430 }))
                {
                    AddWayNode(hooks, 394);

                    Expect(hooks, 430);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 431 }))
                {
                    AddWayNode(hooks, 395);

                    Expect(hooks, 431);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 432 }))
                {
                    AddWayNode(hooks, 396);

                    Expect(hooks, 432);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 433 }))
                {
                    AddWayNode(hooks, 397);

                    Expect(hooks, 433);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 434 }))
                {
                    AddWayNode(hooks, 398);

                    Expect(hooks, 434);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 435 }))
                {
                    AddWayNode(hooks, 399);

                    Expect(hooks, 435);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 436 }))
                {
                    AddWayNode(hooks, 400);

                    Expect(hooks, 436);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 437 }))
                {
                    AddWayNode(hooks, 401);

                    Expect(hooks, 437);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 438 }))
                {
                    AddWayNode(hooks, 402);

                    Expect(hooks, 438);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 439 }))
                {
                    AddWayNode(hooks, 403);

                    Expect(hooks, 439);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 440 pairs with index 404: 440 minus 36.
                if (CheckLAToken(hooks, new[] { 440 }))
                {
                    AddWayNode(hooks, 404);

                    Expect(hooks, 440);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 441 }))
                {
                    AddWayNode(hooks, 405);

                    Expect(hooks, 441);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 442 pairs with index 406 here. The same token is tested again as the very
                // last branch, there with index 480.
                if (CheckLAToken(hooks, new[] { 442 }))
                {
                    AddWayNode(hooks, 406);

                    Expect(hooks, 442);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 443 }))
                {
                    AddWayNode(hooks, 407);

                    Expect(hooks, 443);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 444 }))
                {
                    AddWayNode(hooks, 408);

                    Expect(hooks, 444);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 445 }))
                {
                    AddWayNode(hooks, 409);

                    Expect(hooks, 445);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 446 }))
                {
                    AddWayNode(hooks, 410);

                    Expect(hooks, 446);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 447 }))
                {
                    AddWayNode(hooks, 411);

                    Expect(hooks, 447);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 448 }))
                {
                    AddWayNode(hooks, 412);

                    Expect(hooks, 448);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 449 }))
                {
                    AddWayNode(hooks, 413);

                    Expect(hooks, 449);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 450 }))
                {
                    AddWayNode(hooks, 414);

                    Expect(hooks, 450);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 451 }))
                {
                    AddWayNode(hooks, 415);

                    Expect(hooks, 451);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 452 }))
                {
                    AddWayNode(hooks, 416);

                    Expect(hooks, 452);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 453 }))
                {
                    AddWayNode(hooks, 417);

                    Expect(hooks, 453);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 454 }))
                {
                    AddWayNode(hooks, 418);

                    Expect(hooks, 454);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 455 }))
                {
                    AddWayNode(hooks, 419);

                    Expect(hooks, 455);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 456 }))
                {
                    AddWayNode(hooks, 420);

                    Expect(hooks, 456);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 457 }))
                {
                    AddWayNode(hooks, 421);

                    Expect(hooks, 457);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 458 }))
                {
                    AddWayNode(hooks, 422);

                    Expect(hooks, 458);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 459 }))
                {
                    AddWayNode(hooks, 423);

                    Expect(hooks, 459);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 460 }))
                {
                    AddWayNode(hooks, 424);

                    Expect(hooks, 460);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 461 }))
                {
                    AddWayNode(hooks, 425);

                    Expect(hooks, 461);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 462 }))
                {
                    AddWayNode(hooks, 426);

                    Expect(hooks, 462);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 463 }))
                {
                    AddWayNode(hooks, 427);

                    Expect(hooks, 463);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 464 }))
                {
                    AddWayNode(hooks, 428);

                    Expect(hooks, 464);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 465 }))
                {
                    AddWayNode(hooks, 429);

                    Expect(hooks, 465);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 466 }))
                {
                    AddWayNode(hooks, 430);

                    Expect(hooks, 466);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 467 }))
                {
                    AddWayNode(hooks, 431);

                    Expect(hooks, 467);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 468 }))
                {
                    AddWayNode(hooks, 432);

                    Expect(hooks, 468);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 469 }))
                {
                    AddWayNode(hooks, 433);

                    Expect(hooks, 469);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 470 }))
                {
                    AddWayNode(hooks, 434);

                    Expect(hooks, 470);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 471 }))
                {
                    AddWayNode(hooks, 435);

                    Expect(hooks, 471);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 472 }))
                {
                    AddWayNode(hooks, 436);

                    Expect(hooks, 472);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 473 }))
                {
                    AddWayNode(hooks, 437);

                    Expect(hooks, 473);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 474 }))
                {
                    AddWayNode(hooks, 438);

                    Expect(hooks, 474);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 475 }))
                {
                    AddWayNode(hooks, 439);

                    Expect(hooks, 475);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 476 }))
                {
                    AddWayNode(hooks, 440);

                    Expect(hooks, 476);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 477 }))
                {
                    AddWayNode(hooks, 441);

                    Expect(hooks, 477);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 478 }))
                {
                    AddWayNode(hooks, 442);

                    Expect(hooks, 478);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 479 }))
                {
                    AddWayNode(hooks, 443);

                    Expect(hooks, 479);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 480 }))
                {
                    AddWayNode(hooks, 444);

                    Expect(hooks, 480);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 481 }))
                {
                    AddWayNode(hooks, 445);

                    Expect(hooks, 481);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 482 }))
                {
                    AddWayNode(hooks, 446);

                    Expect(hooks, 482);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 483 }))
                {
                    AddWayNode(hooks, 447);

                    Expect(hooks, 483);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 484 }))
                {
                    AddWayNode(hooks, 448);

                    Expect(hooks, 484);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 485 }))
                {
                    AddWayNode(hooks, 449);

                    Expect(hooks, 485);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 486 }))
                {
                    AddWayNode(hooks, 450);

                    Expect(hooks, 486);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 487 }))
                {
                    AddWayNode(hooks, 451);

                    Expect(hooks, 487);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 488 }))
                {
                    AddWayNode(hooks, 452);

                    Expect(hooks, 488);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 489 }))
                {
                    AddWayNode(hooks, 453);

                    Expect(hooks, 489);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 490 }))
                {
                    AddWayNode(hooks, 454);

                    Expect(hooks, 490);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 491 }))
                {
                    AddWayNode(hooks, 455);

                    Expect(hooks, 491);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 492 }))
                {
                    AddWayNode(hooks, 456);

                    Expect(hooks, 492);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 493 }))
                {
                    AddWayNode(hooks, 457);

                    Expect(hooks, 493);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 494 }))
                {
                    AddWayNode(hooks, 458);

                    Expect(hooks, 494);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 495 }))
                {
                    AddWayNode(hooks, 459);

                    Expect(hooks, 495);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 496 }))
                {
                    AddWayNode(hooks, 460);

                    Expect(hooks, 496);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 497 }))
                {
                    AddWayNode(hooks, 461);

                    Expect(hooks, 497);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 498 }))
                {
                    AddWayNode(hooks, 462);

                    Expect(hooks, 498);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 499 }))
                {
                    AddWayNode(hooks, 463);

                    Expect(hooks, 499);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 500 pairs with index 464 here. It is tested a second time near the end
                // with index 479, and each of the two tests starts from the same reset hooks.
                if (CheckLAToken(hooks, new[] { 500 }))
                {
                    AddWayNode(hooks, 464);

                    Expect(hooks, 500);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 501 }))
                {
                    AddWayNode(hooks, 465);

                    Expect(hooks, 501);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 502 }))
                {
                    AddWayNode(hooks, 466);

                    Expect(hooks, 502);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 503 }))
                {
                    AddWayNode(hooks, 467);

                    Expect(hooks, 503);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 504 }))
                {
                    AddWayNode(hooks, 468);

                    Expect(hooks, 504);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 505 }))
                {
                    AddWayNode(hooks, 469);

                    Expect(hooks, 505);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 506 }))
                {
                    AddWayNode(hooks, 470);

                    Expect(hooks, 506);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 507 }))
                {
                    AddWayNode(hooks, 471);

                    Expect(hooks, 507);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 508 }))
                {
                    AddWayNode(hooks, 472);

                    Expect(hooks, 508);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 509 }))
                {
                    AddWayNode(hooks, 473);

                    Expect(hooks, 509);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 510 }))
                {
                    AddWayNode(hooks, 474);

                    Expect(hooks, 510);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 511 pairs with index 475 and ends the run at offset 36. No branch tests
                // any number from 512 to 544.
                if (CheckLAToken(hooks, new[] { 511 }))
                {
                    AddWayNode(hooks, 475);

                    Expect(hooks, 511);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 545 pairs with index 476. The 33 untested numbers from 512 to 544 lift the
                // offset from 36 to 69: 545 minus 69 is 476.
                if (CheckLAToken(hooks, new[] { 545 }))
                {
                    AddWayNode(hooks, 476);

                    Expect(hooks, 545);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                if (CheckLAToken(hooks, new[] { 546 }))
                {
                    AddWayNode(hooks, 477);

                    Expect(hooks, 546);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Token 547 pairs with index 478. It is the highest token number tested anywhere
                // in the method.
                if (CheckLAToken(hooks, new[] { 547 }))
                {
                    AddWayNode(hooks, 478);

                    Expect(hooks, 547);

                    newHooks.AddFrom(hooks);
                }
                hooks.CopyFrom(oldHooks);

                // Index 479 goes with token 500, which the index 464 branch also tests. Both tests
                // see the same starting hooks because hooks is reset before each. If both pass,
                // newHooks receives two outcomes, the index 464 one first.
                if (CheckLAToken(hooks, new[] { 500 }))
                {
                    AddWayNode(hooks, 479);

                    Expect(hooks, 500);

                    newHooks.AddFrom(hooks);
                }
                // This is the last CopyFrom in the method and prepares hooks for the final branch.
                hooks.CopyFrom(oldHooks);

                // The last branch pairs index 480 with token 442, which the index 406 branch also
                // tests. Unlike every other branch, no CopyFrom follows it, because hooks is about
                // to be filled from newHooks.
                if (CheckLAToken(hooks, new[] { 442 }))
                {
                    AddWayNode(hooks, 480);

                    Expect(hooks, 442);

                    // This is the final append. newHooks now holds what AddFrom took from each
                    // passing branch, in branch order.
                    newHooks.AddFrom(hooks);
                }

                // The collected outcomes are moved into the caller's list. It ends holding only
                // what passing branches appended, and no longer the copy from the last reset. If
                // no test passed, no AddFrom ran, so hooks receives whatever newHooks held when it
                // came from WayPointListCache.Get.
                hooks.MoveFrom(newHooks);
            }
            finally
            {
                // newHooks goes back to the cache after its contents were moved into hooks. This
                // finally also runs when any branch throws, and it always runs before the outer
                // one.
                WayPointListCache.Put(newHooks);
            }
        }
        finally
        {
            // oldHooks is returned last. On an exception its saved starting hooks are not copied
            // back first, so hooks stays as the failing branch left it.
            WayPointListCache.Put(oldHooks);
        }
    }
}
