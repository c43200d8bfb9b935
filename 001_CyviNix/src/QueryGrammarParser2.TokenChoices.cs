/*
 * Matches parts of a query grammar against a set of parse way points that every method takes and
 * works on in place. The two alternative methods first move the incoming way points into a pooled
 * snapshot. They then try each single-token branch against a fresh copy of that snapshot, pass the
 * branch index to AddWayNode, consume the token with Expect and collect the way points of each
 * branch that matched before handing them back. The other methods are fixed sequences of Expect
 * calls and calls to further parse methods, all on the same wayPoints, so the call order is the
 * order in which input has to appear. Every pooled list comes from WayPointListCache and goes back
 * to it in a finally block, innermost first.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class QueryGrammarParser2 : BaseParser
{
    /// <summary>
    /// Tries 33 alternatives, each one token numbered from 165 to 197, and keeps the way points of
    /// every branch that matches. The index given to AddWayNode is the branch's position in this
    /// list, not the token: token 165 gives node 0, token 180 gives node 15 and token 197 gives
    /// node 32, a fixed offset of 165. Adding, removing or reordering a branch shifts the index of
    /// every branch after it.
    /// </summary>
    protected void ParseReservedWordAlternatives(WayPointList wayPoints)
    {
        // With no way points there is nothing to extend, so the method returns before any list is
        // taken from the cache.
        if (wayPoints.Count == 0)
            return;

        // wayPointList1 keeps the untouched input for the whole method; the outer finally returns
        // it to the cache even when a branch throws.
        WayPointList wayPointList1 = WayPointListCache.Get();
        try
        {
            // The input is moved into the snapshot so that each branch below can restore wayPoints
            // from the same starting state.
            wayPointList1.MoveFrom(wayPoints);
            // wayPointList2 gathers the way points left after each matching branch; its own
            // finally returns it to the cache before the outer finally returns wayPointList1.
            WayPointList wayPointList2 = WayPointListCache.Get();
            try
            {
                // Each branch starts from a fresh copy of the snapshot because Expect in an
                // earlier branch works on wayPoints. Without this reset, the next lookahead test
                // would run against the positions that the earlier branch left behind.
                wayPoints.CopyFrom(wayPointList1);
                // The branches are separate if statements, not else-if, so every branch is tested.
                // Each one that passes CheckLAToken adds its results, and one that fails leaves
                // wayPointList2 as it was.
                if (CheckLAToken(wayPoints, 165))
                {
                    // The branch index goes to AddWayNode before Expect consumes the token, and
                    // every branch keeps this node-then-token order.
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 165);
                    // This branch's way points join those of earlier branches in wayPointList2
                    // rather than replacing them.
                    wayPointList2.AddFrom(wayPoints);
                }
                // The same reset runs before each of the remaining branches, so branch order
                // changes only the node numbering, not which tokens can match.
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 166))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 166);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 167))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 167);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 168))
                {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 168);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 169))
                {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 169);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 170))
                {
                    AddWayNode(wayPoints, 5);
                    Expect(wayPoints, 170);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 171))
                {
                    AddWayNode(wayPoints, 6);
                    Expect(wayPoints, 171);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 172))
                {
                    AddWayNode(wayPoints, 7);
                    Expect(wayPoints, 172);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 173))
                {
                    AddWayNode(wayPoints, 8);
                    Expect(wayPoints, 173);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 174))
                {
                    AddWayNode(wayPoints, 9);
                    Expect(wayPoints, 174);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 175))
                {
                    AddWayNode(wayPoints, 10);
                    Expect(wayPoints, 175);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 176))
                {
                    AddWayNode(wayPoints, 11);
                    Expect(wayPoints, 176);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 177))
                {
                    AddWayNode(wayPoints, 12);
                    Expect(wayPoints, 177);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 178))
                {
                    AddWayNode(wayPoints, 13);
                    Expect(wayPoints, 178);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 179))
                {
                    AddWayNode(wayPoints, 14);
                    Expect(wayPoints, 179);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 180))
                {
                    AddWayNode(wayPoints, 15);
                    Expect(wayPoints, 180);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 181))
                {
                    AddWayNode(wayPoints, 16);
                    Expect(wayPoints, 181);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 182))
                {
                    AddWayNode(wayPoints, 17);
                    Expect(wayPoints, 182);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 183))
                {
                    AddWayNode(wayPoints, 18);
                    Expect(wayPoints, 183);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 184))
                {
                    AddWayNode(wayPoints, 19);
                    Expect(wayPoints, 184);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 185))
                {
                    AddWayNode(wayPoints, 20);
                    Expect(wayPoints, 185);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 186))
                {
                    AddWayNode(wayPoints, 21);
                    Expect(wayPoints, 186);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 187))
                {
                    AddWayNode(wayPoints, 22);
                    Expect(wayPoints, 187);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 188))
                {
                    AddWayNode(wayPoints, 23);
                    Expect(wayPoints, 188);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 189))
                {
                    AddWayNode(wayPoints, 24);
                    Expect(wayPoints, 189);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 190))
                {
                    AddWayNode(wayPoints, 25);
                    Expect(wayPoints, 190);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 191))
                {
                    AddWayNode(wayPoints, 26);
                    Expect(wayPoints, 191);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 192))
                {
                    AddWayNode(wayPoints, 27);
                    Expect(wayPoints, 192);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 193))
                {
                    AddWayNode(wayPoints, 28);
                    Expect(wayPoints, 193);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 194))
                {
                    AddWayNode(wayPoints, 29);
                    Expect(wayPoints, 194);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 195))
                {
                    AddWayNode(wayPoints, 30);
                    Expect(wayPoints, 195);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 196))
                {
                    AddWayNode(wayPoints, 31);
                    Expect(wayPoints, 196);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 197))
                {
                    // Token 197 is the last branch; a branch added after it would take node index
                    // 33.
                    AddWayNode(wayPoints, 32);
                    Expect(wayPoints, 197);
                    wayPointList2.AddFrom(wayPoints);
                }
                // The collected results of all matching branches become the method's output in
                // wayPoints. If no branch matched, nothing was added to wayPointList2, so no
                // branch contributes anything to wayPoints.
                wayPoints.MoveFrom(wayPointList2);
            }
            finally
            {
                // This runs in finally so that a throw from Expect inside a branch still returns
                // the pooled list.
                WayPointListCache.Put(wayPointList2);
            }
        }
        finally
        {
            // This runs after the inner finally, so the lists go back in the reverse of the order
            // they were taken.
            WayPointListCache.Put(wayPointList1);
        }
    }

    /// <summary>
    /// Follows the same scheme as ParseReservedWordAlternatives but with 50 single-token branches
    /// whose token numbers are not in order, so the node index cannot be worked out from the token.
    /// Token 62 gives node 0, token 67 gives node 1, token 66 gives node 2, and tokens 9 to 14 give
    /// nodes 38 to 43. The index is the branch's position in this list, so inserting a branch
    /// renumbers every branch after it.
    /// </summary>
    protected void ParseOperatorAlternatives3(WayPointList wayPoints)
    {
        // Empty input returns before any pooled list is taken.
        if (wayPoints.Count == 0)
            return;

        // This snapshot list holds the input for all 50 branches and is returned by the outer
        // finally.
        WayPointList wayPointList1 = WayPointListCache.Get();
        try
        {
            // The incoming way points are moved into the snapshot that each branch restores from.
            wayPointList1.MoveFrom(wayPoints);
            // wayPointList2 collects the surviving way points of the matching branches.
            WayPointList wayPointList2 = WayPointListCache.Get();
            try
            {
                // Restoring before each test keeps a branch from seeing the positions that another
                // branch's Expect left behind.
                wayPoints.CopyFrom(wayPointList1);
                // Each branch is tested on its own. Those whose token passes CheckLAToken each add
                // their resulting way points to wayPointList2.
                if (CheckLAToken(wayPoints, 62))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 62);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 67))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 67);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 66))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 66);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 129))
                {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 129);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 46))
                {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 46);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                // Token 198 sits among much lower token numbers; its node index 5 comes from its
                // place in the list, not from its value.
                if (CheckLAToken(wayPoints, 198))
                {
                    AddWayNode(wayPoints, 5);
                    Expect(wayPoints, 198);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 65))
                {
                    AddWayNode(wayPoints, 6);
                    Expect(wayPoints, 65);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 56))
                {
                    AddWayNode(wayPoints, 7);
                    Expect(wayPoints, 56);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 63))
                {
                    AddWayNode(wayPoints, 8);
                    Expect(wayPoints, 63);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 49))
                {
                    AddWayNode(wayPoints, 9);
                    Expect(wayPoints, 49);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                // Token 141 gives node 10 and token 143 gives node 18, with other tokens in
                // between, so neighbouring token numbers need not have neighbouring node indices.
                if (CheckLAToken(wayPoints, 141))
                {
                    AddWayNode(wayPoints, 10);
                    Expect(wayPoints, 141);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 50))
                {
                    AddWayNode(wayPoints, 11);
                    Expect(wayPoints, 50);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 44))
                {
                    AddWayNode(wayPoints, 12);
                    Expect(wayPoints, 44);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 54))
                {
                    AddWayNode(wayPoints, 13);
                    Expect(wayPoints, 54);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 55))
                {
                    AddWayNode(wayPoints, 14);
                    Expect(wayPoints, 55);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 48))
                {
                    AddWayNode(wayPoints, 15);
                    Expect(wayPoints, 48);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 51))
                {
                    AddWayNode(wayPoints, 16);
                    Expect(wayPoints, 51);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 47))
                {
                    AddWayNode(wayPoints, 17);
                    Expect(wayPoints, 47);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 143))
                {
                    AddWayNode(wayPoints, 18);
                    Expect(wayPoints, 143);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 144))
                {
                    AddWayNode(wayPoints, 19);
                    Expect(wayPoints, 144);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 61))
                {
                    AddWayNode(wayPoints, 20);
                    Expect(wayPoints, 61);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 145))
                {
                    AddWayNode(wayPoints, 21);
                    Expect(wayPoints, 145);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 146))
                {
                    AddWayNode(wayPoints, 22);
                    Expect(wayPoints, 146);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 147))
                {
                    AddWayNode(wayPoints, 23);
                    Expect(wayPoints, 147);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 140))
                {
                    AddWayNode(wayPoints, 24);
                    Expect(wayPoints, 140);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 148))
                {
                    AddWayNode(wayPoints, 25);
                    Expect(wayPoints, 148);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 52))
                {
                    AddWayNode(wayPoints, 26);
                    Expect(wayPoints, 52);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 199))
                {
                    AddWayNode(wayPoints, 27);
                    Expect(wayPoints, 199);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 149))
                {
                    AddWayNode(wayPoints, 28);
                    Expect(wayPoints, 149);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 150))
                {
                    AddWayNode(wayPoints, 29);
                    Expect(wayPoints, 150);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 151))
                {
                    AddWayNode(wayPoints, 30);
                    Expect(wayPoints, 151);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 152))
                {
                    AddWayNode(wayPoints, 31);
                    Expect(wayPoints, 152);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 200))
                {
                    AddWayNode(wayPoints, 32);
                    Expect(wayPoints, 200);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 153))
                {
                    AddWayNode(wayPoints, 33);
                    Expect(wayPoints, 153);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 57))
                {
                    AddWayNode(wayPoints, 34);
                    Expect(wayPoints, 57);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 154))
                {
                    AddWayNode(wayPoints, 35);
                    Expect(wayPoints, 154);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 60))
                {
                    AddWayNode(wayPoints, 36);
                    Expect(wayPoints, 60);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 64))
                {
                    AddWayNode(wayPoints, 37);
                    Expect(wayPoints, 64);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                // Tokens 9 through 14 run one after another and take nodes 38 through 43 in the
                // same order.
                if (CheckLAToken(wayPoints, 9))
                {
                    AddWayNode(wayPoints, 38);
                    Expect(wayPoints, 9);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 10))
                {
                    AddWayNode(wayPoints, 39);
                    Expect(wayPoints, 10);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 11))
                {
                    AddWayNode(wayPoints, 40);
                    Expect(wayPoints, 11);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 12))
                {
                    AddWayNode(wayPoints, 41);
                    Expect(wayPoints, 12);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 13))
                {
                    AddWayNode(wayPoints, 42);
                    Expect(wayPoints, 13);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 14))
                {
                    AddWayNode(wayPoints, 43);
                    Expect(wayPoints, 14);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 135))
                {
                    AddWayNode(wayPoints, 44);
                    Expect(wayPoints, 135);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 136))
                {
                    AddWayNode(wayPoints, 45);
                    Expect(wayPoints, 136);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 122))
                {
                    AddWayNode(wayPoints, 46);
                    Expect(wayPoints, 122);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 119))
                {
                    AddWayNode(wayPoints, 47);
                    Expect(wayPoints, 119);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                if (CheckLAToken(wayPoints, 72))
                {
                    AddWayNode(wayPoints, 48);
                    Expect(wayPoints, 72);
                    wayPointList2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPointList1);
                // Token 73 is the last branch, node 49; a branch appended after it would take node
                // 50.
                if (CheckLAToken(wayPoints, 73))
                {
                    AddWayNode(wayPoints, 49);
                    Expect(wayPoints, 73);
                    wayPointList2.AddFrom(wayPoints);
                }
                // The way points of all matching branches become the output in wayPoints.
                wayPoints.MoveFrom(wayPointList2);
            }
            finally
            {
                // The list goes back to the cache even when a branch throws.
                WayPointListCache.Put(wayPointList2);
            }
        }
        finally
        {
            // The snapshot list goes back to the cache last.
            WayPointListCache.Put(wayPointList1);
        }
    }

    /// <summary>
    /// Parses the select list and then the part named for token 20, both on the same wayPoints, so
    /// only the ways that survive the select list can be extended by the second call.
    /// </summary>
    public void ParseQueryBody(WayPointList wayPoints)
    {
        // ParseSelectList already ends with ParseOptionalTerminal20Copy, so two parts named for
        // token 20 run back to back at this point.
        ParseSelectList(wayPoints);
        ParseOptionalTerminal20(wayPoints);
    }

    /// <summary>
    /// Runs six parts in a fixed order on one shared wayPoints; reordering them changes which input
    /// sequences parse. The optional calls after ParseFromClause are named for tokens 26, 58 and
    /// 43, the same tokens that ParseJoinClause, ParseWhereClause and ParseGroupByClause below
    /// begin with through Expect.
    /// </summary>
    public void ParseSelectList(WayPointList wayPoints)
    {
        // The leading part runs before ParseFromClause. The token 21 in its name is also the token
        // that ParseOptionalClause3 expects first.
        ParseOptionalTerminals24Or36ThenTerminal21(wayPoints);
        // ParseFromClause is also the first call in ParseFromAndTail, so a change inside it
        // affects both paths.
        ParseFromClause(wayPoints);
        // The optional parts run in the order 26, 58, 43, and this matches the order of join,
        // where and group-by below.
        ParseOptionalTerminal26(wayPoints);
        ParseOptionalTerminal58(wayPoints);
        ParseOptionalTerminal43(wayPoints);
        // This part runs last here, and ParseQueryBody then calls ParseOptionalTerminal20 on the
        // same way points after this method returns.
        ParseOptionalTerminal20Copy(wayPoints);
    }

    /// <summary>
    /// Token 21 is expected first, then the bracketed list, then the repeated part named for token
    /// 22, in that order on the same way points.
    /// </summary>
    public void ParseOptionalClause3(WayPointList wayPoints)
    {
        Expect(wayPoints, 21);
        ParseBracketedList(wayPoints);
        // The repeated part comes after the bracketed list, so whatever it matches has to follow
        // the list in the input.
        ParseRepeatedTerminal22(wayPoints);
    }

    /// <summary>
    /// Parses a factor and then the repeated part named for three terminals. ParseSelectList and
    /// ParseFromAndTail both call this method, so any change here changes both.
    /// </summary>
    public void ParseFromClause(WayPointList wayPoints)
    {
        ParseFactor(wayPoints);
        ParseRepeatedOfThreeTerminals(wayPoints);
    }

    /// <summary>
    /// Expects two tokens back to back, 26 then 27, before the signed term; the repeated part named
    /// for token 22 comes last.
    /// </summary>
    public void ParseJoinClause(WayPointList wayPoints)
    {
        Expect(wayPoints, 26);
        Expect(wayPoints, 27);
        // The signed term is parsed only after both leading tokens have gone through Expect.
        ParseSignedTerm(wayPoints);
        ParseRepeatedTerminal22WithNbw(wayPoints);
    }

    /// <summary>
    /// Expects token 58 and then one group named for tokens 59 or 60.
    /// </summary>
    public void ParseWhereClause(WayPointList wayPoints)
    {
        Expect(wayPoints, 58);
        ParseTerminals59Or60Group(wayPoints);
    }

    /// <summary>
    /// Tokens 43 and 24 open this part, a literal list follows, and token 25 closes it.
    /// </summary>
    public void ParseGroupByClause(WayPointList wayPoints)
    {
        Expect(wayPoints, 43);
        Expect(wayPoints, 24);
        // The literal list sits between the opening token 24 and the closing Expect on token 25.
        ParseLiteralList(wayPoints);
        ParseOptionalTerminal25ThenRepeated22(wayPoints);
        // This Expect runs after ParseOptionalTerminal25ThenRepeated22, so the closing 25 has to
        // come after whatever that optional part consumes.
        Expect(wayPoints, 25);
    }

    /// <summary>
    /// Reuses ParseFromClause and follows it with ParseOptionalTerminal26Alternate instead of the
    /// longer chain in ParseSelectList. The 26 in that name matches the first token that
    /// ParseJoinClause expects.
    /// </summary>
    public void ParseFromAndTail(WayPointList wayPoints)
    {
        ParseFromClause(wayPoints);
        ParseOptionalTerminal26Alternate(wayPoints);
    }
}
