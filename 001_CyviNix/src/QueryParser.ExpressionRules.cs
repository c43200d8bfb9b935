internal partial class QueryParser : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Chooses among ten alternatives. Nine of them consume a single token with Expect, and the one
    /// on token 7 hands off to ParseSemicolonEnd. Every alternative is tried from the same starting
    /// entries, and the results of each branch whose guard passes are combined into one list that
    /// is handed back.
    /// </summary>
    protected void ParsePathStep(CyviNix.SyveVio.WayPointList waypoints) {
        // An empty list means no state reaches this rule, so the method returns before taking any
        // list from the cache; every rule in this class opens with the same check.
        if (waypoints.Count == 0) {
            return;
        }
        // snapshot and collected come from a shared cache and go back to it in the finally blocks,
        // so they are returned even when a nested parse call throws. Neither list may be touched
        // after Put.
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // MoveFrom transfers the incoming entries into snapshot, which from here on is the
            // fixed start that each alternative restarts from.
            snapshot.MoveFrom(waypoints);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Each alternative first restores waypoints from snapshot, so whatever one branch
                // consumed or tagged never carries into the next branch's guard.
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 1 })) {
                    // The number given to AddWayNode is the alternative's position in this method,
                    // counted from 0 in source order. Here it runs from 0 to 9, while the tokens
                    // tested do not follow that order.
                    AddWayNode(waypoints, 0);
                    Expect(waypoints, 1);
                    // AddFrom appends this branch's resulting entries to collected. A branch whose
                    // guard fails adds nothing.
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 2 })) {
                    AddWayNode(waypoints, 1);
                    Expect(waypoints, 2);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 46 })) {
                    AddWayNode(waypoints, 2);
                    Expect(waypoints, 46);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 7 })) {
                    AddWayNode(waypoints, 3);
                    // This is the only alternative here that hands its work to another rule
                    // instead of consuming its token with Expect.
                    ParseSemicolonEnd(waypoints);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 6 })) {
                    AddWayNode(waypoints, 4);
                    Expect(waypoints, 6);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 3 })) {
                    AddWayNode(waypoints, 5);
                    Expect(waypoints, 3);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 128 })) {
                    AddWayNode(waypoints, 6);
                    Expect(waypoints, 128);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 129 })) {
                    AddWayNode(waypoints, 7);
                    Expect(waypoints, 129);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 130 })) {
                    AddWayNode(waypoints, 8);
                    Expect(waypoints, 130);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 131 })) {
                    AddWayNode(waypoints, 9);
                    Expect(waypoints, 131);
                    collected.AddFrom(waypoints);
                }
                // Hands the combined results of all passing branches back through waypoints. If no
                // guard passed, collected is still empty at this point.
                waypoints.MoveFrom(collected);
            }
            finally {
                // The inner finally returns collected before the outer finally returns snapshot,
                // the reverse of the order they were taken.
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// An optional rule built from two paths that are merged. The skip path is kept in snapshot and
    /// tagged 0. The taken path is tagged 1 and parses a multiplicative chain, a terminal token and
    /// token 77. ParseMultiplicativeChain, ParseUnaryChain and ParsePrimaryChain repeat this shape
    /// one level down. So a path taking every branch consumes the terminal-plus-77 pair four times,
    /// ParsePrimaryChain's first. A path that skips inside ParseMultiplicativeChain consumes it
    /// only once, here.
    /// </summary>
    protected void ParseAdditiveChain(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // A copy is taken here, not a move, because waypoints goes on to carry the taken path
            // while snapshot keeps the skip path.
            snapshot.CopyFrom(waypoints);
            // The skip guard is tested on the copy, so tagging it with 0 leaves the entries the
            // taken path works on untouched.
            if (CheckLAToken(snapshot, new int[] { 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87 })) {
                AddWayNode(snapshot, 0);
            }
            // The taken guard lists the same token set as the skip guard above.
            if (CheckLAToken(waypoints, new int[] { 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87 })) {
                AddWayNode(waypoints, 1);
                // The nested rule runs before the terminal token and 77, so the inner level's pair
                // is consumed ahead of this level's pair.
                ParseMultiplicativeChain(waypoints);
                ParseTerminalToken(waypoints);
                Expect(waypoints, 77);
            }
            // The skip path's entries are added after those of the taken path.
            waypoints.AddFrom(snapshot);
        }
        finally {
            // snapshot goes back to the cache whether or not a nested call throws.
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Same optional shape as ParseAdditiveChain one level down. The taken branch parses a unary
    /// chain, then the terminal token and token 77.
    /// </summary>
    protected void ParseMultiplicativeChain(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.CopyFrom(waypoints);
            if (CheckLAToken(snapshot, new int[] { 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87 })) {
                AddWayNode(snapshot, 0);
            }
            if (CheckLAToken(waypoints, new int[] { 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87 })) {
                AddWayNode(waypoints, 1);
                ParseUnaryChain(waypoints);
                ParseTerminalToken(waypoints);
                Expect(waypoints, 77);
            }
            waypoints.AddFrom(snapshot);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Same optional shape again. The taken branch parses a primary chain, then the terminal token
    /// and token 77.
    /// </summary>
    protected void ParseUnaryChain(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.CopyFrom(waypoints);
            if (CheckLAToken(snapshot, new int[] { 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87 })) {
                AddWayNode(snapshot, 0);
            }
            if (CheckLAToken(waypoints, new int[] { 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87 })) {
                AddWayNode(waypoints, 1);
                ParsePrimaryChain(waypoints);
                ParseTerminalToken(waypoints);
                Expect(waypoints, 77);
            }
            waypoints.AddFrom(snapshot);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Innermost level of the four chain rules. The taken branch calls no further chain rule, only
    /// the terminal token and token 77, so the nesting ends here.
    /// </summary>
    protected void ParsePrimaryChain(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.CopyFrom(waypoints);
            if (CheckLAToken(snapshot, new int[] { 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87 })) {
                AddWayNode(snapshot, 0);
            }
            if (CheckLAToken(waypoints, new int[] { 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87 })) {
                AddWayNode(waypoints, 1);
                ParseTerminalToken(waypoints);
                Expect(waypoints, 77);
            }
            waypoints.AddFrom(snapshot);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Two alternatives from the same start. One is token 35 alone. The other parses an optional
    /// range suffix and then a wildcard item.
    /// </summary>
    protected void ParseTokenSuffix(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.MoveFrom(waypoints);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 35 })) {
                    AddWayNode(waypoints, 0);
                    Expect(waypoints, 35);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                // This guard's set contains 27 and 33, the two tokens ParseRangeSuffix tests for
                // its taken path. So entries chosen here can still enter the range suffix.
                if (CheckLAToken(waypoints, new int[] { 98, 6, 120, 88, 116, 95, 103, 51, 33, 110, 117, 90, 8, 115, 131, 97, 92, 12, 46, 86, 76, 107, 128, 105, 83, 28, 125, 3, 44, 122, 127, 56, 102, 79, 2, 129, 106, 29, 104, 119, 78, 112, 58, 91, 7, 126, 108, 113, 121, 101, 100, 11, 4, 124, 123, 99, 10, 87, 114, 80, 109, 85, 81, 93, 43, 130, 96, 9, 5, 27, 118, 59, 82, 57, 111, 1, 52, 84, 94, 89 })) {
                    AddWayNode(waypoints, 1);
                    ParseRangeSuffix(waypoints);
                    ParseWildcardItem(waypoints);
                    collected.AddFrom(waypoints);
                }
                waypoints.MoveFrom(collected);
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Optional range suffix built on the skip-and-take pattern. The skip guard's set leaves out 27
    /// and 33, and the taken guard tests exactly those two, so the two guards share no token.
    /// </summary>
    protected void ParseRangeSuffix(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.CopyFrom(waypoints);
            if (CheckLAToken(snapshot, new int[] { 6, 120, 88, 116, 95, 103, 110, 117, 90, 8, 115, 131, 97, 92, 12, 46, 86, 76, 107, 98, 105, 83, 28, 125, 3, 44, 122, 127, 56, 102, 79, 2, 129, 106, 29, 104, 119, 78, 112, 58, 91, 7, 126, 108, 82, 121, 101, 100, 11, 4, 124, 123, 113, 99, 10, 87, 114, 43, 80, 109, 85, 81, 93, 51, 130, 96, 9, 5, 111, 118, 59, 94, 57, 1, 52, 84, 128, 89 })) {
                AddWayNode(snapshot, 0);
            }
            // The taken path passes the choice between 27 and 33 on to ParseRangeOperands.
            if (CheckLAToken(waypoints, new int[] { 27, 33 })) {
                AddWayNode(waypoints, 1);
                ParseRangeOperands(waypoints);
            }
            waypoints.AddFrom(snapshot);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Two one-token alternatives: 27 is tagged 0 and 33 is tagged 1. Together they cover exactly
    /// the tokens ParseRangeSuffix's taken guard lets through.
    /// </summary>
    protected void ParseRangeOperands(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.MoveFrom(waypoints);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 27 })) {
                    AddWayNode(waypoints, 0);
                    Expect(waypoints, 27);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 33 })) {
                    AddWayNode(waypoints, 1);
                    Expect(waypoints, 33);
                    collected.AddFrom(waypoints);
                }
                waypoints.MoveFrom(collected);
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Two alternatives. Branch 0 reads three simple items separated by tokens 60 and 61, then any
    /// number of further 60-item-61-item groups through ParseAngleGroupSpread. Branch 1 starts with
    /// token 60 itself and reads an operand between 60 and 61, then a simple item. It then repeats
    /// 60-operand-61-item groups through ParseAngleGroupTail. Token 60, the only one branch 1
    /// tests, is not in branch 0's guard set.
    /// </summary>
    protected void ParseAngleGroup(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.MoveFrom(waypoints);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 89, 5, 93, 98, 96, 113, 128, 114, 84, 127, 122, 43, 99, 102, 117, 111, 86, 125, 82, 79, 8, 112, 121, 51, 129, 1, 101, 11, 56, 57, 44, 94, 95, 116, 120, 123, 109, 9, 107, 10, 118, 52, 106, 85, 90, 103, 130, 124, 91, 58, 97, 4, 78, 46, 7, 2, 59, 100, 80, 3, 28, 12, 115, 131, 104, 83, 88, 119, 126, 81, 76, 108, 6, 105, 92, 110, 87 })) {
                    AddWayNode(waypoints, 0);
                    // Each call works on the entries the previous call left behind. Expect(60)
                    // therefore checks the token that follows the first simple item, not the first
                    // token of the branch.
                    ParseSimpleItem(waypoints);
                    Expect(waypoints, 60);
                    ParseSimpleItem(waypoints);
                    Expect(waypoints, 61);
                    ParseSimpleItem(waypoints);
                    ParseAngleGroupSpread(waypoints);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                // Unlike branch 0, this branch's guard token is also its first consumed token, so
                // Expect(60) comes right after tagging.
                if (CheckLAToken(waypoints, new int[] { 60 })) {
                    AddWayNode(waypoints, 1);
                    Expect(waypoints, 60);
                    ParseOperand(waypoints);
                    Expect(waypoints, 61);
                    ParseSimpleItem(waypoints);
                    ParseAngleGroupTail(waypoints);
                    collected.AddFrom(waypoints);
                }
                waypoints.MoveFrom(collected);
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Repetition loop. snapshot starts as a copy and is tagged 0 as the way out when the exit
    /// guard on 63 or 62 passes. Each pass that sees token 60 parses one 60-item-61-item group and
    /// appends the resulting state to snapshot. After the loop, snapshot holds the exit entries
    /// plus the state after each repetition, and it is moved back into waypoints.
    /// </summary>
    protected void ParseAngleGroupSpread(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.CopyFrom(waypoints);
            if (CheckLAToken(snapshot, new int[] { 63, 62 })) {
                AddWayNode(snapshot, 0);
            }
            // The do-while runs its body at least once and tests afterwards. It leaves only when
            // waypoints has no entries left, so ending the loop depends on the guard and the calls
            // in the body emptying waypoints.
            do {
                if (CheckLAToken(waypoints, new int[] { 60 })) {
                    AddWayNode(waypoints, 1);
                    Expect(waypoints, 60);
                    ParseSimpleItem(waypoints);
                    Expect(waypoints, 61);
                    ParseSimpleItem(waypoints);
                    // ListAddWithWayNode adds the state after this repetition to snapshot, tagged
                    // 0 like the exit path. Each possible number of repetitions thus joins the
                    // entries handed back.
                    ListAddWithWayNode(snapshot, waypoints, 0);
                }
            }
            while (waypoints.Count != 0);
            // snapshot, not waypoints, holds the result here, since waypoints is empty once the
            // loop has ended.
            waypoints.MoveFrom(snapshot);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Same loop as ParseAngleGroupSpread with the same exit guard. Each repeated group has an
    /// operand, not a simple item, between 60 and 61, matching the shape of branch 1 in
    /// ParseAngleGroup.
    /// </summary>
    protected void ParseAngleGroupTail(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.CopyFrom(waypoints);
            if (CheckLAToken(snapshot, new int[] { 63, 62 })) {
                AddWayNode(snapshot, 0);
            }
            do {
                if (CheckLAToken(waypoints, new int[] { 60 })) {
                    AddWayNode(waypoints, 1);
                    Expect(waypoints, 60);
                    ParseOperand(waypoints);
                    Expect(waypoints, 61);
                    ParseSimpleItem(waypoints);
                    ListAddWithWayNode(snapshot, waypoints, 0);
                }
            }
            while (waypoints.Count != 0);
            waypoints.MoveFrom(snapshot);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Optional token 62 followed by a simple item. The skip path is tagged 0 when the copy passes
    /// a guard on 63, and the taken path is tagged 1 when 62 is next. The two results are merged.
    /// </summary>
    protected void ParseOptionalQualifier(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.CopyFrom(waypoints);
            if (CheckLAToken(snapshot, new int[] { 63 })) {
                AddWayNode(snapshot, 0);
            }
            if (CheckLAToken(waypoints, new int[] { 62 })) {
                AddWayNode(waypoints, 1);
                Expect(waypoints, 62);
                ParseSimpleItem(waypoints);
            }
            waypoints.AddFrom(snapshot);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// A repetition loop over terminal-token-plus-77 pairs, built like ParseAngleGroupSpread. Its
    /// exit and repeat guards list the same token set that the four chain rules use.
    /// </summary>
    protected void ParseRepeatedTerms2(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.CopyFrom(waypoints);
            if (CheckLAToken(snapshot, new int[] { 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87 })) {
                AddWayNode(snapshot, 0);
            }
            do {
                if (CheckLAToken(waypoints, new int[] { 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87 })) {
                    AddWayNode(waypoints, 1);
                    ParseTerminalToken(waypoints);
                    Expect(waypoints, 77);
                    ListAddWithWayNode(snapshot, waypoints, 0);
                }
            }
            while (waypoints.Count != 0);
            waypoints.MoveFrom(snapshot);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Two alternatives. Branch 0 parses a common clause. Branch 1 covers eleven tokens, 64 to 68
    /// and 70 to 75, and passes them to ParseKeywordChoice.
    /// </summary>
    protected void ParseKeywordList(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.MoveFrom(waypoints);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87 })) {
                    AddWayNode(waypoints, 0);
                    ParseCommonClause(waypoints);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                // ParseKeywordChoice's three guards split these eleven tokens with no overlap: 5
                // tokens, then 3, then 3.
                if (CheckLAToken(waypoints, new int[] { 67, 75, 70, 73, 66, 64, 65, 72, 68, 74, 71 })) {
                    AddWayNode(waypoints, 1);
                    ParseKeywordChoice(waypoints);
                    collected.AddFrom(waypoints);
                }
                waypoints.MoveFrom(collected);
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Three-way split of the keyword tokens. 64 to 68 go to ParseJoinKeyword2. 70 to 72 go to
    /// ParseSortKeyword and then an optional parenthesized part. 73 to 75 go to
    /// ParseSuffixAlternatives and then a parenthesized sequence. For example, token 71 appears
    /// only in the second guard, so any entry reaching collected for it is tagged 1.
    /// </summary>
    protected void ParseKeywordChoice(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.MoveFrom(waypoints);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                waypoints.CopyFrom(snapshot);
                // This guard matches the five tokens ParseJoinKeyword2 consumes one by one.
                if (CheckLAToken(waypoints, new int[] { 67, 65, 64, 66, 68 })) {
                    AddWayNode(waypoints, 0);
                    ParseJoinKeyword2(waypoints);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                // Sort tokens. ParseSortKeyword splits them again, sending 70 and 71 one way and
                // 72 the other.
                if (CheckLAToken(waypoints, new int[] { 70, 71, 72 })) {
                    AddWayNode(waypoints, 1);
                    ParseSortKeyword(waypoints);
                    ParseOptionalParenthesized(waypoints);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                // The parenthesized sequence is parsed after the suffix alternatives, in the same
                // list of entries.
                if (CheckLAToken(waypoints, new int[] { 74, 73, 75 })) {
                    AddWayNode(waypoints, 2);
                    ParseSuffixAlternatives(waypoints);
                    ParseParenthesizedSequence(waypoints);
                    collected.AddFrom(waypoints);
                }
                waypoints.MoveFrom(collected);
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Five alternatives, one for each of tokens 64 to 68, tagged 0 to 4 in that order. Only the
    /// last one consumes a second token.
    /// </summary>
    protected void ParseJoinKeyword2(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.MoveFrom(waypoints);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 64 })) {
                    AddWayNode(waypoints, 0);
                    Expect(waypoints, 64);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 65 })) {
                    AddWayNode(waypoints, 1);
                    Expect(waypoints, 65);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 66 })) {
                    AddWayNode(waypoints, 2);
                    Expect(waypoints, 66);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 67 })) {
                    AddWayNode(waypoints, 3);
                    Expect(waypoints, 67);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 68 })) {
                    AddWayNode(waypoints, 4);
                    Expect(waypoints, 68);
                    // Token 69 is not in any guard here. It is checked only by this Expect, after
                    // 68 has been consumed.
                    Expect(waypoints, 69);
                    collected.AddFrom(waypoints);
                }
                waypoints.MoveFrom(collected);
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Splits ParseKeywordChoice's sort tokens. 70 or 71 goes to ParseSortDirection2 and is tagged
    /// 0, while 72 is consumed here and tagged 1.
    /// </summary>
    protected void ParseSortKeyword(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.MoveFrom(waypoints);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                waypoints.CopyFrom(snapshot);
                // This guard's two tokens are exactly the two alternatives ParseSortDirection2
                // tests.
                if (CheckLAToken(waypoints, new int[] { 70, 71 })) {
                    AddWayNode(waypoints, 0);
                    ParseSortDirection2(waypoints);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 72 })) {
                    AddWayNode(waypoints, 1);
                    Expect(waypoints, 72);
                    collected.AddFrom(waypoints);
                }
                waypoints.MoveFrom(collected);
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// The last alternation: token 70 is tagged 0 and token 71 is tagged 1, each consumed by
    /// Expect. Tags restart at 0 in every rule, so tag 0 here and tag 0 in ParseSortKeyword are
    /// added by different rules.
    /// </summary>
    protected void ParseSortDirection2(CyviNix.SyveVio.WayPointList waypoints) {
        if (waypoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList snapshot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            snapshot.MoveFrom(waypoints);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 70 })) {
                    AddWayNode(waypoints, 0);
                    Expect(waypoints, 70);
                    collected.AddFrom(waypoints);
                }
                waypoints.CopyFrom(snapshot);
                if (CheckLAToken(waypoints, new int[] { 71 })) {
                    AddWayNode(waypoints, 1);
                    Expect(waypoints, 71);
                    collected.AddFrom(waypoints);
                }
                waypoints.MoveFrom(collected);
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(snapshot);
        }
    }
}
