/*
 * Recognizes operator chains and small alternatives of a query grammar by carrying a set of parse
 * positions, a WayPointList, through each rule rather than a single cursor. Every method returns
 * at once on an empty set. Otherwise each follows one of three shapes: alternatives that run each
 * matching branch from the same saved start and pool the results, optional parts that merge a
 * skipped path with a taken one, and loops that collect the positions reached after zero or more
 * iterations. AddWayNode tags a path with the branch number chosen, so a path records which
 * choices it took. Scratch lists come from WayPointListCache and go back in finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryParser2 : BaseParser
{
	/// <summary>
	/// Two alternatives from the same start. Branch 0 runs ParseHavingItem when the lookahead is in
	/// the large token set; branch 1 runs ParseBracketList on tokens 110, 109 or 57. Both may fire
	/// for one start, and nwpl2 gathers the positions of each branch that ran.
	/// </summary>
	protected void ParsePrimaryAlternatives(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		WayPointList nwpl2;
		nwpl = WayPointListCache.Get();
		// The outer try returns nwpl to the cache on every exit, including an exception; because
		// nwpl2 is obtained inside it, a failure there still returns nwpl.
		try
		{
			// Keeps the incoming positions in nwpl so each branch below can start from them.
			nwpl.MoveFrom(wpl);
			nwpl2 = WayPointListCache.Get();
			try
			{
				// Resets wpl to the saved start before testing each branch; without it the second
				// branch would begin where the first one stopped.
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{190, 201, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 182, 180, 142, 203, 2, 268, 260, 114, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 145, 220, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 126, 172, 227, 171, 271, 90, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 228, 179, 12, 232, 231, 225, 230, 258}))
				{
					AddWayNode(wpl, 0);
					ParseHavingItem(wpl);
					nwpl2.AddFrom(wpl);
				}					
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{110, 109, 57}))
				{
					AddWayNode(wpl, 1);
					ParseBracketList(wpl);
					nwpl2.AddFrom(wpl);
				}					
				// wpl ends with only the pooled positions; if no branch's lookahead matched, nwpl2
				// gathered nothing.
				wpl.MoveFrom(nwpl2);
			}finally{
				WayPointListCache.Put(nwpl2);
			}
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Zero or more ParseGroupItem iterations, each entered on token 211 or 11 and tagged as branch
	/// 1.
	/// </summary>
	protected void ParseRepeatedPrimaryChain(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList res = WayPointListCache.Get();
		try
		{
			// res starts as the incoming positions tagged 0, which is the path that takes no
			// iteration at all.
			res.CopyFrom(wpl);
			AddWayNode(res, 0);
			do
			{
				if (CheckLAToken(wpl, new int[]{211, 11}))
				{
					AddWayNode(wpl, 1);
					ParseGroupItem(wpl);
					// After each iteration the reached positions join res tagged 0, so res holds
					// paths ending after zero, one, two or more items; for two items res gains the
					// starts, the positions after the first item and those after the second.
					ListAddWithWayNode(res, wpl, 0);
				}
			} while (wpl.Count != 0);
			// The result replaces wpl, so callers see every stopping point, not only the last.
			wpl.MoveFrom(res);
		}finally{
			WayPointListCache.Put(res);
		}
	}
	/// <summary>
	/// Optional token 94. The copy in nwpl is the skip path, tagged 0 when the lookahead is token
	/// 32; wpl takes 94 as branch 1, and both sets are merged at the end.
	/// </summary>
	protected void ParseOptionalTypeCast(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		nwpl = WayPointListCache.Get();
		try
		{
			// The copy is made before wpl advances so the skip path keeps the unadvanced
			// positions.
			nwpl.CopyFrom(wpl);
			if(CheckLAToken(nwpl, new int[]{32}))
			{
				AddWayNode(nwpl, 0);
			}				
			if(CheckLAToken(wpl, new int[]{94}))
			{
				AddWayNode(wpl, 1);
				Expect(wpl, 94);
			}				
			wpl.AddFrom(nwpl);
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Zero or more items, each being an optional 94 prefix, token 32, a ParseSelectItem5 operand,
	/// token 65 and a second operand. The loop test accepts 94 or 32 because the prefix may be
	/// absent.
	/// </summary>
	protected void ParseRepeatedPredicate(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList res = WayPointListCache.Get();
		try
		{
			res.CopyFrom(wpl);
			AddWayNode(res, 0);
			do
			{
				if (CheckLAToken(wpl, new int[]{94, 32}))
				{
					AddWayNode(wpl, 1);
					// The skip path of this prefix is tagged only when token 32 comes next, the
					// same token Expect demands right after it.
					ParseOptionalColonPrefix(wpl);
					Expect(wpl, 32);
					ParseSelectItem5(wpl);
					Expect(wpl, 65);
					ParseSelectItem5(wpl);
					ListAddWithWayNode(res, wpl, 0);
				}
			} while (wpl.Count != 0);
			wpl.MoveFrom(res);
		}finally{
			WayPointListCache.Put(res);
		}
	}
	/// <summary>
	/// Same shape as ParseOptionalTypeCast: skip path tagged on token 32, taken branch on 94.
	/// </summary>
	protected void ParseOptionalColonPrefix(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		nwpl = WayPointListCache.Get();
		try
		{
			nwpl.CopyFrom(wpl);
			if(CheckLAToken(nwpl, new int[]{32}))
			{
				AddWayNode(nwpl, 0);
			}				
			if(CheckLAToken(wpl, new int[]{94}))
			{
				AddWayNode(wpl, 1);
				Expect(wpl, 94);
			}				
			wpl.AddFrom(nwpl);
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Optional token 94 whose skip path is tagged when the lookahead is 95, 31 or 96, the same
	/// first tokens that branches 0 to 2 of ParseKeywordAlternatives begin with.
	/// </summary>
	protected void ParseOptionalModifierPrefix(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		nwpl = WayPointListCache.Get();
		try
		{
			nwpl.CopyFrom(wpl);
			if(CheckLAToken(nwpl, new int[]{95, 31, 96}))
			{
				AddWayNode(nwpl, 0);
			}				
			if(CheckLAToken(wpl, new int[]{94}))
			{
				AddWayNode(wpl, 1);
				Expect(wpl, 94);
			}				
			wpl.AddFrom(nwpl);
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Three branches: token 31, token 95, or token 96 followed by 97. Each tests the lookahead
	/// from the saved start, so the two-token branch is chosen on its first token alone and 97 is
	/// left to Expect.
	/// </summary>
	protected void ParseKeywordAlternatives(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		WayPointList nwpl2;
		nwpl = WayPointListCache.Get();
		try
		{
			nwpl.MoveFrom(wpl);
			nwpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{31}))
				{
					AddWayNode(wpl, 0);
					Expect(wpl, 31);
					nwpl2.AddFrom(wpl);
				}					
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{95}))
				{
					AddWayNode(wpl, 1);
					Expect(wpl, 95);
					nwpl2.AddFrom(wpl);
				}					
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{96}))
				{
					AddWayNode(wpl, 2);
					Expect(wpl, 96);
					Expect(wpl, 97);
					nwpl2.AddFrom(wpl);
				}					
				wpl.MoveFrom(nwpl2);
			}finally{
				WayPointListCache.Put(nwpl2);
			}
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Optional token 98 followed by a ParseSelectItem5 operand. Unlike the other optional rules,
	/// the skip path is tagged 0 without any lookahead test and is always merged back.
	/// </summary>
	protected void ParseOptionalBracketSuffix(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		nwpl = WayPointListCache.Get();
		try
		{
			nwpl.CopyFrom(wpl);
			AddWayNode(nwpl, 0);
			if (CheckLAToken(wpl, new int[]{98}))
			{
				AddWayNode(wpl, 1);
				Expect(wpl, 98);
				ParseSelectItem5(wpl);
			}				
			wpl.AddFrom(nwpl);
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Branch 0 is token 11 by itself; branch 1 is 211, 42, ParseArgumentList, 11, 43. For a start
	/// whose lookahead is 211 only branch 1 runs, and with 11 only branch 0 runs.
	/// </summary>
	protected void ParseFunctionCallOrGroup(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		WayPointList nwpl2;
		nwpl = WayPointListCache.Get();
		try
		{
			nwpl.MoveFrom(wpl);
			nwpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{11}))
				{
					AddWayNode(wpl, 0);
					Expect(wpl, 11);
					nwpl2.AddFrom(wpl);
				}					
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{211}))
				{
					AddWayNode(wpl, 1);
					Expect(wpl, 211);
					Expect(wpl, 42);
					ParseArgumentList(wpl);
					Expect(wpl, 11);
					Expect(wpl, 43);
					nwpl2.AddFrom(wpl);
				}					
				wpl.MoveFrom(nwpl2);
			}finally{
				WayPointListCache.Put(nwpl2);
			}
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Optional ParseIdentifierOperand followed by token 118. The skip path is tagged when the
	/// lookahead is 11, the token ParseFunctionCallOrGroup expects right after this list.
	/// </summary>
	protected void ParseArgumentList(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		nwpl = WayPointListCache.Get();
		try
		{
			nwpl.CopyFrom(wpl);
			if(CheckLAToken(nwpl, new int[]{11}))
			{
				AddWayNode(nwpl, 0);
			}				
			if(CheckLAToken(wpl, new int[]{252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233}))
			{
				AddWayNode(wpl, 1);
				ParseIdentifierOperand(wpl);
				Expect(wpl, 118);
			}				
			wpl.AddFrom(nwpl);
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Two branches: token 23 alone, enabled only while fStrictLogicalExpressions is false, or a
	/// ParseOrderItem entered from the large set when the lookahead is not 23.
	/// </summary>
	protected void ParseLogicalAndTail(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		WayPointList nwpl2;
		nwpl = WayPointListCache.Get();
		try
		{
			nwpl.MoveFrom(wpl);
			nwpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(nwpl);
				// With fStrictLogicalExpressions set, this branch is off, so a lookahead of 23 is
				// accepted by neither branch here.
				if(!fStrictLogicalExpressions && CheckLAToken(wpl, new int[]{23}))
				{
					AddWayNode(wpl, 0);
					Expect(wpl, 23);
					nwpl2.AddFrom(wpl);
				}					
				wpl.CopyFrom(nwpl);
				// Besides the large set, CheckLANotToken demands that the lookahead is not 23, so
				// the two branches split on that one token.
				if(CheckLANotToken(wpl, new int[] {23}) && CheckLAToken(wpl, new int[]{190, 201, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 182, 180, 142, 203, 2, 268, 260, 114, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 148, 195, 64, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 5, 218, 143, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 145, 220, 164, 29, 161, 101, 240, 269, 6, 202, 173, 184, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 126, 172, 227, 171, 271, 90, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 244, 233, 272, 30, 191, 139, 18, 228, 179, 12, 232, 231, 225, 230, 258}))
				{
					AddWayNode(wpl, 1);
					ParseOrderItem(wpl);
					nwpl2.AddFrom(wpl);
				}					
				wpl.MoveFrom(nwpl2);
			}finally{
				WayPointListCache.Put(nwpl2);
			}
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Loop over token 23 alone; each occurrence adds another stopping point to res, so three 23
	/// tokens in a row give four stopping points: after none, one, two and three.
	/// </summary>
	protected void ParseRepeatedAndTerms(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList res = WayPointListCache.Get();
		try
		{
			res.CopyFrom(wpl);
			AddWayNode(res, 0);
			do
			{
				if (CheckLAToken(wpl, new int[]{23}))
				{
					AddWayNode(wpl, 1);
					Expect(wpl, 23);
					ListAddWithWayNode(res, wpl, 0);
				}
			} while (wpl.Count != 0);
			wpl.MoveFrom(res);
		}finally{
			WayPointListCache.Put(res);
		}
	}
	/// <summary>
	/// Same shape as ParseLogicalAndTail, with token 24 in place of 23 and ParseLimitItem as the
	/// second branch.
	/// </summary>
	protected void ParseLogicalOrTail2(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		WayPointList nwpl2;
		nwpl = WayPointListCache.Get();
		try
		{
			nwpl.MoveFrom(wpl);
			nwpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(nwpl);
				if(!fStrictLogicalExpressions && CheckLAToken(wpl, new int[]{24}))
				{
					AddWayNode(wpl, 0);
					Expect(wpl, 24);
					nwpl2.AddFrom(wpl);
				}					
				wpl.CopyFrom(nwpl);
				if(CheckLANotToken(wpl, new int[] {24}) && CheckLAToken(wpl, new int[]{190, 201, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 182, 180, 142, 203, 2, 268, 260, 114, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 148, 195, 64, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 5, 218, 143, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 83, 120, 257, 3, 192, 125, 160, 4, 246, 145, 220, 164, 29, 161, 101, 240, 269, 6, 202, 173, 184, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 126, 172, 227, 171, 271, 90, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 244, 233, 272, 30, 191, 139, 18, 228, 179, 12, 232, 231, 225, 230, 258}))
				{
					AddWayNode(wpl, 1);
					ParseLimitItem(wpl);
					nwpl2.AddFrom(wpl);
				}					
				wpl.MoveFrom(nwpl2);
			}finally{
				WayPointListCache.Put(nwpl2);
			}
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Same as ParseRepeatedAndTerms for token 24.
	/// </summary>
	protected void ParseRepeatedOrTerms(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList res = WayPointListCache.Get();
		try
		{
			res.CopyFrom(wpl);
			AddWayNode(res, 0);
			do
			{
				if (CheckLAToken(wpl, new int[]{24}))
				{
					AddWayNode(wpl, 1);
					Expect(wpl, 24);
					ListAddWithWayNode(res, wpl, 0);
				}
			} while (wpl.Count != 0);
			wpl.MoveFrom(res);
		}finally{
			WayPointListCache.Put(res);
		}
	}
	/// <summary>
	/// Branch 0, open only when fStrictLogicalExpressions is false, reads token 25, an optional
	/// prefix and one of tokens 100 to 103. Branch 1 reads ParseOffsetItem when the lookahead is
	/// not 25.
	/// </summary>
	protected void ParseComparisonTail(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		WayPointList nwpl2;
		nwpl = WayPointListCache.Get();
		try
		{
			nwpl.MoveFrom(wpl);
			nwpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(nwpl);
				if(!fStrictLogicalExpressions && CheckLAToken(wpl, new int[]{25}))
				{
					AddWayNode(wpl, 0);
					Expect(wpl, 25);
					// The prefix's skip set is 100 to 103, exactly the tokens
					// ParseRelationalOperator3 can start with, so a path with no prefix is tagged
					// when an operator follows directly.
					ParseOptionalRelationalPrefix(wpl);
					ParseRelationalOperator3(wpl);
					nwpl2.AddFrom(wpl);
				}					
				wpl.CopyFrom(nwpl);
				if(CheckLANotToken(wpl, new int[] {25}) && CheckLAToken(wpl, new int[]{190, 201, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 224, 274, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 189, 229, 17, 270, 182, 180, 142, 203, 2, 268, 260, 114, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 148, 195, 64, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 5, 218, 143, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 83, 120, 257, 3, 192, 125, 160, 4, 246, 145, 220, 164, 29, 161, 101, 240, 269, 6, 202, 173, 184, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 126, 172, 227, 171, 271, 90, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 244, 233, 272, 30, 191, 139, 18, 228, 179, 12, 232, 231, 225, 230, 258}))
				{
					AddWayNode(wpl, 1);
					ParseOffsetItem(wpl);
					nwpl2.AddFrom(wpl);
				}					
				wpl.MoveFrom(nwpl2);
			}finally{
				WayPointListCache.Put(nwpl2);
			}
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Optional token 94 whose skip tag depends on token 100, 101, 102 or 103 coming next.
	/// </summary>
	protected void ParseOptionalRelationalPrefix(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		nwpl = WayPointListCache.Get();
		try
		{
			nwpl.CopyFrom(wpl);
			if(CheckLAToken(nwpl, new int[]{103, 102, 100, 101}))
			{
				AddWayNode(nwpl, 0);
			}				
			if(CheckLAToken(wpl, new int[]{94}))
			{
				AddWayNode(wpl, 1);
				Expect(wpl, 94);
			}				
			wpl.AddFrom(nwpl);
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Four single-token branches for 100, 101, 102 and 103, tagged 0 to 3 in that order; a
	/// lookahead of 102 runs only branch 2.
	/// </summary>
	protected void ParseRelationalOperator3(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		WayPointList nwpl2;
		nwpl = WayPointListCache.Get();
		try
		{
			nwpl.MoveFrom(wpl);
			nwpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{100}))
				{
					AddWayNode(wpl, 0);
					Expect(wpl, 100);
					nwpl2.AddFrom(wpl);
				}					
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{101}))
				{
					AddWayNode(wpl, 1);
					Expect(wpl, 101);
					nwpl2.AddFrom(wpl);
				}					
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{102}))
				{
					AddWayNode(wpl, 2);
					Expect(wpl, 102);
					nwpl2.AddFrom(wpl);
				}					
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{103}))
				{
					AddWayNode(wpl, 3);
					Expect(wpl, 103);
					nwpl2.AddFrom(wpl);
				}					
				wpl.MoveFrom(nwpl2);
			}finally{
				WayPointListCache.Put(nwpl2);
			}
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Zero or more rounds of token 25, an optional prefix and an operator; the rounds match branch
	/// 0 of ParseComparisonTail but have no strict-mode check.
	/// </summary>
	protected void ParseRepeatedComparisons(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList res = WayPointListCache.Get();
		try
		{
			res.CopyFrom(wpl);
			AddWayNode(res, 0);
			do
			{
				if (CheckLAToken(wpl, new int[]{25}))
				{
					AddWayNode(wpl, 1);
					Expect(wpl, 25);
					ParseOptionalRelationalPrefixAlt(wpl);
					ParseRelationalOperatorChoice2(wpl);
					ListAddWithWayNode(res, wpl, 0);
				}
			} while (wpl.Count != 0);
			wpl.MoveFrom(res);
		}finally{
			WayPointListCache.Put(res);
		}
	}
	/// <summary>
	/// Matches ParseOptionalRelationalPrefix line for line.
	/// </summary>
	protected void ParseOptionalRelationalPrefixAlt(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		nwpl = WayPointListCache.Get();
		try
		{
			nwpl.CopyFrom(wpl);
			if(CheckLAToken(nwpl, new int[]{103, 102, 100, 101}))
			{
				AddWayNode(nwpl, 0);
			}				
			if(CheckLAToken(wpl, new int[]{94}))
			{
				AddWayNode(wpl, 1);
				Expect(wpl, 94);
			}				
			wpl.AddFrom(nwpl);
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Matches ParseRelationalOperator3: branch n is taken for token 100 + n, so 103 gives branch
	/// 3.
	/// </summary>
	protected void ParseRelationalOperatorChoice2(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		WayPointList nwpl2;
		nwpl = WayPointListCache.Get();
		try
		{
			nwpl.MoveFrom(wpl);
			nwpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{100}))
				{
					AddWayNode(wpl, 0);
					Expect(wpl, 100);
					nwpl2.AddFrom(wpl);
				}					
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{101}))
				{
					AddWayNode(wpl, 1);
					Expect(wpl, 101);
					nwpl2.AddFrom(wpl);
				}					
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{102}))
				{
					AddWayNode(wpl, 2);
					Expect(wpl, 102);
					nwpl2.AddFrom(wpl);
				}					
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{103}))
				{
					AddWayNode(wpl, 3);
					Expect(wpl, 103);
					nwpl2.AddFrom(wpl);
				}					
				wpl.MoveFrom(nwpl2);
			}finally{
				WayPointListCache.Put(nwpl2);
			}
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Zero or more rounds of operator 104 or 105 and a ParseMultiplicativeTail operand; the loop's
	/// test set is the union of ParseAdditiveOperator's two branches.
	/// </summary>
	protected void ParseRepeatedAdditiveTerms(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList res = WayPointListCache.Get();
		try
		{
			res.CopyFrom(wpl);
			AddWayNode(res, 0);
			do
			{
				if (CheckLAToken(wpl, new int[]{104, 105}))
				{
					AddWayNode(wpl, 1);
					// With lookahead 105, the loop is entered as branch 1 and
					// ParseAdditiveOperator then runs only its own branch 1.
					ParseAdditiveOperator(wpl);
					ParseMultiplicativeTail(wpl);
					ListAddWithWayNode(res, wpl, 0);
				}
			} while (wpl.Count != 0);
			wpl.MoveFrom(res);
		}finally{
			WayPointListCache.Put(res);
		}
	}
	/// <summary>
	/// Two single-token branches, 104 as branch 0 and 105 as branch 1.
	/// </summary>
	protected void ParseAdditiveOperator(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		WayPointList nwpl2;
		nwpl = WayPointListCache.Get();
		try
		{
			nwpl.MoveFrom(wpl);
			nwpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{104}))
				{
					AddWayNode(wpl, 0);
					Expect(wpl, 104);
					nwpl2.AddFrom(wpl);
				}					
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{105}))
				{
					AddWayNode(wpl, 1);
					Expect(wpl, 105);
					nwpl2.AddFrom(wpl);
				}					
				wpl.MoveFrom(nwpl2);
			}finally{
				WayPointListCache.Put(nwpl2);
			}
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
	/// <summary>
	/// Same shape as ParsePrimaryAlternatives, with ParseFetchItem in branch 0 under a slightly
	/// different large token set; tokens 110, 109 and 57 still lead to ParseBracketList.
	/// </summary>
	protected void ParseMultiplicativeTail(WayPointList wpl)
	{
		if (wpl.Count == 0)	return;
		WayPointList nwpl;
		WayPointList nwpl2;
		nwpl = WayPointListCache.Get();
		try
		{
			nwpl.MoveFrom(wpl);
			nwpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{190, 201, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 224, 274, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 189, 229, 17, 270, 182, 180, 142, 203, 2, 268, 260, 114, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 148, 195, 64, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 5, 218, 143, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 83, 120, 257, 3, 192, 125, 160, 4, 246, 145, 220, 164, 29, 161, 101, 240, 269, 6, 202, 173, 184, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 126, 172, 227, 171, 271, 90, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 244, 233, 272, 30, 191, 139, 18, 228, 179, 12, 232, 231, 225, 230, 258}))
				{
					AddWayNode(wpl, 0);
					ParseFetchItem(wpl);
					nwpl2.AddFrom(wpl);
				}					
				wpl.CopyFrom(nwpl);
				if(CheckLAToken(wpl, new int[]{110, 109, 57}))
				{
					AddWayNode(wpl, 1);
					ParseBracketList(wpl);
					nwpl2.AddFrom(wpl);
				}					
				wpl.MoveFrom(nwpl2);
			}finally{
				WayPointListCache.Put(nwpl2);
			}
		}finally{
			WayPointListCache.Put(nwpl);
		}
	}
}
}
