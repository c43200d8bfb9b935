/*
 * Parses optional, alternative and repeated parts of a query grammar by carrying a whole set of
 * candidate parse paths, a WayPointList, through each rule instead of a single position. Every
 * rule returns at once on an empty set, so once all paths have failed, each later rule does
 * nothing. Alternative rules set the incoming paths aside, replay each branch on a fresh copy and
 * gather every branch whose lookahead passes, so ambiguous input keeps all viable branches;
 * optional rules run the taken branch in place and append a copy marked with way node 0 for the
 * skipped case; repeated rules loop until the working set runs out. Every list taken from
 * WayPointListCache is returned in a finally block, and some branches open only when ServerVersion
 * is high enough.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser3 : CyviNix.SyveVio.BaseParser 
{

	/// <summary>
	/// Two-way choice between token 28 (way node 0) and token 45 (way node 1); each branch runs on
	/// its own copy of the input paths, and only branches whose token is next add anything to the
	/// result.
	/// </summary>
	protected void ParseOptionalSignPair(WayPointList context)
	{
		
		// An empty set means every earlier path has already failed, so there is nothing to extend
		// and context stays empty.
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		// childContext takes over the incoming paths so they survive while context is reused as
		// scratch space for each branch.
		childContext.MoveFrom(context);
		var tmpContext = WayPointListCache.Get();
		try
		{


		do 
		{
			// Each branch must start from the same saved paths; without this reset the second
			// branch would continue from where the first one stopped.
			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 28) )
			{
				AddWayNode(context, 0);
				Expect(context, 28); 
				// Paths that got through this branch are kept in tmpContext, because the next
				// reset of context overwrites them.
				tmpContext.AddFrom(context);
			}
			

			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 45) )
			{
				AddWayNode(context, 1);
				Expect(context, 45); 
				tmpContext.AddFrom(context);
			}
			
		}
		while (false);

		// The result is the union of all successful branches, so input that fits both keeps both.
		context.MoveFrom(tmpContext);
		
		}
		finally {WayPointListCache.Put(tmpContext);}
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Optional token 138 followed by range bounds. The skipped case is a copy of the input marked
	/// with way node 0, made before anything is consumed; the taken case runs on context itself
	/// under way node 1, and both are merged at the end.
	/// </summary>
	protected void ParseOptionalClauseTail(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		// CopyFrom rather than MoveFrom, because context must still hold the paths for the taken
		// branch.
		childContext.CopyFrom(context);

		
		AddWayNode(childContext, 0);


		do 
		{
			

			if ( CheckLAToken(context, 138) )
			{
				AddWayNode(context, 1);
				Expect(context, 138); 
				// Runs on the same paths, so a taken path needs 138 followed by either 137 or 139.
				ParseOptionalRangeBounds(context);
			}
			
		}
		while (false);

		
		// If 138 was not next, context still holds the unchanged input, and the marked skip copies
		// are appended after it.
		context.AddFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Choice of token 137 (node 0) or 139 (node 1) with no empty branch, so tmpContext only gets
	/// paths whose next token is one of the two.
	/// </summary>
	protected void ParseOptionalRangeBounds(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.MoveFrom(context);
		var tmpContext = WayPointListCache.Get();
		try
		{


		do 
		{
			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 137) )
			{
				AddWayNode(context, 0);
				Expect(context, 137); 
				tmpContext.AddFrom(context);
			}
			

			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 139) )
			{
				AddWayNode(context, 1);
				Expect(context, 139); 
				tmpContext.AddFrom(context);
			}
			
		}
		while (false);

		context.MoveFrom(tmpContext);
		
		}
		finally {WayPointListCache.Put(tmpContext);}
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Branch 0 opens on token 101 but leaves it for ParseWayPointRelation to read; branch 1
	/// consumes the opening 132, parses a group and requires 133 to close it.
	/// </summary>
	protected void ParseOptionalParenthesizedList(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.MoveFrom(context);
		var tmpContext = WayPointListCache.Get();
		try
		{


		do 
		{
			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 101) )
			{
				AddWayNode(context, 0);
				ParseWayPointRelation(context); 
				tmpContext.AddFrom(context);
			}
			

			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 132) )
			{
				AddWayNode(context, 1);
				Expect(context, 132); 
				ParseWayPointGroup(context); 
				Expect(context, 133); 
				tmpContext.AddFrom(context);
			}
			
		}
		while (false);

		context.MoveFrom(tmpContext);
		
		}
		finally {WayPointListCache.Put(tmpContext);}
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Optional rule in the skip-copy shape; the taken branch opens when token 54 is next and
	/// leaves that token for ParseWayPointKeyword instead of consuming it here.
	/// </summary>
	protected void ParseOptionalAlias(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		AddWayNode(childContext, 0);


		do 
		{
			

			if ( CheckLAToken(context, 54) )
			{
				AddWayNode(context, 1);
				ParseWayPointKeyword(context); 
			}
			
		}
		while (false);

		
		context.AddFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Optional token 126 followed by a spec, merged with the node-0 skip copy.
	/// </summary>
	protected void ParseOptionalCondition(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		AddWayNode(childContext, 0);


		do 
		{
			

			if ( CheckLAToken(context, 126) )
			{
				AddWayNode(context, 1);
				Expect(context, 126); 
				ParseWayPointSpec(context); 
			}
			
		}
		while (false);

		
		context.AddFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Branch 0 reads no token, so its node-0 paths are always part of the result. Branch 1 is
	/// tried only when ServerVersion is at least 9 and 38 or 107 is next; with ServerVersion 8 the
	/// result is just the branch-0 paths.
	/// </summary>
	protected void ParseVersionedOptionalKeyword(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.MoveFrom(context);
		var tmpContext = WayPointListCache.Get();
		try
		{


		do 
		{
			context.CopyFrom(childContext);

			AddWayNode(context, 0);
			tmpContext.AddFrom(context);
			

			context.CopyFrom(childContext);

			// The version test comes first, so for older servers the lookahead is not checked at
			// all.
			if ( ServerVersion >= 9 && CheckLAToken(context, 38, 107) )
			{
				AddWayNode(context, 1);
				ParseWayPointDetail(context); 
				tmpContext.AddFrom(context);
			}
			
		}
		while (false);

		context.MoveFrom(tmpContext);
		
		}
		finally {WayPointListCache.Put(tmpContext);}
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Optional rule whose taken branch opens on token 56 and leaves it for ParseWayPointModifier.
	/// </summary>
	protected void ParseOptionalOrdering(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		AddWayNode(childContext, 0);


		do 
		{
			

			if ( CheckLAToken(context, 56) )
			{
				AddWayNode(context, 1);
				ParseWayPointModifier(context); 
			}
			
		}
		while (false);

		
		context.AddFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Same shape as ParseOptionalCondition, with token 57 opening the taken branch before the
	/// spec.
	/// </summary>
	protected void ParseOptionalNegatedCondition(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		AddWayNode(childContext, 0);


		do 
		{
			

			if ( CheckLAToken(context, 57) )
			{
				AddWayNode(context, 1);
				Expect(context, 57); 
				ParseWayPointSpec(context); 
			}
			
		}
		while (false);

		
		context.AddFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Optional rule whose taken branch opens on token 143 and leaves it for ParseWayPointRange.
	/// </summary>
	protected void ParseOptionalSuffix(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		AddWayNode(childContext, 0);


		do 
		{
			

			if ( CheckLAToken(context, 143) )
			{
				AddWayNode(context, 1);
				ParseWayPointRange(context); 
			}
			
		}
		while (false);

		
		context.AddFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Zero or more repetitions of token 128. childContext starts as the zero-repetition case under
	/// way node 0 and collects the paths after each pass, while context is the working set for the
	/// next pass; the loop continues until context holds no paths.
	/// </summary>
	protected void ParseRepeatedSeparatedItems(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		AddWayNode(childContext, 0);


		do 
		{
			

			if ( CheckLAToken(context, 128) )
			{
				AddWayNode(context, 1);
				Expect(context, 128); 
				// Passes childContext, context and 0, matching the node-0 mark on the
				// zero-repetition copy, so each pass's paths are kept before the next pass runs.
				ListAddWithWayNode(childContext, context, 0);
			}
			
		}
		while (context.Count != 0);

		
		// The result is taken from childContext, not context, because the loop only ends once
		// context is empty.
		context.MoveFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Four-way choice whose branch 0 reads nothing, so the input paths always come back under node
	/// 0, together with paths for whichever of 23, 46 or 117 is next.
	/// </summary>
	protected void ParseOptionalJoinKind(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.MoveFrom(context);
		var tmpContext = WayPointListCache.Get();
		try
		{


		do 
		{
			context.CopyFrom(childContext);

			AddWayNode(context, 0);
			tmpContext.AddFrom(context);
			

			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 23) )
			{
				AddWayNode(context, 1);
				Expect(context, 23); 
				tmpContext.AddFrom(context);
			}
			

			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 46) )
			{
				AddWayNode(context, 2);
				Expect(context, 46); 
				tmpContext.AddFrom(context);
			}
			

			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 117) )
			{
				AddWayNode(context, 3);
				Expect(context, 117); 
				tmpContext.AddFrom(context);
			}
			
		}
		while (false);

		context.MoveFrom(tmpContext);
		
		}
		finally {WayPointListCache.Put(tmpContext);}
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Optional rule whose taken branch opens when the next token is in a long lookahead set and
	/// hands everything to ParseGroupByTail without consuming a token here.
	/// </summary>
	protected void ParseOptionalExpressionPrefix(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		AddWayNode(childContext, 0);


		do 
		{
			

			if ( CheckLAToken(context, 111, 310, 226, 255, 140, 158, 282, 222, 300, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 260, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 132, 264, 95, 201, 144, 313, 212, 196, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 297, 161, 306, 296, 143, 198, 266, 303, 171, 294) )
			{
				AddWayNode(context, 1);
				ParseGroupByTail(context); 
			}
			
		}
		while (false);

		
		context.AddFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Zero or more repetitions of token 89 followed by an operand pair, collected in childContext
	/// in the same way as ParseRepeatedSeparatedItems.
	/// </summary>
	protected void ParseRepeatedOrderedItems(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		AddWayNode(childContext, 0);


		do 
		{
			

			if ( CheckLAToken(context, 89) )
			{
				AddWayNode(context, 1);
				Expect(context, 89); 
				ParseOperandPair(context); 
				ListAddWithWayNode(childContext, context, 0);
			}
			
		}
		while (context.Count != 0);

		
		context.MoveFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Both branches can open on token 38. Branch 0 accepts 38 or 107 and lets
	/// ParseOptionalSpecCore handle a leading 107 127 spec before the required 38 31; branch 1
	/// needs 38 31 first and places its 107 127 spec at the end. With 38 next, both are tried and
	/// each is kept if it completes.
	/// </summary>
	protected void ParseOptionalWindowSpecification(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.MoveFrom(context);
		var tmpContext = WayPointListCache.Get();
		try
		{


		do 
		{
			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 38, 107) )
			{
				AddWayNode(context, 0);
				// Must come before Expect(38), because its skip case is marked only when 38 is
				// next.
				ParseOptionalSpecCore(context); 
				Expect(context, 38); 
				Expect(context, 31); 
				ParseOptionalTypeModifier(context); 
				ParseWayPointSpec(context); 
				tmpContext.AddFrom(context);
			}
			

			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 38) )
			{
				AddWayNode(context, 1);
				Expect(context, 38); 
				Expect(context, 31); 
				ParseOptionalCollationSuffix(context); 
				ParseWayPointSpec(context); 
				Expect(context, 107); 
				Expect(context, 127); 
				ParseWayPointSpec(context); 
				tmpContext.AddFrom(context);
			}
			
		}
		while (false);

		context.MoveFrom(tmpContext);
		
		}
		finally {WayPointListCache.Put(tmpContext);}
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Optional 107 127 spec. The skip copy gets way node 0 only when token 38 is next, which
	/// ParseOptionalWindowSpecification requires right after this call.
	/// </summary>
	protected void ParseOptionalSpecCore(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		// The follow-set test is made on childContext, so it does not affect the taken branch
		// below.
		if ( CheckLAToken(childContext, 38) )
			AddWayNode(childContext, 0);


		
		if ( CheckLAToken(context, 107) )
		{
			AddWayNode(context, 1);
			Expect(context, 107); 
			Expect(context, 127); 
			ParseWayPointSpec(context); 
		}
		
		// If 38 was not next, the copies are still appended, just without the node-0 mark.
		context.AddFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Branch 0 consumes nothing and only records node 0 when the next token is in the large follow
	/// set. Branch 1, token 142, is tried only when ServerVersion is at least 10; 142 is not in
	/// that set, so with ServerVersion 9 and 142 next, neither branch passes.
	/// </summary>
	protected void ParseOptionalTypeModifier(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.MoveFrom(context);
		var tmpContext = WayPointListCache.Get();
		try
		{


		do 
		{
			context.CopyFrom(childContext);

			// A match here adds a mark without consuming anything, so the token stays for the
			// caller's next step.
			if ( CheckLAToken(context, 154, 171, 300, 9, 196, 309, 8, 279, 316, 323, 310, 214, 328, 298, 15, 95, 284, 158, 283, 60, 18, 115, 286, 274, 202, 92, 117, 12, 6, 192, 167, 80, 138, 46, 291, 110, 217, 257, 30, 41, 261, 5, 255, 187, 19, 312, 132, 301, 288, 224, 327, 11, 13, 191, 198, 10, 302, 314, 307, 2, 296, 213, 200, 176, 215, 226, 282, 256, 50, 222, 248, 311, 295, 144, 7, 303, 181, 318, 172, 119, 308, 315, 140, 17, 23, 223, 281, 212, 3, 189, 306, 320, 195, 218, 20, 82, 206, 299, 290, 326, 190, 313, 238, 305, 188, 68, 325, 321, 322, 151, 143, 264, 69, 14, 16, 150, 186, 184, 174, 185, 164, 289, 324, 319, 165, 194, 193, 297, 285, 103, 201, 4, 266, 175, 304, 294, 211, 317, 173, 70, 276, 293, 161, 287, 292, 225) )
			{
				AddWayNode(context, 0);
				tmpContext.AddFrom(context);
			}
			

			context.CopyFrom(childContext);

			if ( ServerVersion >= 10 && CheckLAToken(context, 142) )
			{
				AddWayNode(context, 1);
				Expect(context, 142); 
				tmpContext.AddFrom(context);
			}
			
		}
		while (false);

		context.MoveFrom(tmpContext);
		
		}
		finally {WayPointListCache.Put(tmpContext);}
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Same token set, branches and version gate as ParseOptionalTypeModifier.
	/// </summary>
	protected void ParseOptionalCollationSuffix(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.MoveFrom(context);
		var tmpContext = WayPointListCache.Get();
		try
		{


		do 
		{
			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 154, 171, 300, 9, 196, 309, 8, 279, 316, 323, 310, 214, 328, 298, 15, 95, 284, 158, 283, 60, 18, 115, 286, 274, 202, 92, 117, 12, 6, 192, 167, 80, 138, 46, 291, 110, 217, 257, 30, 41, 261, 5, 255, 187, 19, 312, 132, 301, 288, 224, 327, 11, 13, 191, 198, 10, 302, 314, 307, 2, 296, 213, 200, 176, 215, 226, 282, 256, 50, 222, 248, 311, 295, 144, 7, 303, 181, 318, 172, 119, 308, 315, 140, 17, 23, 223, 281, 212, 3, 189, 306, 320, 195, 218, 20, 82, 206, 299, 290, 326, 190, 313, 238, 305, 188, 68, 325, 321, 322, 151, 143, 264, 69, 14, 16, 150, 186, 184, 174, 185, 164, 289, 324, 319, 165, 194, 193, 297, 285, 103, 201, 4, 266, 175, 304, 294, 211, 317, 173, 70, 276, 293, 161, 287, 292, 225) )
			{
				AddWayNode(context, 0);
				tmpContext.AddFrom(context);
			}
			

			context.CopyFrom(childContext);

			if ( ServerVersion >= 10 && CheckLAToken(context, 142) )
			{
				AddWayNode(context, 1);
				Expect(context, 142); 
				tmpContext.AddFrom(context);
			}
			
		}
		while (false);

		context.MoveFrom(tmpContext);
		
		}
		finally {WayPointListCache.Put(tmpContext);}
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Zero or more repetitions of token 131 followed by an operand, collected in childContext
	/// until the working set is empty.
	/// </summary>
	protected void ParseRepeatedPairedItems(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		AddWayNode(childContext, 0);


		do 
		{
			

			if ( CheckLAToken(context, 131) )
			{
				AddWayNode(context, 1);
				Expect(context, 131); 
				ParseWayPointOperand(context); 
				ListAddWithWayNode(childContext, context, 0);
			}
			
		}
		while (context.Count != 0);

		
		context.MoveFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// The skip copy is marked only when the next token is 154, 157, 229, 144 or 155. The taken
	/// branch opens on a wider set and leaves the token to ParseWayPointCombined; for example, with
	/// 229 next, both cases are live.
	/// </summary>
	protected void ParseOptionalLeadingModifiers(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		if ( CheckLAToken(childContext, 154, 157, 229, 144, 155) )
			AddWayNode(childContext, 0);


		
		if ( CheckLAToken(context, 159, 117, 229, 157, 144, 154, 155, 161) )
		{
			AddWayNode(context, 1);
			ParseWayPointCombined(context); 
		}
		
		context.AddFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// The skip copy is marked when 154, 144, 229 or 155 is next, and the taken branch opens only
	/// on 157. The two sets do not overlap, so at most one case gets a mark for a given token.
	/// </summary>
	protected void ParseOptionalNullability(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		if ( CheckLAToken(childContext, 154, 144, 229, 155) )
			AddWayNode(childContext, 0);


		
		if ( CheckLAToken(context, 157) )
		{
			AddWayNode(context, 1);
			ParseWayPointEnd(context); 
		}
		
		context.AddFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Zero or more calls, each opening on token 154; the zero-repetition copy is marked with node
	/// 0 only when 144, 229 or 155 is next.
	/// </summary>
	protected void ParseRepeatedNamedItems(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		if ( CheckLAToken(childContext, 144, 229, 155) )
			AddWayNode(childContext, 0);


		do 
		{
			

			if ( CheckLAToken(context, 154) )
			{
				AddWayNode(context, 1);
				ParseWayPointCall(context); 
				ListAddWithWayNode(childContext, context, 0);
			}
			
		}
		while (context.Count != 0);

		
		context.MoveFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Choice of 159 160, 161 160 or nothing. Branch 2 always records node 2, so the unchanged
	/// input paths are always in the result.
	/// </summary>
	protected void ParseOptionalRangeOperator(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.MoveFrom(context);
		var tmpContext = WayPointListCache.Get();
		try
		{


		do 
		{
			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 159) )
			{
				AddWayNode(context, 0);
				Expect(context, 159); 
				Expect(context, 160); 
				tmpContext.AddFrom(context);
			}
			

			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 161) )
			{
				AddWayNode(context, 1);
				Expect(context, 161); 
				Expect(context, 160); 
				tmpContext.AddFrom(context);
			}
			

			context.CopyFrom(childContext);

			AddWayNode(context, 2);
			tmpContext.AddFrom(context);
			
		}
		while (false);

		context.MoveFrom(tmpContext);
		
		}
		finally {WayPointListCache.Put(tmpContext);}
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Branches 0 and 1 both open on token 117, so with 117 next both are tried; the second Expect,
	/// 155 or 162, is what tells them apart. Branch 2 is empty and always contributes.
	/// </summary>
	protected void ParseOptionalNotOperator(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.MoveFrom(context);
		var tmpContext = WayPointListCache.Get();
		try
		{


		do 
		{
			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 117) )
			{
				AddWayNode(context, 0);
				Expect(context, 117); 
				Expect(context, 155); 
				tmpContext.AddFrom(context);
			}
			

			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 117) )
			{
				AddWayNode(context, 1);
				Expect(context, 117); 
				Expect(context, 162); 
				Expect(context, 154); 
				tmpContext.AddFrom(context);
			}
			

			context.CopyFrom(childContext);

			AddWayNode(context, 2);
			tmpContext.AddFrom(context);
			
		}
		while (false);

		context.MoveFrom(tmpContext);
		
		}
		finally {WayPointListCache.Put(tmpContext);}
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// Choice of token 23 or 158 with no empty branch, so tmpContext only receives paths whose next
	/// token is one of the two.
	/// </summary>
	protected void ParseOptionalSetQuantifier(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.MoveFrom(context);
		var tmpContext = WayPointListCache.Get();
		try
		{


		do 
		{
			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 23) )
			{
				AddWayNode(context, 0);
				Expect(context, 23); 
				tmpContext.AddFrom(context);
			}
			

			context.CopyFrom(childContext);

			if ( CheckLAToken(context, 158) )
			{
				AddWayNode(context, 1);
				Expect(context, 158); 
				tmpContext.AddFrom(context);
			}
			
		}
		while (false);

		context.MoveFrom(tmpContext);
		
		}
		finally {WayPointListCache.Put(tmpContext);}
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// No lookahead test: the node-1 branch always parses a combined item on context, and the
	/// node-0 copy of the input is appended alongside it.
	/// </summary>
	protected void ParseRequiredTrailingItem(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		AddWayNode(childContext, 0);


		
		AddWayNode(context, 1);
		ParseWayPointCombined(context); 
		
		context.AddFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// The skip copy is marked only when 229 or 155 is next; the taken branch needs token 144
	/// followed by an atom.
	/// </summary>
	protected void ParseOptionalLimitClause(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		if ( CheckLAToken(childContext, 229, 155) )
			AddWayNode(childContext, 0);


		
		if ( CheckLAToken(context, 144) )
		{
			AddWayNode(context, 1);
			Expect(context, 144); 
			ParseWayPointAtom(context); 
		}
		
		context.AddFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// The skip copy is marked only when 145 is next. The taken branch opens on 117, 161, 159 or
	/// 145, so with 145 next, both cases are live.
	/// </summary>
	protected void ParseOptionalFrameBound(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		if ( CheckLAToken(childContext, 145) )
			AddWayNode(childContext, 0);


		
		if ( CheckLAToken(context, 117, 161, 159, 145) )
		{
			AddWayNode(context, 1);
			ParseWayPointCombined(context); 
		}
		
		context.AddFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}

	/// <summary>
	/// The skip copy is marked only when 155 is next; the taken branch opens on 229 and parses an
	/// alias declaration followed by a prefixed term on the same paths.
	/// </summary>
	protected void ParseOptionalSortSpec(WayPointList context)
	{
		
		if (context.Count == 0)
			return;
			
		var childContext = WayPointListCache.Get();
		try
		{
		childContext.CopyFrom(context);

		
		if ( CheckLAToken(childContext, 155) )
			AddWayNode(childContext, 0);


		
		if ( CheckLAToken(context, 229) )
		{
			AddWayNode(context, 1);
			ParseAliasDeclaration(context); 
			// Runs on the paths left by ParseAliasDeclaration, so it sees them only after the
			// alias part succeeded.
			ParsePrefixedTerm(context); 
		}
		
		context.AddFrom(childContext);
		
	}
		
		finally {WayPointListCache.Put(childContext);}
		
	}
		
};
}
