internal partial class SqlQueryParser2 : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Chooses among three alternatives over the set of parse paths held in way. Each alternative
    /// restarts from the saved paths in wayBackup. Every alternative whose lookahead test passes
    /// appends its paths to wayResult, so input that fits more than one alternative keeps several
    /// paths instead of committing to the first match.
    /// </summary>
    protected void ParseWayPointSequence(CyviNix.SyveVio.WayPointList way)
    {
        // An empty list means no path reached this rule, so there is nothing to extend. Every
        // method below opens with the same guard.
        if (way.Count == 0)
        {
            return;
        }
        // Both lists come from WayPointListCache and are handed back with Put in the finally
        // blocks, so they return to the cache even when a nested parse throws.
        CyviNix.SyveVio.WayPointList wayBackup = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // MoveFrom hands the incoming paths to wayBackup. Before each alternative, way is
            // rebuilt with CopyFrom so that no alternative starts from tokens another one
            // consumed.
            wayBackup.MoveFrom(way);
            CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                way.CopyFrom(wayBackup);
                if (CheckLAToken(way, 168)) // 0
                {
                    AddWayNode(way, 0);
                    // Expect consumes the same token that the lookahead test just checked.
                    Expect(way, 168);
                    wayResult.AddFrom(way);
                }
                way.CopyFrom(wayBackup);
                // Alternative 1 tests a large set rather than one token because it begins with
                // ParseOptionalFlag. Only after that rule is token 223 required.
                if (CheckLAToken(way, 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 
                    277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 
                    16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 
                    278, 139, 248, 146, 258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 217, 257, 185, 230, 266)) // 1
                {
                    AddWayNode(way, 1);
                    ParseOptionalFlag(way);
                    Expect(way, 223);
                    wayResult.AddFrom(way);
                }
                way.CopyFrom(wayBackup);
                // This set overlaps the one above; both contain 268, for example. When 268 is
                // next, alternatives 1 and 2 are both tried and both results are kept in
                // wayResult.
                if (CheckLAToken(way, 221, 20, 267, 16, 8, 273, 183, 166, 146, 17, 269, 255, 15, 252, 275, 230, 258, 177, 
                    171, 69, 246, 117, 3, 265, 165, 182, 276, 185, 103, 95, 132, 209, 248, 220, 160, 216, 110, 4, 280, 260, 245, 7, 
                    174, 250, 186, 46, 9, 184, 19, 243, 256, 259, 12, 2, 270, 247, 135, 217, 262, 193, 157, 279, 278, 92, 253, 199, 
                    23, 161, 13, 115, 277, 263, 266, 172, 14, 10, 225, 139, 219, 175, 264, 261, 271, 249, 251, 6, 119, 274, 257, 238, 154, 
                    11, 18, 254, 272, 1, 5, 82, 178, 268, 240)) // 2
                {
                    AddWayNode(way, 2);
                    ParseItem(way);
                    ParseTrailingOperand(way);
                    wayResult.AddFrom(way);
                }
                // The union gathered in wayResult becomes the output, so the caller sees only
                // paths produced by alternatives whose test passed.
                way.MoveFrom(wayResult);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayBackup);
        }
    }
 
    /// <summary>
    /// An optional rule whose skip branch is unconditional. wayResult is a copy of the incoming
    /// paths tagged with node 0, meaning the operand is absent, while way itself tries node 1.
    /// </summary>
    protected void ParseTrailingOperand(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            AddWayNode(wayResult, 0);
            // Besides the common set, this set includes 27, 7 and 8. Token 27 is the one
            // ParseOptionalComma consumes, and 7 and 8 are in that rule's skip set, so each of
            // them leads into this branch.
            if (CheckLAToken(way, 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 
                277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 
                16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 27, 275, 259, 246, 247, 245, 
                278, 139, 248, 146, 258, 7, 221, 15, 252, 184, 95, 267, 19, 135, 261, 8, 217, 257, 185, 230, 266)) // 1
            {
                AddWayNode(way, 1);
                ParseOptionalComma(way);
                ParseFunctionCall(way);
            }
            // AddFrom appends rather than replaces, so after the call way holds both the paths
            // with the operand and those without it.
            way.AddFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// Unlike ParseTrailingOperand, the skip node 0 is added here only when the lookahead falls in
    /// a set, and the taking branch consumes token 27. Token 27 is absent from the skip set, so
    /// with 27 next only node 1 is added, and with 7 next only node 0 is.
    /// </summary>
    protected void ParseOptionalComma(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            // The skip test runs on the copy in wayResult, so whatever the check does to the list
            // it is given stays out of way, which the second test still needs.
            if (CheckLAToken(wayResult, 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 
                277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 
                16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 
                278, 139, 248, 146, 258, 7, 221, 15, 252, 184, 95, 267, 19, 135, 261, 8, 217, 257, 185, 230, 266)) // 0
            {
                AddWayNode(wayResult, 0);
            }
            if (CheckLAToken(way, 27)) // 1
            {
                AddWayNode(way, 1);
                Expect(way, 27);
            }
            way.AddFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// Both lookahead sets are identical, so the skip node 0 and the taking node 1 are recorded
    /// together or not at all. The taking branch parses an item list and then requires token 170.
    /// </summary>
    protected void ParseOptionalTerminator2(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            if (CheckLAToken(wayResult, 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 
                277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 
                16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 
                278, 139, 248, 146, 258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 217, 257, 185, 230, 266)) // 0
            {
                AddWayNode(wayResult, 0);
            }
            if (CheckLAToken(way, 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 
                277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 
                16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 
                278, 139, 248, 146, 258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 217, 257, 185, 230, 266)) // 1
            {
                AddWayNode(way, 1);
                ParseItemList(way);
                Expect(way, 170);
            }
            way.AddFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// The skip branch is unconditional. The taking branch starts only at token 244, consumes it,
    /// and continues with ParseOptionalPrefix.
    /// </summary>
    protected void ParseParenthesizedList2(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            AddWayNode(wayResult, 0);
            if (CheckLAToken(way, 244)) // 1
            {
                AddWayNode(way, 1);
                Expect(way, 244);
                ParseOptionalPrefix(way);
            }
            way.AddFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// Parses zero or more ParseFlashbackClause repetitions. wayResult starts as the incoming paths
    /// tagged node 0, standing for no repetition. Each pass that sees one of the seven start tokens
    /// parses one more clause and adds the resulting paths to wayResult through ListAddWithWayNode.
    /// </summary>
    protected void ParseRepeatedItems(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            AddWayNode(wayResult, 0);
            // The loop stops only when way has no paths left, so each accumulated result lives in
            // wayResult rather than way.
            do
            {
                if (CheckLAToken(way, 231, 235, 233, 232, 131, 236, 234)) // 1
                {
                    AddWayNode(way, 1);
                    ParseFlashbackClause(way);
                    ListAddWithWayNode(wayResult, way, 0);
                }
            }
            while (way.Count != 0);
            // Because way is empty when the loop ends, moving wayResult in gives the caller every
            // repetition count collected, including zero.
            way.MoveFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// Two alternatives; the first is token 132, ParsePivotClause, then token 133. The second
    /// alternative's set also contains 132, so input starting with 132 is tried both ways and both
    /// paths are kept.
    /// </summary>
    protected void ParseParenthesizedSubclause(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayBackup = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayBackup.MoveFrom(way);
            CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                way.CopyFrom(wayBackup);
                if (CheckLAToken(way, 132)) // 0
                {
                    AddWayNode(way, 0);
                    Expect(way, 132);
                    ParsePivotClause(way);
                    Expect(way, 133);
                    wayResult.AddFrom(way);
                }
                way.CopyFrom(wayBackup);
                // This set adds 111, 132 and 224 to the common set. Those are the three single
                // start tokens of ParseComplexStatement's alternatives.
                if (CheckLAToken(way, 268, 254, 111, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 
                    277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 
                    16, 199, 185, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 132, 
                    278, 139, 248, 146, 258, 161, 221, 15, 252, 184, 95, 267, 19, 135, 261, 217, 257, 224, 230, 266)) // 1
                {
                    AddWayNode(way, 1);
                    ParseXmlTable(way);
                    // ParseOptionalModifier and ParseOptionalSuffix each keep a skip path. After
                    // ParseXmlTable, the paths may therefore end with neither, either or both of
                    // them.
                    ParseOptionalModifier(way);
                    ParseOptionalSuffix(way);
                    wayResult.AddFrom(way);
                }
                way.MoveFrom(wayResult);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayBackup);
        }
    }
 
    /// <summary>
    /// The skip branch is unconditional. This lookahead set contains 27 but not 7 or 8, unlike the
    /// set in ParseTrailingOperand.
    /// </summary>
    protected void ParseOptionalModifier(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            AddWayNode(wayResult, 0);
            if (CheckLAToken(way, 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 
                277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 
                16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 27, 275, 259, 246, 247, 245, 
                278, 139, 248, 146, 258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 217, 257, 185, 230, 266)) // 1
            {
                AddWayNode(way, 1);
                ParseJsonClause(way);
            }
            way.AddFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// Token 189 is only tested here, not consumed. ParseHierarchyClause receives the paths with
    /// 189 still ahead.
    /// </summary>
    protected void ParseOptionalSuffix(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            AddWayNode(wayResult, 0);
            if (CheckLAToken(way, 189)) // 1
            {
                AddWayNode(way, 1);
                ParseHierarchyClause(way);
            }
            way.AddFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// Three alternatives. Alternatives 1 and 2 are considered only when ServerVersion is above 8,
    /// so at 8 or lower only the form starting with token 131 can match.
    /// </summary>
    protected void ParseVersionedClause(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayBackup = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayBackup.MoveFrom(way);
            CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                way.CopyFrom(wayBackup);
                if (CheckLAToken(way, 131)) // 0
                {
                    AddWayNode(way, 0);
                    Expect(way, 131);
                    ParseUnpivotPart(way);
                    wayResult.AddFrom(way);
                }
                way.CopyFrom(wayBackup);
                // The && short-circuits, so at lower versions CheckLAToken is not called for this
                // alternative.
                if (ServerVersion > 8 && CheckLAToken(way, 231)) // 1
                {
                    AddWayNode(way, 1);
                    Expect(way, 231);
                    Expect(way, 232);
                    ParseUnpivotPart(way);
                    wayResult.AddFrom(way);
                }
                way.CopyFrom(wayBackup);
                // Alternative 2 is a fixed sequence: the keyword group, token 232,
                // ParseUnpivotPart, an optional tail, token 86 and a table reference.
                // ParseLeadingKeywordGroup's alternative 2 only looks at 232. So for input
                // starting with 232 the group is empty, and the Expect below consumes that token.
                if (ServerVersion > 8 && CheckLAToken(way, 233, 235, 236, 232, 234)) // 2
                {
                    AddWayNode(way, 2);
                    ParseLeadingKeywordGroup(way);
                    Expect(way, 232);
                    ParseUnpivotPart(way);
                    // ParseOptionalCloseBracket records its skip node only when 86 is next, which
                    // is the token required right after it.
                    ParseOptionalCloseBracket(way);
                    Expect(way, 86);
                    ParseTableReference2(way);
                    wayResult.AddFrom(way);
                }
                way.MoveFrom(wayResult);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayBackup);
        }
    }
 
    /// <summary>
    /// Three alternatives for what precedes token 232. They are token 233 alone; one of 234, 235 or
    /// 236 through ParseKeywordOperand plus an optional end marker; or nothing at all when 232
    /// already follows.
    /// </summary>
    protected void ParseLeadingKeywordGroup(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayBackup = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayBackup.MoveFrom(way);
            CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                way.CopyFrom(wayBackup);
                if (CheckLAToken(way, 233)) // 0
                {
                    AddWayNode(way, 0);
                    Expect(way, 233);
                    wayResult.AddFrom(way);
                }
                way.CopyFrom(wayBackup);
                if (CheckLAToken(way, 235, 236, 234)) // 1
                {
                    AddWayNode(way, 1);
                    ParseKeywordOperand(way);
                    ParseOptionalEndMarker(way);
                    wayResult.AddFrom(way);
                }
                way.CopyFrom(wayBackup);
                // This alternative consumes nothing. It only records node 2, leaving token 232 for
                // the caller's Expect.
                if (CheckLAToken(way, 232)) // 2
                {
                    AddWayNode(way, 2);
                    wayResult.AddFrom(way);
                }
                way.MoveFrom(wayResult);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayBackup);
        }
    }
 
    /// <summary>
    /// Each alternative names a single distinct token and consumes it with Expect. All results are
    /// merged into wayResult as in the other choice rules.
    /// </summary>
    protected void ParseKeywordOperand(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayBackup = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayBackup.MoveFrom(way);
            CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                way.CopyFrom(wayBackup);
                if (CheckLAToken(way, 234)) // 0
                {
                    AddWayNode(way, 0);
                    Expect(way, 234);
                    wayResult.AddFrom(way);
                }
                way.CopyFrom(wayBackup);
                if (CheckLAToken(way, 235)) // 1
                {
                    AddWayNode(way, 1);
                    Expect(way, 235);
                    wayResult.AddFrom(way);
                }
                way.CopyFrom(wayBackup);
                if (CheckLAToken(way, 236)) // 2
                {
                    AddWayNode(way, 2);
                    Expect(way, 236);
                    wayResult.AddFrom(way);
                }
                way.MoveFrom(wayResult);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayBackup);
        }
    }
 
    /// <summary>
    /// Makes token 237 optional after the keyword operand. The skip node is recorded only when 232
    /// is next, which ParseVersionedClause then expects. For 235 followed by 232 the skip is taken;
    /// for 235, 237, 232 the branch consumes 237.
    /// </summary>
    protected void ParseOptionalEndMarker(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            if (CheckLAToken(wayResult, 232)) // 0
            {
                AddWayNode(wayResult, 0);
            }
            if (CheckLAToken(way, 237)) // 1
            {
                AddWayNode(way, 1);
                Expect(way, 237);
            }
            way.AddFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// An optional clause list before token 86. The skip node 0 is added when 86 is next. At one of
    /// the seven tokens that also start ParseRepeatedItems, one ParseFlashbackClause is parsed and
    /// ParseRepeatedTail adds any further ones.
    /// </summary>
    protected void ParseOptionalCloseBracket(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            if (CheckLAToken(wayResult, 86)) // 0
            {
                AddWayNode(wayResult, 0);
            }
            if (CheckLAToken(way, 231, 235, 233, 232, 131, 236, 234)) // 1
            {
                AddWayNode(way, 1);
                ParseFlashbackClause(way);
                ParseRepeatedTail(way);
            }
            way.AddFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// The same loop as ParseRepeatedItems, but the zero-repetition node 0 is added to wayResult
    /// only when token 86 is next. This ties the end of the list to the token its caller expects.
    /// </summary>
    protected void ParseRepeatedTail(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            if (CheckLAToken(wayResult, 86)) // 0
            {
                AddWayNode(wayResult, 0);
            }
            do
            {
                if (CheckLAToken(way, 231, 235, 233, 232, 131, 236, 234)) // 1
                {
                    AddWayNode(way, 1);
                    ParseFlashbackClause(way);
                    ListAddWithWayNode(wayResult, way, 0);
                }
            }
            while (way.Count != 0);
            way.MoveFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// Four alternatives, three of which begin with a single token: 224, 111 and 132. None of those
    /// three is in the set for alternative 1, which starts with ParseOptionalFlag.
    /// </summary>
    protected void ParseComplexStatement(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayBackup = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayBackup.MoveFrom(way);
            CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                way.CopyFrom(wayBackup);
                // Alternative 0 is token 224, then a flag enclosed by 132 and 133, then two
                // optional parts that may each be skipped.
                if (CheckLAToken(way, 224)) // 0
                {
                    AddWayNode(way, 0);
                    Expect(way, 224);
                    Expect(way, 132);
                    ParseOptionalFlag(way);
                    Expect(way, 133);
                    ParseOptionalAlias2(way);
                    ParseOptionalSortKey(way);
                    wayResult.AddFrom(way);
                }
                way.CopyFrom(wayBackup);
                if (CheckLAToken(way, 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 277, 
                    280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 16, 199, 161, 
                    219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 278, 139, 248, 146, 
                    258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 217, 257, 185, 230, 266)) // 1
                {
                    AddWayNode(way, 1);
                    ParseOptionalFlag(way);
                    ParseOptionalDirection(way);
                    ParseOptionalOrdering(way);
                    wayResult.AddFrom(way);
                }
                way.CopyFrom(wayBackup);
                // Alternative 2 encloses an optional flag and ParseOptionalClosing in 132 and 133.
                // ParseOptionalClosing adds its skip node only when 133, the token expected right
                // after it, is next.
                if (CheckLAToken(way, 111)) // 2
                {
                    AddWayNode(way, 2);
                    Expect(way, 111);
                    Expect(way, 132);
                    ParseOptionalFlag(way);
                    ParseOptionalClosing(way);
                    Expect(way, 133);
                    wayResult.AddFrom(way);
                }
                way.CopyFrom(wayBackup);
                // Alternative 3 is 132, two optional parts, then 133. ParseOptionalArgument
                // likewise records its skip only when 133 follows.
                if (CheckLAToken(way, 132)) // 3
                {
                    AddWayNode(way, 3);
                    Expect(way, 132);
                    ParseWayPointOptional(way);
                    ParseOptionalArgument(way);
                    Expect(way, 133);
                    wayResult.AddFrom(way);
                }
                way.MoveFrom(wayResult);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayBackup);
        }
    }
 
    /// <summary>
    /// The skip branch is unconditional; the taking branch runs ParseTemplateClause when 227 or 189
    /// is next. ParseOptionalDirection has the same body.
    /// </summary>
    protected void ParseOptionalAlias2(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            AddWayNode(wayResult, 0);
            if (CheckLAToken(way, 227, 189)) // 1
            {
                AddWayNode(way, 1);
                ParseTemplateClause(way);
            }
            way.AddFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// The skip branch is unconditional; the taking branch runs ParseAssignment when 228 is next.
    /// ParseOptionalOrdering has the same body.
    /// </summary>
    protected void ParseOptionalSortKey(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            AddWayNode(wayResult, 0);
            if (CheckLAToken(way, 228)) // 1
            {
                AddWayNode(way, 1);
                ParseAssignment(way);
            }
            way.AddFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// Same body as ParseOptionalAlias2, used after the flag in ParseComplexStatement's alternative
    /// 1.
    /// </summary>
    protected void ParseOptionalDirection(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            AddWayNode(wayResult, 0);
            if (CheckLAToken(way, 227, 189)) // 1
            {
                AddWayNode(way, 1);
                ParseTemplateClause(way);
            }
            way.AddFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// Same body as ParseOptionalSortKey: skip, or ParseAssignment at token 228.
    /// </summary>
    protected void ParseOptionalOrdering(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            AddWayNode(wayResult, 0);
            if (CheckLAToken(way, 228)) // 1
            {
                AddWayNode(way, 1);
                ParseAssignment(way);
            }
            way.AddFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// The skip node is added only if 133 is next, which the caller then requires. The taking
    /// branch at 132 parses a unary operator enclosed by 132 and 133.
    /// </summary>
    protected void ParseOptionalClosing(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            if (CheckLAToken(wayResult, 133)) // 0
            {
                AddWayNode(wayResult, 0);
            }
            if (CheckLAToken(way, 132)) // 1
            {
                AddWayNode(way, 1);
                Expect(way, 132);
                ParseUnaryOperator(way);
                Expect(way, 133);
            }
            way.AddFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// The skip node is added only when 133 is next. At token 127 the branch calls ParseWayPointEnd
    /// without consuming 127 here.
    /// </summary>
    protected void ParseOptionalArgument(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            if (CheckLAToken(wayResult, 133)) // 0
            {
                AddWayNode(wayResult, 0);
            }
            if (CheckLAToken(way, 127)) // 1
            {
                AddWayNode(way, 1);
                ParseWayPointEnd(way);
            }
            way.AddFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
 
    /// <summary>
    /// Same shape as ParseOptionalComma: skip by lookahead set, or consume token 27. Its skip set
    /// lacks 7 and 8, so those tokens get no skip node here.
    /// </summary>
    protected void ParseOptionalSeparator(CyviNix.SyveVio.WayPointList way)
    {
        if (way.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList wayResult = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wayResult.CopyFrom(way);
            if (CheckLAToken(wayResult, 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 
                277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 
                16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 
                278, 139, 248, 146, 258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 217, 257, 185, 230, 266)) // 0
            {
                AddWayNode(wayResult, 0);
            }
            if (CheckLAToken(way, 27)) // 1
            {
                AddWayNode(way, 1);
                Expect(way, 27);
            }
            way.AddFrom(wayResult);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayResult);
        }
    }
}
