/*
 * Recognises optional elements, alternative choices and separator-led repetitions of a query
 * grammar by advancing a whole set of candidate parse paths together, so ambiguity is carried
 * forward instead of being settled by the first match. Each rule receives a WayPointList, returns
 * at once if it is empty, and leaves the resulting paths in it, with AddWayNode stamping each path
 * with the index of the branch it took. Optional rules fill a scratch list for the empty branch
 * before the real branch runs and append it afterwards. Choice rules replay every alternative from
 * a saved start and gather the outcomes in a second list, and repetition rules loop while any path
 * is still live, banking an exit after each pass. Every scratch list taken from WayPointListCache
 * is returned in a finally block, so each Get is paired with a Put even if a nested call throws.
 */
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Windows.Forms;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryParser2 : BaseParser
{
	
	/// <summary>
	/// Optional element: either nothing, taken when the lookahead is 43 and marked as branch 0, or
	/// the 47-led item handled by ParseBracketedItem2, marked as branch 1, with the paths for both
	/// outcomes returned together in WayPointList.
	/// </summary>
	protected void ParseOptionalTermAndSuffix(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		// newWayPointList is filled from WayPointList before the branch-1 parse below advances it,
		// so the empty branch is judged at the starting position and not after the item.
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.CopyFrom(WayPointList);
			if (CheckLAToken(newWayPointList, 43)) AddWayNode(newWayPointList, 0); // EMPTY 
			if (CheckLAToken(WayPointList, 47)) {AddWayNode(WayPointList, 1); ParseBracketedItem2(WayPointList);}
			// The empty-branch paths are appended after the item paths, so the caller can continue
			// from either outcome.
			WayPointList.AddFrom(newWayPointList);
		}
		finally
		{
			// Putting the scratch list back in finally keeps the cache balanced when a nested rule
			// throws.
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Two-way choice: a 42 … 43 group around ParseSubscriptOperand as branch 0, or
	/// ParseIdentifierOperand as branch 1.
	/// </summary>
	protected void ParseParenthesizedOrPrimary(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			// The input is moved into newWayPointList so it becomes the shared starting point for
			// every alternative, and WayPointList turns into a working list that is reset before
			// each one.
			newWayPointList.MoveFrom(WayPointList);
			// ret collects the paths produced by each alternative; it is a second pooled list with
			// its own finally, nested inside the first.
			WayPointList ret = WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, 42))
				{AddWayNode(WayPointList, 0); Expect(WayPointList, 42); ParseSubscriptOperand(WayPointList); Expect(WayPointList, 43);
					ret.AddFrom(WayPointList);
				}
				// Resetting here throws away whatever branch 0 did to the working list, so branch
				// 1 starts from the same position rather than after the parenthesized form.
				WayPointList.CopyFrom(newWayPointList);
				// 42 is not in this set, so the two guards never accept the same token; the
				// identical set guards ParseIdentifierOperand in ParseOptionalUnaryOperand.
				if (CheckLAToken(WayPointList, new int[]{252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233}))
				{AddWayNode(WayPointList, 1); ParseIdentifierOperand(WayPointList); 
					ret.AddFrom(WayPointList);
				}
				// WayPointList ends up holding what ret gathered, branch 0 results first and
				// branch 1 results after them.
				WayPointList.MoveFrom(ret);
			}
			finally
			{
				WayPointListCache.Put(ret);
			}
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Optional operand: nothing when 213 follows, marked branch 0, or a ParseOperand operand,
	/// marked branch 1.
	/// </summary>
	protected void ParseOptionalPrimary(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.CopyFrom(WayPointList);
			if (CheckLAToken(newWayPointList, 213)) AddWayNode(newWayPointList, 0); // EMPTY 
			// 213 does not appear in this set, so the empty and operand branches are never chosen
			// on the same token; the same set guards ParseOperand in ParseOptionalCaseBranch,
			// ParseOptionalOperand and ParseOptionalValue.
			if (CheckLAToken(WayPointList, new int[]{190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258}))
			{AddWayNode(WayPointList, 1); ParseOperand(WayPointList);}
			WayPointList.AddFrom(newWayPointList);
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Repetition of zero or more groups shaped 213 operand 214 operand, ended when 215 or 216
	/// follows; exits are marked 0 and each extra pass 1.
	/// </summary>
	protected void ParseRangeList(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.CopyFrom(WayPointList);
			// Paths that may stop before any group are recorded first, which is how a list with no
			// groups is accepted when the next token is 215 or 216.
			if (CheckLAToken(newWayPointList, new int[]{215, 216})) AddWayNode(newWayPointList, 0);
			// Each pass consumes one more 213 … 214 group; ListAddWithWayNode then banks the paths
			// after that pass into newWayPointList with exit marker 0, while WayPointList keeps
			// them to try a further pass, and the loop ends only once WayPointList holds no paths.
			do
			{
				if (CheckLAToken(WayPointList, 213))
				{AddWayNode(WayPointList, 1); Expect(WayPointList, 213); ParseOperand(WayPointList);
					Expect(WayPointList, 214); ParseOperand(WayPointList);
					ListAddWithWayNode(newWayPointList, WayPointList, 0);
				}
			} while (WayPointList.Count != 0); // loop 
			// Because every pass banked its results, the caller receives stopping points gathered
			// after zero, one, two or more groups, not only after the last pass.
			WayPointList.MoveFrom(newWayPointList);
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Optional suffix: nothing when 216 follows, or 215 then an operand; these two tokens are
	/// exactly the exit set of ParseRangeList.
	/// </summary>
	protected void ParseOptionalRangeSuffix(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.CopyFrom(WayPointList);
			if (CheckLAToken(newWayPointList, 216)) AddWayNode(newWayPointList, 0); // EMPTY 
			if (CheckLAToken(WayPointList, 215)) {AddWayNode(WayPointList, 1); Expect(WayPointList, 215); ParseOperand(WayPointList);}
			WayPointList.AddFrom(newWayPointList);
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Two-way choice that consumes a single token, 85 as branch 0 or 39 as branch 1; there is no
	/// empty branch, so a path whose lookahead is neither token adds nothing to ret.
	/// </summary>
	protected void ParseOptionalKeywordPair(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.MoveFrom(WayPointList);
			WayPointList ret = WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, 85))
				{AddWayNode(WayPointList, 0); Expect(WayPointList, 85);
					ret.AddFrom(WayPointList);
				}
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, 39))
				{AddWayNode(WayPointList, 1); Expect(WayPointList, 39);
					ret.AddFrom(WayPointList);
				}
				WayPointList.MoveFrom(ret);
			}
			finally
			{
				WayPointListCache.Put(ret);
			}
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Optional tail: nothing when 43 follows, marked branch 0, or ParseAliasOrComma followed by an
	/// operand, marked branch 1.
	/// </summary>
	protected void ParseOptionalAliasTail(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.CopyFrom(WayPointList);
			if (CheckLAToken(newWayPointList, 43)) AddWayNode(newWayPointList, 0); // EMPTY 
			// 39 and 134 are exactly the opening tokens of ParseAliasOrComma's two alternatives,
			// so this guard and that rule accept the same tokens.
			if (CheckLAToken(WayPointList, new int[]{39, 134}))
			{AddWayNode(WayPointList, 1); ParseAliasOrComma(WayPointList);
				ParseOperand(WayPointList);
			}
			WayPointList.AddFrom(newWayPointList);
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Single-token choice between 134 as branch 0 and 39 as branch 1, recording which of the two
	/// opened each path reached from ParseOptionalAliasTail.
	/// </summary>
	protected void ParseAliasOrComma(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.MoveFrom(WayPointList);
			WayPointList ret = WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, 134))
				{AddWayNode(WayPointList, 0); Expect(WayPointList, 134);
					ret.AddFrom(WayPointList);
				}
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, 39))
				{AddWayNode(WayPointList, 1); Expect(WayPointList, 39);
					ret.AddFrom(WayPointList);
				}
				WayPointList.MoveFrom(ret);
			}
			finally
			{
				WayPointListCache.Put(ret);
			}
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Two-way choice: 140 leads into ParseBracedSequenceWithCount as branch 0, and any of 136 to
	/// 139 leads into ParseParenthesizedGroup3 as branch 1; no Expect for the guard token runs here
	/// before the nested rule starts.
	/// </summary>
	protected void ParseOperatorTail(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.MoveFrom(WayPointList);
			WayPointList ret = WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, 140))
				{AddWayNode(WayPointList, 0); ParseBracedSequenceWithCount(WayPointList);
					ret.AddFrom(WayPointList);
				}
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, new int[]{136, 138, 137, 139}))
				{AddWayNode(WayPointList, 1); ParseParenthesizedGroup3(WayPointList);
					ret.AddFrom(WayPointList);
				}
				WayPointList.MoveFrom(ret);
			}
			finally
			{
				WayPointListCache.Put(ret);
			}
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Three-way single-token choice, 124, 125 or 126, marked branches 0, 1 and 2; a further
	/// alternative needs its own reset from newWayPointList, guard, AddWayNode index, Expect and
	/// ret.AddFrom before the final MoveFrom.
	/// </summary>
	protected void ParseComparisonOperator3(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.MoveFrom(WayPointList);
			WayPointList ret = WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, 124))
				{AddWayNode(WayPointList, 0); Expect(WayPointList, 124);
					ret.AddFrom(WayPointList);
				}
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, 125))
				{AddWayNode(WayPointList, 1); Expect(WayPointList, 125);
					ret.AddFrom(WayPointList);
				}
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, 126))
				{AddWayNode(WayPointList, 2); Expect(WayPointList, 126);
					ret.AddFrom(WayPointList);
				}
				WayPointList.MoveFrom(ret);
			}
			finally
			{
				WayPointListCache.Put(ret);
			}
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Optional token: nothing when 130 follows, marked branch 0, or token 129 consumed, marked
	/// branch 1.
	/// </summary>
	protected void ParseOptionalNot(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.CopyFrom(WayPointList);
			if (CheckLAToken(newWayPointList, 130)) AddWayNode(newWayPointList, 0); // EMPTY 
			if (CheckLAToken(WayPointList, 129))
			{AddWayNode(WayPointList, 1); Expect(WayPointList, 129);
			}
			WayPointList.AddFrom(newWayPointList);
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Two-way choice between ParseOrderByClause as branch 0 and ParseIdentifierOperand as branch
	/// 1, with overlapping guards.
	/// </summary>
	protected void ParseOptionalUnaryOperand(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.MoveFrom(WayPointList);
			WayPointList ret = WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(newWayPointList);
				// This set is the branch-1 set plus 89 and 90, so a lookahead of 89 or 90 reaches
				// only branch 0, while a token in both sets, for example 245, is tried by both
				// branches and both results can end up in ret.
				if (CheckLAToken(WayPointList, new int[]{245, 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 89, 156, 26, 250, 219, 30, 221, 225, 159, 90, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233}))
				{AddWayNode(WayPointList, 0); ParseOrderByClause(WayPointList);
					ret.AddFrom(WayPointList);
				}
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, new int[]{252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233}))
				{AddWayNode(WayPointList, 1); ParseIdentifierOperand(WayPointList);
					ret.AddFrom(WayPointList);
				}
				WayPointList.MoveFrom(ret);
			}
			finally
			{
				WayPointListCache.Put(ret);
			}
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Two-way choice: a 111 … 113 form as branch 0, or a 42 … 43 form around ParseArgumentList2 as
	/// branch 1.
	/// </summary>
	protected void ParseBracketedOrParenList(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.MoveFrom(WayPointList);
			WayPointList ret = WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(newWayPointList);
				// In the 111 … 113 form, ParseOptionalCaseBranch supplies the first element and
				// ParseCommaSeparatedList3 the rest; that list stops when 113 follows, just before
				// the closing Expect.
				if (CheckLAToken(WayPointList, 111))
				{AddWayNode(WayPointList, 0); Expect(WayPointList, 111); ParseOptionalCaseBranch(WayPointList);
					ParseCommaSeparatedList3(WayPointList); Expect(WayPointList, 113);
					ret.AddFrom(WayPointList);
				}
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, 42))
				{AddWayNode(WayPointList, 1); Expect(WayPointList, 42); ParseArgumentList2(WayPointList); Expect(WayPointList, 43);
					ret.AddFrom(WayPointList);
				}
				WayPointList.MoveFrom(ret);
			}
			finally
			{
				WayPointListCache.Put(ret);
			}
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Two-way choice between an operand as branch 0 and a 111-led ParseBracedPair as branch 1;
	/// neither branch consumes nothing, so a lookahead outside both guards adds no path to ret.
	/// </summary>
	protected void ParseOptionalCaseBranch(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.MoveFrom(WayPointList);
			WayPointList ret = WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(newWayPointList);
				// 111 is not in this set, so the operand and braced-pair guards never accept the
				// same token.
				if (CheckLAToken(WayPointList, new int[]{190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258}))
				{AddWayNode(WayPointList, 0); ParseOperand(WayPointList);
					ret.AddFrom(WayPointList);
				}
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, 111))
				{AddWayNode(WayPointList, 1); ParseBracedPair(WayPointList);
					ret.AddFrom(WayPointList);
				}
				WayPointList.MoveFrom(ret);
			}
			finally
			{
				WayPointListCache.Put(ret);
			}
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Repetition of zero or more elements, each a 39 followed by ParseOptionalOperand, ended when
	/// 113 follows.
	/// </summary>
	protected void ParseCommaSeparatedList3(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.CopyFrom(WayPointList);
			if (CheckLAToken(newWayPointList, 113)) AddWayNode(newWayPointList, 0); // EMPTY 
			do
			{
				if (CheckLAToken(WayPointList, 39))
				{AddWayNode(WayPointList, 1); Expect(WayPointList, 39); ParseOptionalOperand(WayPointList);
					// Paths after each element are banked with exit marker 0, so the caller
					// receives stops after every element count reached, not only the longest.
					ListAddWithWayNode(newWayPointList, WayPointList, 0);
				}
			} while (WayPointList.Count != 0); // loop 
			WayPointList.MoveFrom(newWayPointList);
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Same two alternatives and guards as ParseOptionalCaseBranch: an operand as branch 0 or a
	/// 111-led braced pair as branch 1.
	/// </summary>
	protected void ParseOptionalOperand(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.MoveFrom(WayPointList);
			WayPointList ret = WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, new int[]{190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258}))
				{AddWayNode(WayPointList, 0); ParseOperand(WayPointList);
					ret.AddFrom(WayPointList);
				}
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, 111))
				{AddWayNode(WayPointList, 1); ParseBracedPair(WayPointList);
					ret.AddFrom(WayPointList);
				}
				WayPointList.MoveFrom(ret);
			}
			finally
			{
				WayPointListCache.Put(ret);
			}
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Three alternatives, all guarded by 68: empty parentheses as branch 0, one operand as branch
	/// 1, and an operand with a further argument list as branch 2.
	/// </summary>
	protected void ParseFunctionCall(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.MoveFrom(WayPointList);
			WayPointList ret = WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(newWayPointList);
				// Because every guard is the same token, the first token cannot pick a branch;
				// each branch runs from the saved start, and ret keeps every path that gets
				// through its Expect calls.
				if (CheckLAToken(WayPointList, 68))
				{AddWayNode(WayPointList, 0); Expect(WayPointList, 68); Expect(WayPointList, 42); Expect(WayPointList, 43);
					ret.AddFrom(WayPointList);
				}
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, 68))
				{AddWayNode(WayPointList, 1); Expect(WayPointList, 68); Expect(WayPointList, 42); ParseOperand(WayPointList); Expect(WayPointList, 43);
					ret.AddFrom(WayPointList);
				}
				WayPointList.CopyFrom(newWayPointList);
				// Branch 2 differs from branch 1 only by ParseOptionalArgumentList2 before 43;
				// that list may stop at 43 with no repetitions, so input shaped 68 ( x ) can
				// produce paths from both branch 1 and branch 2.
				if (CheckLAToken(WayPointList, 68))
				{AddWayNode(WayPointList, 2); Expect(WayPointList, 68); Expect(WayPointList, 42); ParseOperand(WayPointList); ParseOptionalArgumentList2(WayPointList); Expect(WayPointList, 43);
					ret.AddFrom(WayPointList);
				}
				WayPointList.MoveFrom(ret);
			}
			finally
			{
				WayPointListCache.Put(ret);
			}
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Repetition of zero or more 39 operand pairs, ended when 43 follows; exits are marked 0 and
	/// each extra pass 1.
	/// </summary>
	protected void ParseOptionalArgumentList2(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.CopyFrom(WayPointList);
			if (CheckLAToken(newWayPointList, 43)) AddWayNode(newWayPointList, 0); // EMPTY 
			do
			{
				if (CheckLAToken(WayPointList, 39))
				{AddWayNode(WayPointList, 1); Expect(WayPointList, 39); ParseOperand(WayPointList);
					ListAddWithWayNode(newWayPointList, WayPointList, 0);
				}
			} while (WayPointList.Count != 0); // loop 
			WayPointList.MoveFrom(newWayPointList);
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Same two alternatives and guards as ParseOptionalOperand: an operand as branch 0 or a
	/// 111-led braced pair as branch 1.
	/// </summary>
	protected void ParseOptionalValue(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.MoveFrom(WayPointList);
			WayPointList ret = WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, new int[]{190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258}))
				{AddWayNode(WayPointList, 0); ParseOperand(WayPointList);
					ret.AddFrom(WayPointList);
				}
				WayPointList.CopyFrom(newWayPointList);
				if (CheckLAToken(WayPointList, 111))
				{AddWayNode(WayPointList, 1); ParseBracedPair(WayPointList);
					ret.AddFrom(WayPointList);
				}
				WayPointList.MoveFrom(ret);
			}
			finally
			{
				WayPointListCache.Put(ret);
			}
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Repetition of zero or more elements, each a 39 followed by ParseLeadingOperand, ended when
	/// 113 follows; it has the same shape as ParseCommaSeparatedList3 but parses its elements with
	/// ParseLeadingOperand.
	/// </summary>
	protected void ParseOptionalFieldList(WayPointList WayPointList)
	{
		if (WayPointList.Count == 0) return;
		
		WayPointList newWayPointList = WayPointListCache.Get();
		try
		{
			newWayPointList.CopyFrom(WayPointList);
			if (CheckLAToken(newWayPointList, 113)) AddWayNode(newWayPointList, 0); // EMPTY 
			do
			{
				if (CheckLAToken(WayPointList, 39))
				{AddWayNode(WayPointList, 1); Expect(WayPointList, 39); ParseLeadingOperand(WayPointList);
					ListAddWithWayNode(newWayPointList, WayPointList, 0);
				}
			} while (WayPointList.Count != 0); // loop 
			// The banked exits from every pass replace the working list, so callers continue from
			// each stopping point gathered.
			WayPointList.MoveFrom(newWayPointList);
		}
		finally
		{
			WayPointListCache.Put(newWayPointList);
		}
	}


}
}
