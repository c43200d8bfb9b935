/*
 * Recognizes expression-level parts of a query grammar by advancing a set of parse states held in
 * a WayPointList rather than a single cursor, so several readings of the same input can stay alive
 * at once. Choice rules set the incoming states aside and replay them through every branch whose
 * lookahead test passes. They gather what each branch produces into a second pooled list, which
 * then becomes the contents of cn. Optional rules keep a copy of the incoming states as the skip
 * path, run the optional part on cn, then append the copy back. Each branch taken is recorded with
 * AddWayNode and its zero-based index in source order, and every pooled list goes back to
 * WayPointListCache in a finally block.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryParser3: BaseParser
{
    /// <summary>
    /// Accepts one of 23 branches, indexed 0 to 22; most consume a single token, but branch 13
    /// needs 120 followed by 118 and branch 16 needs 123 followed by 124. Example: with lookahead
    /// 120 only branch 13's test passes, so the surviving states carry node 13 and have consumed
    /// two tokens.
    /// </summary>
    protected void ParseArithmeticOperator(WayPointList cn)
    {
        // An empty list means no parse path is still alive, so the rule returns before taking any
        // pooled list.
        if (cn.Count == 0) return;
        // cacheOld holds the incoming states so that every branch starts from the same point; the
        // outer finally returns it to the pool even if a branch throws.
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            // MoveFrom empties cn into cacheOld, leaving cn free to be overwritten by each branch
            // in turn.
            cacheOld.MoveFrom(cn);
	        // cacheNew collects the states from every branch that matches; branches are not
	        // exclusive, so more than one may add to it.
	        WayPointList cacheNew = WayPointListCache.Get();
	        try
	        {
	            // Each branch first restores cn to the saved input states, because the previous
	            // branch left cn holding its own advanced states.
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{107}))
	            {
	                // The index given to AddWayNode is the branch number in source order, so the
	                // recorded path shows which alternative this state followed.
	                AddWayNode(cn, 0);
	                Expect(cn, 107);
		        	// Results are appended rather than swapped in, so states from earlier matching
		        	// branches are kept alongside this one.
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{108}))
	            {
	                AddWayNode(cn, 1);
	                Expect(cn, 108);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{109}))
	            {
	                AddWayNode(cn, 2);
	                Expect(cn, 109);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{110}))
	            {
	                AddWayNode(cn, 3);
	                Expect(cn, 110);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{111}))
	            {
	                AddWayNode(cn, 4);
	                Expect(cn, 111);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{112}))
	            {
	                AddWayNode(cn, 5);
	                Expect(cn, 112);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{113}))
	            {
	                AddWayNode(cn, 6);
	                Expect(cn, 113);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{114}))
	            {
	                AddWayNode(cn, 7);
	                Expect(cn, 114);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{115}))
	            {
	                AddWayNode(cn, 8);
	                Expect(cn, 115);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{116}))
	            {
	                AddWayNode(cn, 9);
	                Expect(cn, 116);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{117}))
	            {
	                AddWayNode(cn, 10);
	                Expect(cn, 117);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{118}))
	            {
	                AddWayNode(cn, 11);
	                Expect(cn, 118);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{119}))
	            {
	                AddWayNode(cn, 12);
	                Expect(cn, 119);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{120}))
	            {
	                // The only two-token form starting with 120; its second token, 118, is the
	                // same token that branch 11 accepts on its own.
	                AddWayNode(cn, 13);
	                Expect(cn, 120);
	                Expect(cn, 118);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{121}))
	            {
	                AddWayNode(cn, 14);
	                Expect(cn, 121);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{122}))
	            {
	                AddWayNode(cn, 15);
	                Expect(cn, 122);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{123}))
	            {
	                // Consumes 123 and then requires 124, so 124 has no branch of its own here;
	                // the next branch, 17, tests 125.
	                AddWayNode(cn, 16);
	                Expect(cn, 123);
	                Expect(cn, 124);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{125}))
	            {
	                AddWayNode(cn, 17);
	                Expect(cn, 125);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{126}))
	            {
	                AddWayNode(cn, 18);
	                Expect(cn, 126);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{127}))
	            {
	                AddWayNode(cn, 19);
	                Expect(cn, 127);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{128}))
	            {
	                AddWayNode(cn, 20);
	                Expect(cn, 128);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{129}))
	            {
	                AddWayNode(cn, 21);
	                Expect(cn, 129);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            // The last branch tests token 63, which lies outside the run 107 to 129 that the
	            // other branches use.
	            if (CheckLAToken(cn, new int[]{63}))
	            {
	                AddWayNode(cn, 22);
	                Expect(cn, 63);
		        	cacheNew.AddFrom(cn);
	            }
		        // The gathered branch results become the output of the rule; the inner finally
		        // then returns cacheNew before the outer one returns cacheOld.
		        cn.MoveFrom(cacheNew);
	        }
	        finally
	        {
	        	// Placed inside the outer try, so cacheNew goes back to the pool even when a
	        	// branch throws, and cacheOld is released after it.
	        	WayPointListCache.Put(cacheNew);
	        }
		}
        finally
        {
        	WayPointListCache.Put(cacheOld);
        }
    }

    /// <summary>
    /// Chooses among eight branches, 0 to 7. Token 69 opens both branch 5 and branch 7, so for that
    /// lookahead both run and their states are merged. Example: for input 69 followed by 136, one
    /// state can come from branch 5 after 69 alone and another from branch 7 after both tokens.
    /// </summary>
    protected void ParseLiteralOrPrefix(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.MoveFrom(cn);
	        WayPointList cacheNew = WayPointListCache.Get();
	        try
	        {
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{130}))
	            {
	                AddWayNode(cn, 0);
	                Expect(cn, 130);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{131}))
	            {
	                AddWayNode(cn, 1);
	                Expect(cn, 131);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{132}))
	            {
	                AddWayNode(cn, 2);
	                Expect(cn, 132);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{133}))
	            {
	                AddWayNode(cn, 3);
	                Expect(cn, 133);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            // Entered on 135, 134 or 120, the tokens that can open its three sub-rules: an
	            // optional 120, then a required 134 or 135, then an optional 136.
	            if (CheckLAToken(cn, new int[]{135, 134, 120}))
	            {
	                AddWayNode(cn, 4);
	                ParseOptionalModifier(cn);
	                ParseModifierKeyword(cn);
	                ParseOptionalTerminator(cn);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{69}))
	            {
	                AddWayNode(cn, 5);
	                Expect(cn, 69);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{137}))
	            {
	                AddWayNode(cn, 6);
	                Expect(cn, 137);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            // Same lookahead as branch 5, but it also requires 136 after 69; which of the two
	            // readings survives is settled by later tokens.
	            if (CheckLAToken(cn, new int[]{69}))
	            {
	                AddWayNode(cn, 7);
	                Expect(cn, 69);
	                Expect(cn, 136);
		        	cacheNew.AddFrom(cn);
	            }
		        cn.MoveFrom(cacheNew);
	        }
	        finally
	        {
	        	WayPointListCache.Put(cacheNew);
	        }
		}
        finally
        {
        	WayPointListCache.Put(cacheOld);
        }
    }

    /// <summary>
    /// Optionally consumes token 120. The skip copy gets node 0 only when the lookahead is already
    /// 134 or 135, the tokens ParseModifierKeyword accepts right after this rule in branch 4 of
    /// ParseLiteralOrPrefix; the copy is appended to cn in either case.
    /// </summary>
    protected void ParseOptionalModifier(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            // CopyFrom, not MoveFrom: cn keeps its states for the taken path while cacheOld
            // becomes the separate skip path.
            cacheOld.CopyFrom(cn);
            if (CheckLAToken(cacheOld, new int[]{134, 135}))
            {
	            AddWayNode(cacheOld, 0);
            }
            if (CheckLAToken(cn, new int[]{120}))
            {
	            // Node 1 marks the path that consumed 120, and node 0 marks the skip path.
	            AddWayNode(cn, 1);
	            Expect(cn, 120);
            }
       	  	// Merging the skip copy back lets both the with-120 and the without-120 readings
       	  	// continue into ParseModifierKeyword.
       	  	cn.AddFrom(cacheOld);
		}
		finally
		{
		    WayPointListCache.Put(cacheOld);
		}
    }

    /// <summary>
    /// Requires exactly one of 134 or 135, recorded as node 0 or 1. It has no skip path, so within
    /// branch 4 of ParseLiteralOrPrefix the keyword is mandatory, while the 120 before it and the
    /// 136 after it are optional.
    /// </summary>
    protected void ParseModifierKeyword(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.MoveFrom(cn);
	        WayPointList cacheNew = WayPointListCache.Get();
	        try
	        {
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{134}))
	            {
	                AddWayNode(cn, 0);
	                Expect(cn, 134);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{135}))
	            {
	                AddWayNode(cn, 1);
	                Expect(cn, 135);
		        	cacheNew.AddFrom(cn);
	            }
		        cn.MoveFrom(cacheNew);
	        }
	        finally
	        {
	        	WayPointListCache.Put(cacheNew);
	        }
		}
        finally
        {
        	WayPointListCache.Put(cacheOld);
        }
    }

    /// <summary>
    /// Optionally consumes token 136. Unlike ParseOptionalModifier, it labels the skip copy with
    /// node 0 without any lookahead test, so the skip path is always recorded.
    /// </summary>
    protected void ParseOptionalTerminator(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.CopyFrom(cn);
            // The skip copy is labelled before the optional part runs on cn, so it holds exactly
            // the states that entered the rule.
            AddWayNode(cacheOld, 0);
            if (CheckLAToken(cn, new int[]{136}))
            {
	            AddWayNode(cn, 1);
	            Expect(cn, 136);
            }
       	  	cn.AddFrom(cacheOld);
		}
		finally
		{
		    WayPointListCache.Put(cacheOld);
		}
    }

    /// <summary>
    /// Optionally reads the fixed sequence 27, 2, 28; once 27 is seen, the taken path must also
    /// match 2 and then 28 through Expect, and the skip copy labelled node 0 is appended in every
    /// case.
    /// </summary>
    protected void ParseParenthesizedGroup(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.CopyFrom(cn);
            AddWayNode(cacheOld, 0);
            if (CheckLAToken(cn, new int[]{27}))
            {
	            AddWayNode(cn, 1);
	            Expect(cn, 27);
	            Expect(cn, 2);
	            Expect(cn, 28);
            }
       	  	cn.AddFrom(cacheOld);
		}
		finally
		{
		    WayPointListCache.Put(cacheOld);
		}
    }

    /// <summary>
    /// Picks exactly one of tokens 138, 139 or 140 as node 0, 1 or 2; it has no empty branch.
    /// </summary>
    protected void ParseSortDirection2(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.MoveFrom(cn);
	        WayPointList cacheNew = WayPointListCache.Get();
	        try
	        {
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{138}))
	            {
	                AddWayNode(cn, 0);
	                Expect(cn, 138);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{139}))
	            {
	                AddWayNode(cn, 1);
	                Expect(cn, 139);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{140}))
	            {
	                AddWayNode(cn, 2);
	                Expect(cn, 140);
		        	cacheNew.AddFrom(cn);
	            }
		        cn.MoveFrom(cacheNew);
	        }
	        finally
	        {
	        	WayPointListCache.Put(cacheNew);
	        }
		}
        finally
        {
        	WayPointListCache.Put(cacheOld);
        }
    }

    /// <summary>
    /// Optionally reads 27, 2, an optional pair 25 2, then 28. Example: 27 2 28 and 27 2 25 2 28
    /// both fit, but with 27 2 25 2 25 2 28 the second 25 meets Expect(cn, 28) because
    /// ParseOptionalClosing reads the pair only once.
    /// </summary>
    protected void ParseParenthesizedList(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.CopyFrom(cn);
            AddWayNode(cacheOld, 0);
            if (CheckLAToken(cn, new int[]{27}))
            {
	            AddWayNode(cn, 1);
	            Expect(cn, 27);
	            Expect(cn, 2);
	            ParseOptionalClosing(cn);
	            Expect(cn, 28);
            }
       	  	cn.AddFrom(cacheOld);
		}
		finally
		{
		    WayPointListCache.Put(cacheOld);
		}
    }

    /// <summary>
    /// Optionally reads a single 25 2 pair. The skip copy gets node 0 only when the lookahead is
    /// 28, the token ParseParenthesizedList expects right after this call.
    /// </summary>
    protected void ParseOptionalClosing(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.CopyFrom(cn);
            if (CheckLAToken(cacheOld, new int[]{28}))
            {
	            AddWayNode(cacheOld, 0);
            }
            if (CheckLAToken(cn, new int[]{25}))
            {
	            AddWayNode(cn, 1);
	            Expect(cn, 25);
	            Expect(cn, 2);
            }
       	  	cn.AddFrom(cacheOld);
		}
		finally
		{
		    WayPointListCache.Put(cacheOld);
		}
    }

    /// <summary>
    /// Has four branches: 0 is token 90 alone; 1 is ParseFilterPart, token 74, then ParseValue; 2
    /// is ParseGroupedQuery followed by 143; 3 is ParseValue with an optional alias. The lookahead
    /// lists of branches 1 to 3 overlap, so a shared starting token runs all three and keeps every
    /// state that survives.
    /// </summary>
    protected void ParseSelectItem2(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.MoveFrom(cn);
	        WayPointList cacheNew = WayPointListCache.Get();
	        try
	        {
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{90}))
	            {
	                AddWayNode(cn, 0);
	                Expect(cn, 90);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            // This list differs from branch 2's list: it contains 8 and lacks 174.
	            if (CheckLAToken(cn, new int[]{165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 8, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160}))
	            {
	                AddWayNode(cn, 1);
	                ParseFilterPart(cn);
	                Expect(cn, 74);
	                ParseValue(cn);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160}))
	            {
	                AddWayNode(cn, 2);
	                ParseGroupedQuery(cn);
	                Expect(cn, 143);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            // Branch 3 has the widest list here, and it also contains 27 and 2, so it can
	            // match where branches 1 and 2 do not.
	            if (CheckLAToken(cn, new int[]{63, 134, 105, 167, 75, 49, 94, 6, 204, 131, 159, 174, 52, 85, 65, 9, 67, 158, 183, 7, 214, 166, 210, 177, 153, 5, 148, 14, 99, 160, 211, 206, 207, 179, 147, 70, 157, 57, 100, 141, 55, 165, 190, 175, 161, 180, 178, 11, 184, 59, 187, 27, 3, 12, 194, 2, 152, 101, 93, 4, 53, 199, 98, 212, 197, 171, 54, 193, 76, 191, 64, 185, 202, 15, 192, 203, 13, 8, 188, 205, 209, 186, 162, 200, 84, 60, 216, 10, 213, 215, 208, 69, 68, 195, 142, 176, 181, 196, 103, 66, 16, 106, 198, 156, 47, 163, 50, 51, 155, 201, 189, 164, 78, 17, 182, 58}))
	            {
	                AddWayNode(cn, 3);
	                ParseValue(cn);
	                ParseOptionalAlias(cn);
		        	cacheNew.AddFrom(cn);
	            }
		        cn.MoveFrom(cacheNew);
	        }
	        finally
	        {
	        	WayPointListCache.Put(cacheNew);
	        }
		}
        finally
        {
        	WayPointListCache.Put(cacheOld);
        }
    }

    /// <summary>
    /// Reads an optional 26 and then a filter part. The taken-path list is the
    /// ParseOptionalSeparator test list plus 26, so it fires whether or not the separator is
    /// present; the skip copy is labelled node 0 without a lookahead test.
    /// </summary>
    protected void ParseOptionalAlias(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.CopyFrom(cn);
            AddWayNode(cacheOld, 0);
            if (CheckLAToken(cn, new int[]{165, 101, 164, 70, 13, 161, 5, 8, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 26, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160}))
            {
	            AddWayNode(cn, 1);
	            ParseOptionalSeparator(cn);
	            ParseFilterPart(cn);
            }
       	  	cn.AddFrom(cacheOld);
		}
		finally
		{
		    WayPointListCache.Put(cacheOld);
		}
    }

    /// <summary>
    /// Optionally consumes 26. The skip copy gets node 0 only when the lookahead is in the list
    /// that branch 1 of ParseSelectItem2 tests before ParseFilterPart, which is the rule
    /// ParseOptionalAlias calls next.
    /// </summary>
    protected void ParseOptionalSeparator(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.CopyFrom(cn);
            if (CheckLAToken(cacheOld, new int[]{165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 8, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160}))
            {
	            AddWayNode(cacheOld, 0);
            }
            if (CheckLAToken(cn, new int[]{26}))
            {
	            AddWayNode(cn, 1);
	            Expect(cn, 26);
            }
       	  	cn.AddFrom(cacheOld);
		}
		finally
		{
		    WayPointListCache.Put(cacheOld);
		}
    }

    /// <summary>
    /// Branch 0 parses a term on the shared start list, and branch 1 handles token 8 through
    /// ExpectTerminator. The term list here lacks 8, so for a given lookahead only one of the two
    /// branches can match.
    /// </summary>
    protected void ParseOperandOrUnary(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.MoveFrom(cn);
	        WayPointList cacheNew = WayPointListCache.Get();
	        try
	        {
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160}))
	            {
	                AddWayNode(cn, 0);
	                ParseTerm(cn);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{8}))
	            {
	                AddWayNode(cn, 1);
	                ExpectTerminator(cn);
		        	cacheNew.AddFrom(cn);
	            }
		        cn.MoveFrom(cacheNew);
	        }
	        finally
	        {
	        	WayPointListCache.Put(cacheNew);
	        }
		}
        finally
        {
        	WayPointListCache.Put(cacheOld);
        }
    }

    /// <summary>
    /// Reads an optional expression that ends in token 174; when taken, it runs ParseOrExpression,
    /// ParseAdditiveExpression and Expect(cn, 174) in that order. The skip copy gets node 0 only
    /// when the lookahead is in the start list without 174, but the taken test also accepts 174, so
    /// a bare 174 enters the taken path without a labelled skip copy.
    /// </summary>
    protected void ParseConditionalExpression(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.CopyFrom(cn);
            if (CheckLAToken(cacheOld, new int[]{165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160}))
            {
	            AddWayNode(cacheOld, 0);
            }
            if (CheckLAToken(cn, new int[]{165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160}))
            {
	            AddWayNode(cn, 1);
	            ParseOrExpression(cn);
	            ParseAdditiveExpression(cn);
	            Expect(cn, 174);
            }
       	  	cn.AddFrom(cacheOld);
		}
		finally
		{
		    WayPointListCache.Put(cacheOld);
		}
    }

    /// <summary>
    /// Reads an optional sequence of ParseAndExpression, ParseComparisonExpression and token 174.
    /// The skip label and the taken test use the same list, which includes 174, so whenever the
    /// taken path is entered the skip copy is labelled too.
    /// </summary>
    protected void ParseOrExpression(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.CopyFrom(cn);
            if (CheckLAToken(cacheOld, new int[]{165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160}))
            {
	            AddWayNode(cacheOld, 0);
            }
            if (CheckLAToken(cn, new int[]{165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160}))
            {
	            AddWayNode(cn, 1);
	            ParseAndExpression(cn);
	            ParseComparisonExpression(cn);
	            Expect(cn, 174);
            }
       	  	cn.AddFrom(cacheOld);
		}
		finally
		{
		    WayPointListCache.Put(cacheOld);
		}
    }

    /// <summary>
    /// Reads an optional ParseNotExpression followed by 174. Example: with lookahead 174,
    /// ParseNotExpression takes its branch 1, which consumes nothing, and the Expect here then
    /// consumes the 174.
    /// </summary>
    protected void ParseAndExpression(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.CopyFrom(cn);
            if (CheckLAToken(cacheOld, new int[]{165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160}))
            {
	            AddWayNode(cacheOld, 0);
            }
            if (CheckLAToken(cn, new int[]{165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160}))
            {
	            AddWayNode(cn, 1);
	            ParseNotExpression(cn);
	            Expect(cn, 174);
            }
       	  	cn.AddFrom(cacheOld);
		}
		finally
		{
		    WayPointListCache.Put(cacheOld);
		}
    }

    /// <summary>
    /// Branch 0 parses a term. Branch 1 only records node 1 on lookahead 174 and consumes nothing,
    /// leaving that token for the caller's Expect.
    /// </summary>
    protected void ParseNotExpression(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.MoveFrom(cn);
	        WayPointList cacheNew = WayPointListCache.Get();
	        try
	        {
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160}))
	            {
	                AddWayNode(cn, 0);
	                ParseTerm(cn);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            // No Expect here: the 174 stays as the next token, so the Expect(cn, 174) in
	            // ParseAndExpression can take it.
	            if (CheckLAToken(cn, new int[]{174}))
	            {
	                AddWayNode(cn, 1);
		        	cacheNew.AddFrom(cn);
	            }
		        cn.MoveFrom(cacheNew);
	        }
	        finally
	        {
	        	WayPointListCache.Put(cacheNew);
	        }
		}
        finally
        {
        	WayPointListCache.Put(cacheOld);
        }
    }

    /// <summary>
    /// Has the same two branches as ParseNotExpression: a term, or a node-1 marker on lookahead 174
    /// that consumes nothing. ParseOrExpression consumes that 174 right after this call.
    /// </summary>
    protected void ParseComparisonExpression(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.MoveFrom(cn);
	        WayPointList cacheNew = WayPointListCache.Get();
	        try
	        {
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160}))
	            {
	                AddWayNode(cn, 0);
	                ParseTerm(cn);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{174}))
	            {
	                AddWayNode(cn, 1);
		        	cacheNew.AddFrom(cn);
	            }
		        cn.MoveFrom(cacheNew);
	        }
	        finally
	        {
	        	WayPointListCache.Put(cacheNew);
	        }
		}
        finally
        {
        	WayPointListCache.Put(cacheOld);
        }
    }

    /// <summary>
    /// Same shape again; within ParseConditionalExpression, the 174 left by branch 1 is consumed by
    /// the Expect that follows this call.
    /// </summary>
    protected void ParseAdditiveExpression(WayPointList cn)
    {
        if (cn.Count == 0) return;
        WayPointList cacheOld = WayPointListCache.Get();
        try
        {
            cacheOld.MoveFrom(cn);
	        WayPointList cacheNew = WayPointListCache.Get();
	        try
	        {
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160}))
	            {
	                AddWayNode(cn, 0);
	                ParseTerm(cn);
		        	cacheNew.AddFrom(cn);
	            }
	            cn.CopyFrom(cacheOld);
	            if (CheckLAToken(cn, new int[]{174}))
	            {
	                AddWayNode(cn, 1);
		        	cacheNew.AddFrom(cn);
	            }
		        cn.MoveFrom(cacheNew);
	        }
	        finally
	        {
	        	WayPointListCache.Put(cacheNew);
	        }
		}
        finally
        {
        	WayPointListCache.Put(cacheOld);
        }
    }
}
}
