/*
 * Recognizes a family of optional, repeated and alternative query-grammar fragments by carrying a
 * WayPointList of parse positions through each rule rather than a single position. Each method
 * returns at once on an empty list, borrows scratch lists from WayPointListCache and puts them
 * back in finally blocks. Optional rules copy the incoming points, record a skip branch with
 * AddWayNode(…, 0) on the copy, parse the present branch on the original list, then merge both.
 * Choice rules start every alternative from the same saved input, gather each matching result into
 * a second scratch list and hand the union back, so several readings can survive at once. Nested
 * rules such as ParseSortKey, ParseFromItem or ParseHavingClause receive the same list and extend
 * it in place.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

	internal partial class QueryGrammarParser3 : BaseParser
	{
		/// <summary>
		/// Optional token 273: the copy keeps the path that skips it, recorded as branch 0 only
		/// when lookahead is 268, while the original list takes branch 1 and consumes 273; both
		/// sets of points are then returned together.
		/// </summary>
		protected void ParseWayPrefixOrSuffix(WayPointList WayPoints)
		{
			// An empty list means no live parse path reaches this rule, so there is nothing to
			// extend.
			if (WayPoints.Count == 0)
				return;
			// Borrowed scratch list; the finally block returns it to the cache even if Expect or a
			// nested parse throws.
			WayPointList WayPoints1 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints1.CopyFrom(WayPoints);
	 			if (CheckLAToken(WayPoints1, new int[] {268}))
	 				AddWayNode(WayPoints1, 0);
	 
	 			// Tested on the original list so that the present branch advances WayPoints
	 			// itself, while the copy keeps the positions from before the token.
	 			if (CheckLAToken(WayPoints, new int[] {273}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 				Expect(WayPoints, 273);
	 			}
	 			// Merging after the present branch keeps both the consumed and the skipped
	 			// continuations alive for the caller.
	 			WayPoints.AddFrom(WayPoints1);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}		}
	
		/// <summary>
		/// Optional body: when lookahead is 86 the skip branch is recorded on the copy; when it is
		/// one of the seven starter tokens the original list takes branch 1, parses a having clause
		/// and then any number of further ones through ParseWayRepetition.
		/// </summary>
		protected void ParseWayBody(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints1.CopyFrom(WayPoints);
	 			if (CheckLAToken(WayPoints1, new int[] {86}))
	 				AddWayNode(WayPoints1, 0);
	 
	 			// The same seven-token set opens each pass in ParseWayRepetition, so the first
	 			// element and its repeats start alike.
	 			if (CheckLAToken(WayPoints, new int[] {131, 270, 269, 272, 271, 267, 268}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 			ParseHavingClause(WayPoints);
	 
	 
	 			ParseWayRepetition(WayPoints);
	 
	 			}
	 
	 			WayPoints.AddFrom(WayPoints1);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}			}
	
		/// <summary>
		/// Zero-or-more loop. WayPoints1 starts as the zero-pass exit, recorded as branch 0 when
		/// lookahead is 86, and after each pass collects the points reached by one more having
		/// clause. The loop runs while WayPoints still has points, so it ends only once the calls
		/// inside leave that list empty.
		/// </summary>
		protected void ParseWayRepetition(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints1.CopyFrom(WayPoints);
	 			if (CheckLAToken(WayPoints1, new int[] {86}))
	 				AddWayNode(WayPoints1, 0);
	 
	 			
	 				do
	 				{
	 			if (CheckLAToken(WayPoints, new int[] {131, 270, 269, 272, 271, 267, 268}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 			ParseHavingClause(WayPoints);
	 
	 
	 			// Appends the points reached after this pass to the exit set, passing 0 as the
	 			// branch number.
	 			ListAddWithWayNode(WayPoints1, WayPoints, 0);
	 
	 			}
	 
	 		} while (WayPoints.Count != 0);
	 
	 
	 			// WayPoints is empty here, so the points handed back come entirely from what
	 			// WayPoints1 accumulated.
	 			WayPoints.MoveFrom(WayPoints1);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}			}
	
		/// <summary>
		/// Four-way choice, each alternative starting from the saved input in WayPoints1: branch 0
		/// is token 260 with a sort key between tokens 132 and 133 plus qualifier and modifier;
		/// branch 1 is a bare sort key with tail qualifier and tail modifier, chosen by a long
		/// lookahead set; branch 2 is token 111 with a sort key and bracketed arguments between 132
		/// and 133; branch 3 is a way-point chain between 132 and 133.
		/// </summary>
		protected void ParseWayTerm(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 						// The input is emptied into WayPoints1 so every alternative below can
	 						// restart from an identical copy of it.
	 						WayPoints1.MoveFrom(WayPoints);
	 			try
	 				{
	 				// WayPoints2 gathers the points produced by every alternative that matched; an
	 				// input that matches none leaves it empty.
	 				WayPointList WayPoints2 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {260}))
	 			{
	 				AddWayNode(WayPoints, 0);
	 				Expect(WayPoints, 260);
	 				Expect(WayPoints, 132);
	 			ParseSortKey(WayPoints);
	 
	 
	 				Expect(WayPoints, 133);
	 			ParseWayQualifier(WayPoints);
	 
	 
	 			ParseWayModifier(WayPoints);
	 
	 
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			// Reset before each alternative; otherwise the next test would see points already
	 			// advanced by the previous branch.
	 			WayPoints.CopyFrom(WayPoints1);
	 			// This lookahead set is the same one ParseWayTerminator uses to allow skipping its
	 			// token 27.
	 			if (CheckLAToken(WayPoints, new int[] {310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 			ParseSortKey(WayPoints);
	 
	 
	 			ParseWayTailQualifier(WayPoints);
	 
	 
	 			ParseWayTailModifier(WayPoints);
	 
	 
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {111}))
	 			{
	 				AddWayNode(WayPoints, 2);
	 				Expect(WayPoints, 111);
	 				Expect(WayPoints, 132);
	 			ParseSortKey(WayPoints);
	 
	 
	 			ParseWayBracketedArgs(WayPoints);
	 
	 
	 				Expect(WayPoints, 133);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {132}))
	 			{
	 				AddWayNode(WayPoints, 3);
	 				Expect(WayPoints, 132);
	 			ParseWayPointChain(WayPoints);
	 
	 
	 			ParseWayOptionalSuffix(WayPoints);
	 
	 
	 				Expect(WayPoints, 133);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			// Returns the union of every matching alternative's points through the caller's
	 			// list.
	 			WayPoints.MoveFrom(WayPoints2);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints2);
					}			}
				 				finally
				 				{
					// The outer scratch list is returned last, after the inner finally has
					// released WayPoints2.
					WayPointListCache.Put(WayPoints1);
					}				}
	
		/// <summary>
		/// Optional qualifier: unlike the lookahead-guarded skips elsewhere, the skip branch here
		/// is recorded unconditionally, and branch 1 parses a from-item when lookahead is 229 or
		/// 263.
		/// </summary>
		protected void ParseWayQualifier(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints1.CopyFrom(WayPoints);
	 			AddWayNode(WayPoints1, 0);
	 			if (CheckLAToken(WayPoints, new int[] {229, 263}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 			ParseFromItem(WayPoints);
	 
	 
	 			}
	 
	 			WayPoints.AddFrom(WayPoints1);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}			}
	
		/// <summary>
		/// Same shape as ParseWayQualifier: an unconditional skip branch, and on token 264 branch 1
		/// parses a table alias.
		/// </summary>
		protected void ParseWayModifier(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints1.CopyFrom(WayPoints);
	 			AddWayNode(WayPoints1, 0);
	 			if (CheckLAToken(WayPoints, new int[] {264}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 			ParseTableAlias(WayPoints);
	 
	 
	 			}
	 
	 			WayPoints.AddFrom(WayPoints1);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}			}
	
		/// <summary>
		/// Mirrors ParseWayQualifier token for token; ParseWayTerm calls it after the bare sort-key
		/// alternative instead.
		/// </summary>
		protected void ParseWayTailQualifier(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints1.CopyFrom(WayPoints);
	 			AddWayNode(WayPoints1, 0);
	 			if (CheckLAToken(WayPoints, new int[] {229, 263}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 			ParseFromItem(WayPoints);
	 
	 
	 			}
	 
	 			WayPoints.AddFrom(WayPoints1);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}			}
	
		/// <summary>
		/// Mirrors ParseWayModifier; used in ParseWayTerm's branch 1 after the tail qualifier.
		/// </summary>
		protected void ParseWayTailModifier(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints1.CopyFrom(WayPoints);
	 			AddWayNode(WayPoints1, 0);
	 			if (CheckLAToken(WayPoints, new int[] {264}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 			ParseTableAlias(WayPoints);
	 
	 
	 			}
	 
	 			WayPoints.AddFrom(WayPoints1);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}			}
	
		/// <summary>
		/// Optional group between tokens 132 and 133 holding a function prefix; the skip branch is
		/// kept only when the next token is 133, the token ParseWayTerm's branch 2 then expects to
		/// close its own group.
		/// </summary>
		protected void ParseWayBracketedArgs(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints1.CopyFrom(WayPoints);
	 			if (CheckLAToken(WayPoints1, new int[] {133}))
	 				AddWayNode(WayPoints1, 0);
	 
	 			if (CheckLAToken(WayPoints, new int[] {132}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 				Expect(WayPoints, 132);
	 			ParseFunctionPrefix(WayPoints);
	 
	 
	 				Expect(WayPoints, 133);
	 			}
	 
	 			WayPoints.AddFrom(WayPoints1);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}			}
	
		/// <summary>
		/// Optional part after a way-point chain: skipped when the next token is 133, which closes
		/// ParseWayTerm's branch 3, or entered on token 127 through ParseWayPointOpen.
		/// </summary>
		protected void ParseWayOptionalSuffix(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints1.CopyFrom(WayPoints);
	 			if (CheckLAToken(WayPoints1, new int[] {133}))
	 				AddWayNode(WayPoints1, 0);
	 
	 			if (CheckLAToken(WayPoints, new int[] {127}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 			ParseWayPointOpen(WayPoints);
	 
	 
	 			}
	 
	 			WayPoints.AddFrom(WayPoints1);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}			}
	
		/// <summary>
		/// Optional token 27; the skip branch is kept only when lookahead falls in the same large
		/// set that selects ParseWayTerm's branch 1.
		/// </summary>
		protected void ParseWayTerminator(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints1.CopyFrom(WayPoints);
	 			if (CheckLAToken(WayPoints1, new int[] {310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294}))
	 				AddWayNode(WayPoints1, 0);
	 
	 			if (CheckLAToken(WayPoints, new int[] {27}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 				Expect(WayPoints, 27);
	 			}
	 
	 			WayPoints.AddFrom(WayPoints1);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}			}
	
		/// <summary>
		/// Choice between token 229 as branch 0 and token 263 as branch 1, the same pair that
		/// guards ParseFromItem in the qualifier rules; each match is consumed by Expect before
		/// joining the result.
		/// </summary>
		protected void ParseWayQualifierChoice(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 						WayPoints1.MoveFrom(WayPoints);
	 			try
	 				{
	 				WayPointList WayPoints2 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {229}))
	 			{
	 				AddWayNode(WayPoints, 0);
	 				Expect(WayPoints, 229);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {263}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 				Expect(WayPoints, 263);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.MoveFrom(WayPoints2);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints2);
					}			}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}				}
	
		/// <summary>
		/// Optional token 265, whose skip branch is kept only when lookahead is 132.
		/// </summary>
		protected void ParseWayOptionalMarker(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints1.CopyFrom(WayPoints);
	 			if (CheckLAToken(WayPoints1, new int[] {132}))
	 				AddWayNode(WayPoints1, 0);
	 
	 			if (CheckLAToken(WayPoints, new int[] {265}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 				Expect(WayPoints, 265);
	 			}
	 
	 			WayPoints.AddFrom(WayPoints1);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}			}
	
		/// <summary>
		/// Choice between token 3 as branch 0 and token 2 as branch 1; ParseWayLiteralAlternative
		/// tests the same two branches.
		/// </summary>
		protected void ParseWayLiteralChoice(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 						WayPoints1.MoveFrom(WayPoints);
	 			try
	 				{
	 				WayPointList WayPoints2 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {3}))
	 			{
	 				AddWayNode(WayPoints, 0);
	 				Expect(WayPoints, 3);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {2}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 				Expect(WayPoints, 2);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.MoveFrom(WayPoints2);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints2);
					}			}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}				}
	
		/// <summary>
		/// Branch 0, token 266 followed by a literal alternative between tokens 132 and 133, is
		/// tried only when ServerVersion is at least 10; branch 1 is an empty alternative. With
		/// ServerVersion 9 the input points come back with only branch 1 recorded, while with 10
		/// and a leading 266 both readings are returned.
		/// </summary>
		protected void ParseWayConditionalBlock(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 						WayPoints1.MoveFrom(WayPoints);
	 			try
	 				{
	 				WayPointList WayPoints2 = WayPointListCache.Get();

	 				try
	 				{
	 			if (ServerVersion >= 10)
	 			{
	 				WayPoints.CopyFrom(WayPoints1);
	 				if (CheckLAToken(WayPoints, new int[] {266}))
	 				{
	 					AddWayNode(WayPoints, 0);
	 					Expect(WayPoints, 266);
	 					Expect(WayPoints, 132);
	 			ParseWayLiteralAlternative(WayPoints);
	 
	 
	 					Expect(WayPoints, 133);
	 					WayPoints2.AddFrom(WayPoints);
	 				}
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			// No lookahead check: the empty alternative is recorded for every input point
	 			// whatever the next token is.
	 			AddWayNode(WayPoints, 1);
	 			WayPoints2.AddFrom(WayPoints);
	 			WayPoints.MoveFrom(WayPoints2);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints2);
					}			}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}				}
	
		/// <summary>
		/// Same two branches as ParseWayLiteralChoice; reached from ParseWayConditionalBlock
		/// between tokens 132 and 133.
		/// </summary>
		protected void ParseWayLiteralAlternative(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 						WayPoints1.MoveFrom(WayPoints);
	 			try
	 				{
	 				WayPointList WayPoints2 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {3}))
	 			{
	 				AddWayNode(WayPoints, 0);
	 				Expect(WayPoints, 3);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {2}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 				Expect(WayPoints, 2);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.MoveFrom(WayPoints2);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints2);
					}			}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}				}
	
		/// <summary>
		/// Fourteen single-token alternatives, numbered 0 to 13 in the order tested: 23, 46, 103,
		/// 117, 218, then 184 through 192. The branch number follows position in this list, not the
		/// token value; for example token 186 is recorded as branch 7.
		/// </summary>
		protected void ParseWayKeywordChoice(WayPointList WayPoints)
		{
			if (WayPoints.Count == 0)
				return;
			WayPointList WayPoints1 = WayPointListCache.Get();

	 						WayPoints1.MoveFrom(WayPoints);
	 			try
	 				{
	 				WayPointList WayPoints2 = WayPointListCache.Get();

	 				try
	 				{
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {23}))
	 			{
	 				AddWayNode(WayPoints, 0);
	 				Expect(WayPoints, 23);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {46}))
	 			{
	 				AddWayNode(WayPoints, 1);
	 				Expect(WayPoints, 46);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {103}))
	 			{
	 				AddWayNode(WayPoints, 2);
	 				Expect(WayPoints, 103);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {117}))
	 			{
	 				AddWayNode(WayPoints, 3);
	 				Expect(WayPoints, 117);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {218}))
	 			{
	 				AddWayNode(WayPoints, 4);
	 				Expect(WayPoints, 218);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {184}))
	 			{
	 				AddWayNode(WayPoints, 5);
	 				Expect(WayPoints, 184);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {185}))
	 			{
	 				AddWayNode(WayPoints, 6);
	 				Expect(WayPoints, 185);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {186}))
	 			{
	 				AddWayNode(WayPoints, 7);
	 				Expect(WayPoints, 186);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {187}))
	 			{
	 				AddWayNode(WayPoints, 8);
	 				Expect(WayPoints, 187);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {188}))
	 			{
	 				AddWayNode(WayPoints, 9);
	 				Expect(WayPoints, 188);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {189}))
	 			{
	 				AddWayNode(WayPoints, 10);
	 				Expect(WayPoints, 189);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {190}))
	 			{
	 				AddWayNode(WayPoints, 11);
	 				Expect(WayPoints, 190);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {191}))
	 			{
	 				AddWayNode(WayPoints, 12);
	 				Expect(WayPoints, 191);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			WayPoints.CopyFrom(WayPoints1);
	 			if (CheckLAToken(WayPoints, new int[] {192}))
	 			{
	 				AddWayNode(WayPoints, 13);
	 				Expect(WayPoints, 192);
	 				WayPoints2.AddFrom(WayPoints);
	 			}
	 
	 			// Points from whichever alternative matched are handed back; a token outside all
	 			// fourteen leaves WayPoints2 empty.
	 			WayPoints.MoveFrom(WayPoints2);
	 			return;
				 				}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints2);
					}			}
				 				finally
				 				{
					WayPointListCache.Put(WayPoints1);
					}				}
	
	}
}
