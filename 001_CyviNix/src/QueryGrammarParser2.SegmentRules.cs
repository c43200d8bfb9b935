/*
 * Implements grammar rules for a parser that follows many parse paths at once: each rule takes a
 * WayPointList of live paths and leaves in it the paths that come through the rule. Choice rules
 * save the incoming list in a pooled list and restore syml0 from it before each branch. Each
 * branch's survivors are collected in a second pooled list, which is handed back through syml0.
 * Optional rules test the skip path on a copy and merge it with the paths that took the element.
 * Repeated rules loop until syml0is empty and return the exits they collected. Each rule calls
 * other rules and helpers such as Expect in grammar order, returns at once on an empty list, and
 * gives every pooled list back to WayPointListCache in a finally block.
 */
using System.CodeDom.Compiler;
using System.Windows.Forms;
using CyviNix.SyveVio.Helpers;
using CyviNix.SyveVio;

#pragma warning disable 0162
#pragma warning disable 0219
#pragma warning disable 0414

partial class QueryGrammarParser2 : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Optional segment. The skip path is tested on a copy against the long token list. The entry
    /// path starts on 37 or 31, and ParseTrailingSegmentPair then consumes that same token, so a
    /// path at 31 continues after it. Both kinds of path come back in syml0.
    /// </summary>
    protected void ParseOptionalLeadingSegment(WayPointList syml0)
    {
        // An empty list means no live paths, so there is nothing to parse; returning leaves it
        // empty and avoids taking pooled lists.
        if (syml0.Count == 0)
            return;

        var syms11 = WayPointListCache.Get();
        try
        {
            // Testing the skip path on its own copy means the check on syml0 below still starts
            // from the full set of incoming paths.
            syms11.CopyFrom(syml0);

            if (CheckLAToken(syms11, 159, 67, 8, 140, 90, 171, 152, 186, 10, 192, 61, 91, 173, 153, 92, 177, 49, 81, 65, 48, 149, 196, 184, 6, 189, 93, 94, 180, 172, 75, 14, 57, 183, 144, 52, 24, 66, 197, 3, 169, 181, 163, 201, 9, 188, 5, 178, 203, 46, 13, 187, 194, 11, 129, 146, 185, 199, 55, 72, 175, 202, 62, 168, 135, 73, 7, 50, 64, 1, 56, 25, 166, 165, 60, 182, 154, 141, 147, 204, 82, 195, 167, 136, 155, 193, 145, 47, 150, 170, 198, 122, 179, 200, 51, 130, 54, 44, 162, 164, 119, 12, 2, 63, 143, 174, 4, 176, 190, 151, 148, 191))
                AddWayNode(syms11, 0);

            if (CheckLAToken(syml0, 37, 31))
            {
                AddWayNode(syml0, 1);
                // Calls ParseTrailingSegmentPair only after AddWayNode has marked branch 1, so the
                // chosen token is matched inside that rule rather than here.
                ParseTrailingSegmentPair(syml0);
            }

            // The skip paths are merged only after the parse, so they are not also run through
            // ParseTrailingSegmentPair.
            syml0.AddFrom(syms11);

        }
        finally
        {
            WayPointListCache.Put(syms11);
        }
    }

    /// <summary>
    /// Two-way choice between token 31 and token 37, each consumed by Expect. The index passed to
    /// AddWayNode is the branch's position, 0 then 1.
    /// </summary>
    protected void ParseTrailingSegmentPair(WayPointList syml0)
    {
        if (syml0.Count == 0)
            return;

        var syms15 = WayPointListCache.Get();
        try
        {
            // The incoming paths are moved aside so that syml0 can be rebuilt from them for each
            // branch.
            syms15.MoveFrom(syml0);
            var syms24 = WayPointListCache.Get();
            try
            {
                syml0.CopyFrom(syms15);

                if (CheckLAToken(syml0, 31))
                {
                    AddWayNode(syml0, 0);
                    Expect(syml0, 31);
                    syms24.AddFrom(syml0);
                }

                // Restoring syml0 first is what lets the 37 branch start from the original paths
                // rather than from what the 31 branch left.
                syml0.CopyFrom(syms15);

                if (CheckLAToken(syml0, 37))
                {
                    AddWayNode(syml0, 1);
                    Expect(syml0, 37);
                    syms24.AddFrom(syml0);
                }

                // Hands the survivors of both branches back to the caller in syml0.
                syml0.MoveFrom(syms24);
            }
            finally
            {
                WayPointListCache.Put(syms24);
            }

        }
        finally
        {
            WayPointListCache.Put(syms15);
        }
    }

    /// <summary>
    /// Branch 0 starts with a term and reads term 160 term 156 term, then ParseRepeatedSegmentA.
    /// Branch 1 reads 160, a unary prefix, 156 and a term, then ParseRepeatedSegmentB. Token 160 is
    /// not in branch 0's list, so a path whose lookahead is 160 takes only branch 1.
    /// </summary>
    protected void ParseSegmentWithAlternatives(WayPointList syml0)
    {
        if (syml0.Count == 0)
            return;

        var syms1 = WayPointListCache.Get();
        try
        {
            syms1.MoveFrom(syml0);
            var syms10 = WayPointListCache.Get();
            try
            {
                // Each branch must begin from the same saved input. Without this restore, branch 1
                // would see the paths left by branch 0.
                syml0.CopyFrom(syms1);

                if (CheckLAToken(syml0, 159, 67, 8, 140, 90, 171, 152, 186, 10, 192, 61, 91, 173, 153, 92, 177, 49, 81, 65, 48, 149, 196, 184, 6, 189, 93, 94, 180, 172, 75, 14, 57, 183, 144, 52, 24, 66, 197, 3, 169, 181, 163, 201, 9, 188, 5, 178, 203, 46, 13, 187, 194, 11, 129, 146, 185, 199, 55, 72, 175, 202, 62, 168, 135, 73, 7, 50, 64, 1, 56, 166, 165, 60, 182, 154, 141, 147, 204, 82, 195, 167, 136, 155, 193, 145, 47, 150, 170, 198, 122, 179, 200, 51, 130, 54, 44, 162, 164, 119, 12, 2, 63, 143, 174, 4, 176, 190, 151, 148, 191))
                {
                    AddWayNode(syml0, 0);
                    ParseTerm(syml0);
                    Expect(syml0, 160);
                    ParseTerm(syml0);
                    Expect(syml0, 156);
                    ParseTerm(syml0);
                    // The repeated tail runs on the paths left after the third term, and its
                    // result is what this branch contributes.
                    ParseRepeatedSegmentA(syml0);
                    syms10.AddFrom(syml0);
                }

                syml0.CopyFrom(syms1);

                if (CheckLAToken(syml0, 160))
                {
                    AddWayNode(syml0, 1);
                    Expect(syml0, 160);
                    ParseUnaryPrefix(syml0);
                    Expect(syml0, 156);
                    ParseTerm(syml0);
                    ParseRepeatedSegmentB(syml0);
                    syms10.AddFrom(syml0);
                }

                // The combined survivors of both branches become the rule's result.
                syml0.MoveFrom(syms10);
            }
            finally
            {
                WayPointListCache.Put(syms10);
            }

        }
        finally
        {
            WayPointListCache.Put(syms1);
        }
    }

    /// <summary>
    /// Zero or more passes of 160 term 156 term. Exit paths gather in syms13: incoming paths whose
    /// lookahead is 157 or 161, plus, through ListAddWithWayNode, the paths that have just finished
    /// a pass. Example: a path at 160 is not an exit at first. After one pass it is added to
    /// syms13, and it stays in syml0 for a further pass if 160 comes next.
    /// </summary>
    protected void ParseRepeatedSegmentA(WayPointList syml0)
    {
        if (syml0.Count == 0)
            return;

        var syms13 = WayPointListCache.Get();
        try
        {
            // The exit check works on a copy so it does not remove paths that are about to start a
            // pass.
            syms13.CopyFrom(syml0);

            if (CheckLAToken(syms13, 157, 161))
                AddWayNode(syms13, 0);

            // The loop has no other exit. It ends only once syml0 is empty, so it depends on the
            // calls in its body dropping paths that cannot make another pass; when the check
            // fails, the body itself does nothing.
            do
            {
                if (CheckLAToken(syml0, 160))
                {
                    AddWayNode(syml0, 1);
                    Expect(syml0, 160);
                    ParseTerm(syml0);
                    Expect(syml0, 156);
                    ParseTerm(syml0);
                    ListAddWithWayNode(syms13, syml0, 0);
                }
            }
            while (syml0.Count != 0);

            // Only paths that have left the repetition are returned; syml0 is empty at this point
            // anyway.
            syml0.MoveFrom(syms13);
        }
        finally
        {
            WayPointListCache.Put(syms13);
        }
    }

    /// <summary>
    /// Same shape as ParseRepeatedSegmentA, but each pass reads ParseUnaryPrefix instead of a term
    /// before 156, matching branch 1 of ParseSegmentWithAlternatives. Exits are marked for
    /// lookahead 157 or 161, as in ParseRepeatedSegmentA.
    /// </summary>
    protected void ParseRepeatedSegmentB(WayPointList syml0)
    {
        if (syml0.Count == 0)
            return;

        var syms14 = WayPointListCache.Get();
        try
        {
            syms14.CopyFrom(syml0);

            if (CheckLAToken(syms14, 157, 161))
                AddWayNode(syms14, 0);

            do
            {
                if (CheckLAToken(syml0, 160))
                {
                    AddWayNode(syml0, 1);
                    Expect(syml0, 160);
                    ParseUnaryPrefix(syml0);
                    Expect(syml0, 156);
                    ParseTerm(syml0);
                    ListAddWithWayNode(syms14, syml0, 0);
                }
            }
            while (syml0.Count != 0);

            syml0.MoveFrom(syms14);
        }
        finally
        {
            WayPointListCache.Put(syms14);
        }
    }

    /// <summary>
    /// Optional 157 followed by a term. The skip copy is checked against 161 and the taken path
    /// against 157, and the two results are merged into syml0.
    /// </summary>
    protected void ParseOptionalSuffixA(WayPointList syml0)
    {
        if (syml0.Count == 0)
            return;

        var syms2 = WayPointListCache.Get();
        try
        {
            syms2.CopyFrom(syml0);

            if (CheckLAToken(syms2, 161))
                AddWayNode(syms2, 0);

            if (CheckLAToken(syml0, 157))
            {
                AddWayNode(syml0, 1);
                Expect(syml0, 157);
                ParseTerm(syml0);
            }

            // Merging after the term keeps the skipping paths from being run through ParseTerm.
            syml0.AddFrom(syms2);
        }
        finally
        {
            WayPointListCache.Put(syms2);
        }
    }

    /// <summary>
    /// Differs from ParseOptionalSuffixA only in checking the skip copy against 158 instead of 161.
    /// </summary>
    protected void ParseOptionalSuffixB(WayPointList syml0)
    {
        if (syml0.Count == 0)
            return;

        var syms9 = WayPointListCache.Get();
        try
        {
            syms9.CopyFrom(syml0);

            if (CheckLAToken(syms9, 158))
                AddWayNode(syms9, 0);

            if (CheckLAToken(syml0, 157))
            {
                AddWayNode(syml0, 1);
                Expect(syml0, 157);
                ParseTerm(syml0);
            }

            syml0.AddFrom(syms9);
        }
        finally
        {
            WayPointListCache.Put(syms9);
        }
    }

    /// <summary>
    /// Optional pair: token 22 and then token 1, both required once 22 is seen. The skip copy is
    /// checked against 25.
    /// </summary>
    protected void ParseOptionalKeywordPair(WayPointList syml0)
    {
        if (syml0.Count == 0)
            return;

        var syms16 = WayPointListCache.Get();
        try
        {
            syms16.CopyFrom(syml0);

            if (CheckLAToken(syms16, 25))
                AddWayNode(syms16, 0);

            if (CheckLAToken(syml0, 22))
            {
                AddWayNode(syml0, 1);
                Expect(syml0, 22);
                Expect(syml0, 1);
            }

            syml0.AddFrom(syms16);
        }
        finally
        {
            WayPointListCache.Put(syms16);
        }
    }

    /// <summary>
    /// Zero or more items, each parsed by ParseListItem and closed by 162. The same token list
    /// gates both the initial exit and the start of an item. A path at one of those tokens is
    /// therefore kept as an exit and also sent into the loop.
    /// </summary>
    protected void ParseRepeatedItemList2(WayPointList syml0)
    {
        if (syml0.Count == 0)
            return;

        var syms12 = WayPointListCache.Get();
        try
        {
            syms12.CopyFrom(syml0);

            if (CheckLAToken(syms12, 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147))
                AddWayNode(syms12, 0);

            do
            {
                if (CheckLAToken(syml0, 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147))
                {
                    AddWayNode(syml0, 1);
                    ParseListItem(syml0);
                    Expect(syml0, 162);
                    // Paths that have finished an item, including its closing 162, are added as
                    // exits. They also stay in syml0 so that a following item can be parsed.
                    ListAddWithWayNode(syms12, syml0, 0);
                }
            }
            while (syml0.Count != 0);

            // Returns only the collected exits; the loop has already emptied syml0.
            syml0.MoveFrom(syms12);
        }
        finally
        {
            WayPointListCache.Put(syms12);
        }
    }

    /// <summary>
    /// Choice between ParseSearchCondition and ParseOperatorAlternatives. Tokens 119, 122, 60 and
    /// 66 are in both lookahead lists, so a path at one of them is parsed both ways and both
    /// results are kept.
    /// </summary>
    protected void ParseItemWithOptionalTail(WayPointList syml0)
    {
        if (syml0.Count == 0)
            return;

        var syms3 = WayPointListCache.Get();
        try
        {
            syms3.MoveFrom(syml0);
            var syms7 = WayPointListCache.Get();
            try
            {
                syml0.CopyFrom(syms3);

                if (CheckLAToken(syml0, 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147))
                {
                    AddWayNode(syml0, 0);
                    ParseSearchCondition(syml0);
                    // Branch results are appended rather than replacing one another; this is how
                    // the overlapping alternatives survive side by side.
                    syms7.AddFrom(syml0);
                }

                syml0.CopyFrom(syms3);

                if (CheckLAToken(syml0, 98, 117, 114, 126, 102, 113, 106, 101, 125, 127, 96, 103, 116, 111, 99, 110, 118, 121, 108, 115, 109, 119, 107, 128, 122, 60, 66, 123, 104, 105, 120, 97, 95, 100))
                {
                    AddWayNode(syml0, 1);
                    ParseOperatorAlternatives(syml0);
                    syms7.AddFrom(syml0);
                }

                syml0.MoveFrom(syms7);
            }
            finally
            {
                WayPointListCache.Put(syms7);
            }

        }
        finally
        {
            WayPointListCache.Put(syms3);
        }
    }

    /// <summary>
    /// Three-way choice. Branch 0's list holds exactly the first tokens of the 23 branches of
    /// ParseKeywordChoice. Branch 1's list holds exactly the nine tokens that can start a branch of
    /// ParseSimpleKeywordChoice. Token 108 is in both, so a path at 108 follows branch 0 and branch
    /// 1.
    /// </summary>
    protected void ParseOperatorAlternatives(WayPointList syml0)
    {
        if (syml0.Count == 0)
            return;

        var syms4 = WayPointListCache.Get();
        try
        {
            syms4.MoveFrom(syml0);
            var syms6 = WayPointListCache.Get();
            try
            {
                syml0.CopyFrom(syms4);

                if (CheckLAToken(syml0, 101, 115, 102, 60, 107, 104, 117, 113, 99, 110, 105, 116, 103, 108, 114, 100, 98, 96, 106, 97, 111, 109, 95))
                {
                    AddWayNode(syml0, 0);
                    ParseKeywordChoice(syml0);
                    syms6.AddFrom(syml0);
                }

                syml0.CopyFrom(syms4);

                if (CheckLAToken(syml0, 120, 125, 123, 108, 119, 118, 66, 121, 122))
                {
                    AddWayNode(syml0, 1);
                    ParseSimpleKeywordChoice(syml0);
                    // ParseOptionalBracketed runs on whatever ParseSimpleKeywordChoice left, so
                    // its input can contain paths from several keyword branches at once.
                    ParseOptionalBracketed(syml0);
                    syms6.AddFrom(syml0);
                }

                syml0.CopyFrom(syms4);

                if (CheckLAToken(syml0, 128, 126, 127))
                {
                    AddWayNode(syml0, 2);
                    ParseThreeAlternatives(syml0);
                    // Branch 2 chains ParseThreeAlternatives and ParseBracketedWithNested on the
                    // paths it selected by 128, 126 or 127.
                    ParseBracketedWithNested(syml0);
                    syms6.AddFrom(syml0);
                }

                syml0.MoveFrom(syms6);
            }
            finally
            {
                WayPointListCache.Put(syms6);
            }

        }
        finally
        {
            WayPointListCache.Put(syms4);
        }
    }

    /// <summary>
    /// Twenty-three single-token branches, one for each token from 95 to 117 except 112, plus 60.
    /// Branch 13 needs 108 followed by 106, and branch 16 needs 111 followed by 112. Example: a
    /// path at 106 matches only branch 11, while a path at 108 matches only branch 13 and must then
    /// also read 106.
    /// </summary>
    protected void ParseKeywordChoice(WayPointList syml0)
    {
        if (syml0.Count == 0)
            return;

        var syms8 = WayPointListCache.Get();
        try
        {
            syms8.MoveFrom(syml0);
            var syms30 = WayPointListCache.Get();
            try
            {
                // Restored before every branch so that each of the 23 tests sees the original
                // paths.
                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 95))
                {
                    AddWayNode(syml0, 0);
                    Expect(syml0, 95);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 96))
                {
                    AddWayNode(syml0, 1);
                    Expect(syml0, 96);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 97))
                {
                    AddWayNode(syml0, 2);
                    Expect(syml0, 97);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 98))
                {
                    AddWayNode(syml0, 3);
                    Expect(syml0, 98);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 99))
                {
                    AddWayNode(syml0, 4);
                    Expect(syml0, 99);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 100))
                {
                    AddWayNode(syml0, 5);
                    Expect(syml0, 100);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 101))
                {
                    AddWayNode(syml0, 6);
                    Expect(syml0, 101);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 102))
                {
                    AddWayNode(syml0, 7);
                    Expect(syml0, 102);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 103))
                {
                    AddWayNode(syml0, 8);
                    Expect(syml0, 103);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 104))
                {
                    AddWayNode(syml0, 9);
                    Expect(syml0, 104);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 105))
                {
                    AddWayNode(syml0, 10);
                    Expect(syml0, 105);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 106))
                {
                    AddWayNode(syml0, 11);
                    Expect(syml0, 106);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 107))
                {
                    AddWayNode(syml0, 12);
                    Expect(syml0, 107);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 108))
                {
                    AddWayNode(syml0, 13);
                    Expect(syml0, 108);
                    // Token 106 is also branch 11's only token. Here it is required as the second
                    // token after 108.
                    Expect(syml0, 106);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 109))
                {
                    AddWayNode(syml0, 14);
                    Expect(syml0, 109);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 110))
                {
                    AddWayNode(syml0, 15);
                    Expect(syml0, 110);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 111))
                {
                    AddWayNode(syml0, 16);
                    Expect(syml0, 111);
                    // Token 112 opens no branch of its own and appears only here, after 111.
                    Expect(syml0, 112);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 113))
                {
                    AddWayNode(syml0, 17);
                    Expect(syml0, 113);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 114))
                {
                    AddWayNode(syml0, 18);
                    Expect(syml0, 114);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 115))
                {
                    AddWayNode(syml0, 19);
                    Expect(syml0, 115);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 116))
                {
                    AddWayNode(syml0, 20);
                    Expect(syml0, 116);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 117))
                {
                    AddWayNode(syml0, 21);
                    Expect(syml0, 117);
                    syms30.AddFrom(syml0);
                }

                syml0.CopyFrom(syms8);

                if (CheckLAToken(syml0, 60))
                {
                    AddWayNode(syml0, 22);
                    Expect(syml0, 60);
                    syms30.AddFrom(syml0);
                }

                // The results of all matching branches replace the input paths.
                syml0.MoveFrom(syms30);
            }
            finally
            {
                WayPointListCache.Put(syms30);
            }

        }
        finally
        {
            WayPointListCache.Put(syms8);
        }
    }

    /// <summary>
    /// Eight branches. Branches 0–3 are the single tokens 118–121, branch 5 is 66, branch 6 is 125,
    /// and branch 7 is 66 followed by 124. Branch 4 starts on 122, 108 or 123 and chains three
    /// smaller rules.
    /// </summary>
    protected void ParseSimpleKeywordChoice(WayPointList syml0)
    {
        if (syml0.Count == 0)
            return;

        var syms5 = WayPointListCache.Get();
        try
        {
            syms5.MoveFrom(syml0);
            var syms18 = WayPointListCache.Get();
            try
            {
                syml0.CopyFrom(syms5);

                if (CheckLAToken(syml0, 118))
                {
                    AddWayNode(syml0, 0);
                    Expect(syml0, 118);
                    syms18.AddFrom(syml0);
                }

                syml0.CopyFrom(syms5);

                if (CheckLAToken(syml0, 119))
                {
                    AddWayNode(syml0, 1);
                    Expect(syml0, 119);
                    syms18.AddFrom(syml0);
                }

                syml0.CopyFrom(syms5);

                if (CheckLAToken(syml0, 120))
                {
                    AddWayNode(syml0, 2);
                    Expect(syml0, 120);
                    syms18.AddFrom(syml0);
                }

                syml0.CopyFrom(syms5);

                if (CheckLAToken(syml0, 121))
                {
                    AddWayNode(syml0, 3);
                    Expect(syml0, 121);
                    syms18.AddFrom(syml0);
                }

                syml0.CopyFrom(syms5);

                // Example: for 108 123 124, ParseOptionalBoundary consumes 108 and
                // ParseOptionalLeftRightPair takes its 123 branch. ParseOptionalTerminal then
                // yields paths both after 124 and without it.
                if (CheckLAToken(syml0, 122, 108, 123))
                {
                    AddWayNode(syml0, 4);
                    ParseOptionalBoundary(syml0);
                    ParseOptionalLeftRightPair(syml0);
                    ParseOptionalTerminal(syml0);
                    syms18.AddFrom(syml0);
                }

                syml0.CopyFrom(syms5);

                if (CheckLAToken(syml0, 66))
                {
                    AddWayNode(syml0, 5);
                    Expect(syml0, 66);
                    syms18.AddFrom(syml0);
                }

                syml0.CopyFrom(syms5);

                if (CheckLAToken(syml0, 125))
                {
                    AddWayNode(syml0, 6);
                    Expect(syml0, 125);
                    syms18.AddFrom(syml0);
                }

                syml0.CopyFrom(syms5);

                // Token 66 also opens branch 5, and branches are not exclusive. A path at 66 is
                // therefore followed both as a lone 66 and as 66 then 124, and both results are
                // kept.
                if (CheckLAToken(syml0, 66))
                {
                    AddWayNode(syml0, 7);
                    Expect(syml0, 66);
                    Expect(syml0, 124);
                    syms18.AddFrom(syml0);
                }

                syml0.MoveFrom(syms18);
            }
            finally
            {
                WayPointListCache.Put(syms18);
            }

        }
        finally
        {
            WayPointListCache.Put(syms5);
        }
    }

    /// <summary>
    /// Optional 108. The skip copy is checked against 122 and 123, the two tokens that
    /// ParseOptionalLeftRightPair accepts next in branch 4 of ParseSimpleKeywordChoice.
    /// </summary>
    protected void ParseOptionalBoundary(WayPointList syml0)
    {
        if (syml0.Count == 0)
            return;

        var syms10 = WayPointListCache.Get();
        try
        {
            syms10.CopyFrom(syml0);

            if (CheckLAToken(syms10, 122, 123))
                AddWayNode(syms10, 0);

            if (CheckLAToken(syml0, 108))
            {
                AddWayNode(syml0, 1);
                Expect(syml0, 108);
            }

            syml0.AddFrom(syms10);
        }
        finally
        {
            WayPointListCache.Put(syms10);
        }
    }

    /// <summary>
    /// Choice between 122 and 123 with no skip copy. Unlike the optional rules, its result holds
    /// only paths that took one of the two branches.
    /// </summary>
    protected void ParseOptionalLeftRightPair(WayPointList syml0)
    {
        if (syml0.Count == 0)
            return;

        var syms11 = WayPointListCache.Get();
        try
        {
            syms11.MoveFrom(syml0);
            var syms32 = WayPointListCache.Get();
            try
            {
                syml0.CopyFrom(syms11);

                if (CheckLAToken(syml0, 122))
                {
                    AddWayNode(syml0, 0);
                    Expect(syml0, 122);
                    syms32.AddFrom(syml0);
                }

                syml0.CopyFrom(syms11);

                if (CheckLAToken(syml0, 123))
                {
                    AddWayNode(syml0, 1);
                    Expect(syml0, 123);
                    syms32.AddFrom(syml0);
                }

                // A path that matched neither token contributes nothing here, so the result can be
                // empty.
                syml0.MoveFrom(syms32);
            }
            finally
            {
                WayPointListCache.Put(syms32);
            }

        }
        finally
        {
            WayPointListCache.Put(syms11);
        }
    }

    /// <summary>
    /// Optional 124, the last step of branch 4 in ParseSimpleKeywordChoice.
    /// </summary>
    protected void ParseOptionalTerminal(WayPointList syml0)
    {
        if (syml0.Count == 0)
            return;

        var syms12 = WayPointListCache.Get();
        try
        {
            syms12.CopyFrom(syml0);
            // The skip copy is marked with no lookahead check, so the skip path is recorded
            // whatever token follows.
            AddWayNode(syms12, 0);

            if (CheckLAToken(syml0, 124))
            {
                AddWayNode(syml0, 1);
                Expect(syml0, 124);
            }

            // Paths that consumed 124 and paths that skipped it are returned together.
            syml0.AddFrom(syms12);
        }
        finally
        {
            WayPointListCache.Put(syms12);
        }
    }
}
#pragma warning restore 0162
#pragma warning restore 0219
#pragma warning restore 0414
