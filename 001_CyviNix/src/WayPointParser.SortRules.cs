/*
 * Extends a set of parallel parse paths through grammar rules for leading keywords, ordering,
 * expression terms, comparison operators and a nested field list. Every method returns early on an
 * empty path list, and otherwise borrows scratch lists from WayPointListCache and hands them back
 * in finally blocks. Alternation rules save the incoming paths, replay each alternative from that
 * saved copy when its lookahead set matches, and gather every branch that matched, so more than
 * one alternative can survive for the same input. Optional rules copy the incoming paths as a skip
 * branch and append it after the parsing branch. The field-list methods call one another in a
 * chain, and each link ends in one of four option rules over tokens 428 and 429.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser : BaseParser
{
	/// <summary>
	/// Alternation over five single-token keywords, 313, 326, 327, 328 and 329, given branch
	/// indices 0 to 4 in that order; each branch consumes only its own token.
	/// </summary>
	protected void ParseLeadingKeyword(WayPointList Wp)
	{
		// With no paths there is nothing to extend, so the method returns before borrowing any
		// list. A caller that receives the empty result hits the same guard in the next rule.
		if (Wp.Count == 0)
		{
			return;
		}
		// Holds the incoming paths so that every alternative starts from the same state.
		WayPointList wayPointList = WayPointListCache.Get();
		try
		{
			// After this move, Wp is refilled for each branch from the saved list, never from what
			// an earlier branch left behind.
			wayPointList.MoveFrom(Wp);
			// Accumulates the paths produced by every branch whose lookahead matched.
			WayPointList wayPointList2 = WayPointListCache.Get();
			try
			{
				// The restore comes before each check because Expect and nested parses change Wp,
				// and the next branch must see the original paths.
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 313 }))
				{
					AddWayNode(Wp, 0);
					Expect(Wp, 313);
					// Results are appended rather than chosen, so a later branch does not replace
					// an earlier one.
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 326 }))
				{
					AddWayNode(Wp, 1);
					Expect(Wp, 326);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 327 }))
				{
					AddWayNode(Wp, 2);
					Expect(Wp, 327);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 328 }))
				{
					AddWayNode(Wp, 3);
					Expect(Wp, 328);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 329 }))
				{
					AddWayNode(Wp, 4);
					Expect(Wp, 329);
					wayPointList2.AddFrom(Wp);
				}
				// Wp is replaced by the gathered results; if no keyword matched, it ends empty.
				Wp.MoveFrom(wayPointList2);
			}
			finally
			{
				// Runs even if a nested call throws. The inner list is returned before the outer
				// one, in reverse order of borrowing.
				WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Two alternatives. Branch 0 is entered on 323 or 324, the same tokens ParseOrderDirection
	/// accepts, and parses a direction and then ParseWayPointPrimary. Branch 1 uses a large
	/// lookahead set and hands the paths to ParseWayPointSpan.
	/// </summary>
	protected void ParseOrderByClause(WayPointList Wp)
	{
		if (Wp.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(Wp);
			WayPointList wayPointList2 = WayPointListCache.Get();
			try
			{
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 323, 324 }))
				{
					AddWayNode(Wp, 0);
					// The direction is parsed first, so ParseWayPointPrimary continues from the
					// paths left after 323 or 324.
					ParseOrderDirection(Wp);
					ParseWayPointPrimary(Wp);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				// Branch 1 is checked against the original paths, not against the output of branch
				// 0. A path whose next token lies in both sets would be carried through both
				// branches.
				if (CheckLAToken(Wp, new int[]
				{
					140, 398, 132, 224, 263, 142, 346, 100, 399, 123,
					53, 85, 332, 18, 124, 65, 217, 182, 276, 71,
					293, 352, 168, 122, 48, 110, 381, 215, 194, 175,
					8, 145, 39, 375, 74, 43, 343, 119, 337, 296,
					15, 400, 13, 167, 91, 280, 149, 9, 268, 387,
					201, 369, 180, 121, 415, 393, 394, 362, 300, 373,
					22, 371, 84, 358, 245, 173, 211, 68, 219, 77,
					427, 232, 385, 159, 146, 46, 172, 384, 213, 60,
					86, 144, 281, 51, 262, 138, 231, 299, 261, 153,
					96, 164, 131, 109, 90, 259, 350, 401, 99, 416,
					94, 239, 82, 351, 75, 125, 170, 247, 129, 240,
					163, 7, 426, 229, 31, 185, 183, 284, 198, 335,
					270, 80, 76, 221, 38, 207, 166, 126, 17, 410,
					277, 249, 407, 212, 115, 357, 354, 260, 390, 374,
					282, 118, 404, 368, 23, 227, 184, 220, 367, 330,
					152, 257, 155, 24, 246, 59, 107, 151, 386, 294,
					64, 405, 303, 269, 355, 218, 97, 189, 37, 12,
					81, 359, 228, 26, 70, 199, 222, 331, 108, 391,
					336, 130, 136, 379, 141, 78, 56, 292, 11, 290,
					238, 169, 225, 421, 423, 420, 334, 45, 248, 88,
					79, 333, 16, 348, 67, 200, 291, 195, 62, 223,
					216, 365, 190, 112, 341, 117, 178, 135, 340, 242,
					345, 83, 395, 72, 66, 36, 1, 55, 378, 179,
					370, 143, 40, 422, 21, 237, 389, 396, 106, 171,
					406, 93, 134, 49, 302, 20, 32, 258, 158, 116,
					28, 382, 157, 397, 414, 104, 342, 377, 411, 275,
					339, 273, 191, 392, 181, 419, 27, 361, 412, 266,
					267, 285, 52, 193, 310, 366, 301, 230, 244, 210,
					250, 73, 41, 274, 272, 89, 243, 101, 61, 6,
					174, 408, 251, 54, 19, 344, 360, 50, 139, 156,
					372, 10, 388, 133, 226, 349, 160, 103, 47, 105,
					176, 425, 128, 25, 376, 57, 98, 363, 188, 356,
					234, 233, 253, 42, 298, 205, 204, 418, 69, 92,
					208, 95, 58, 87, 177, 286, 113, 271, 235, 4,
					30, 102, 289, 161, 279, 241, 33, 127, 364, 304,
					409, 297, 154, 197, 186, 165, 120, 295, 29, 265,
					252, 196, 403, 287, 278, 413, 338, 264, 209, 256,
					2, 402, 187, 114, 14, 5, 347, 383, 353, 35,
					214, 417, 283, 150, 380, 192, 137, 44, 288, 162,
					3, 424, 236, 63, 111, 255, 34, 254
				}))
				{
					AddWayNode(Wp, 1);
					ParseWayPointSpan(Wp);
					wayPointList2.AddFrom(Wp);
				}
				Wp.MoveFrom(wayPointList2);
			}
			finally
			{
				WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// 324 is branch 0 and 323 is branch 1. Each branch checks a single token, so the order only
	/// decides the indices passed to AddWayNode, not which branch matches.
	/// </summary>
	protected void ParseOrderDirection(WayPointList Wp)
	{
		if (Wp.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(Wp);
			WayPointList wayPointList2 = WayPointListCache.Get();
			try
			{
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 324 }))
				{
					AddWayNode(Wp, 0);
					Expect(Wp, 324);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 323 }))
				{
					AddWayNode(Wp, 1);
					Expect(Wp, 323);
					wayPointList2.AddFrom(Wp);
				}
				Wp.MoveFrom(wayPointList2);
			}
			finally
			{
				WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Nine alternatives with indices 0 to 8. Every one is tried from the saved paths, so
	/// overlapping lookahead sets yield several surviving branches.
	/// </summary>
	protected void ParseExpressionTerm(WayPointList Wp)
	{
		if (Wp.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(Wp);
			WayPointList wayPointList2 = WayPointListCache.Get();
			try
			{
				Wp.CopyFrom(wayPointList);
				// Branches 0 and 4 both begin with 310 and end with 311. A path whose next token
				// is 310 is tried both as a bracketed ParseWayPointTerm and as a bracketed
				// ParseWayPointSuffix, and each one that parses is kept.
				if (CheckLAToken(Wp, new int[] { 310 }))
				{
					AddWayNode(Wp, 0);
					Expect(Wp, 310);
					ParseWayPointTerm(Wp);
					Expect(Wp, 311);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				// These ten tokens are exactly the ones that start ParseComparisonOperator's ten
				// alternatives.
				if (CheckLAToken(Wp, new int[] { 302, 276, 196, 1, 6, 5, 7, 193, 120, 2 }))
				{
					AddWayNode(Wp, 1);
					ParseWayPointCluster(Wp);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				// This is the same lookahead set that ParseSelectList uses to tag its skip branch.
				if (CheckLAToken(Wp, new int[]
				{
					220, 205, 295, 226, 267, 179, 56, 4, 184, 210,
					194, 103, 96, 219, 168, 149, 285, 122, 195, 69,
					154, 15, 35, 64, 265, 304, 224, 209, 172, 33,
					257, 58, 82, 78, 157, 13, 187, 145, 246, 93,
					102, 20, 234, 48, 155, 133, 211, 51, 216, 177,
					23, 242, 185, 50, 264, 159, 291, 45, 30, 192,
					260, 165, 79, 237, 280, 296, 117, 70, 175, 259,
					158, 61, 136, 247, 41, 109, 55, 28, 143, 118,
					85, 150, 114, 256, 173, 236, 198, 67, 290, 284,
					108, 38, 124, 3, 95, 142, 233, 170, 286, 217,
					248, 299, 183, 189, 25, 207, 178, 225, 135, 49,
					144, 186, 231, 54, 62, 66, 98, 190, 293, 11,
					52, 222, 17, 174, 182, 244, 163, 227, 273, 281,
					297, 88, 255, 60, 289, 151, 84, 153, 31, 32,
					251, 204, 191, 105, 90, 278, 77, 258, 288, 229,
					253, 86, 208, 29, 249, 252, 46, 140, 300, 57,
					171, 100, 75, 303, 44, 24, 14, 72, 294, 87,
					261, 76, 199, 16, 119, 92, 18, 134, 263, 137,
					68, 197, 123, 162, 200, 81, 130, 213, 250, 128,
					218, 91, 282, 34, 181, 160, 112, 266, 116, 21,
					166, 94, 37, 212, 161, 214, 188, 110, 245, 235,
					279, 59, 80, 129, 111, 104, 287, 228, 101, 239,
					39, 269, 275, 53, 274, 138, 19, 271, 73, 113,
					277, 156, 47, 215, 301, 254, 193, 243, 141, 241,
					221, 152, 89, 169, 74, 36, 131, 106, 22, 65,
					240, 272, 63, 121, 42, 12, 27, 127, 83, 71,
					230, 139, 298, 283, 167, 40, 120, 276, 268, 132,
					176, 99, 180, 164, 232, 262, 292, 146, 107, 115,
					26, 43, 201, 97, 126, 223, 238, 270, 125
				}))
				{
					AddWayNode(Wp, 2);
					ParseWayPointSequenceAll(Wp);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				// Branch 3 hands the paths to ParseBracketedWayPoint when the next token is in
				// this set.
				if (CheckLAToken(Wp, new int[]
				{
					418, 360, 365, 333, 411, 342, 334, 366, 54, 406,
					383, 331, 16, 372, 393, 4, 417, 419, 367, 350,
					416, 364, 18, 349, 87, 387, 187, 357, 156, 363,
					375, 388, 396, 414, 14, 43, 347, 420, 395, 11,
					104, 408, 391, 184, 392, 397, 389, 402, 368, 374,
					17, 384, 394, 358, 377, 401, 390, 409, 355, 373,
					370, 19, 122, 332, 385, 330, 361, 410, 171, 337,
					339, 140, 335, 379, 421, 348, 351, 412, 352, 338,
					169, 341, 256, 426, 415, 251, 425, 345, 32, 380,
					340, 264, 356, 12, 275, 3, 369, 343, 423, 353,
					407, 413, 13, 376, 344, 238, 371, 191, 301, 381,
					424, 382, 400, 422, 399, 403, 336, 359, 398, 354,
					24, 362, 233, 15, 404, 194, 427, 405, 346, 378,
					386, 89
				}))
				{
					AddWayNode(Wp, 3);
					ParseBracketedWayPoint(Wp);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 310 }))
				{
					AddWayNode(Wp, 4);
					Expect(Wp, 310);
					ParseWayPointSuffix(Wp);
					Expect(Wp, 311);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				// Branch 5 needs token 117 followed by the same 310-suffix-311 form as branch 4.
				if (CheckLAToken(Wp, new int[] { 117 }))
				{
					AddWayNode(Wp, 5);
					Expect(Wp, 117);
					Expect(Wp, 310);
					ParseWayPointSuffix(Wp);
					Expect(Wp, 311);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				// Branches 6, 7 and 8 each consume a single token: 8, 9 or 10.
				if (CheckLAToken(Wp, new int[] { 8 }))
				{
					AddWayNode(Wp, 6);
					Expect(Wp, 8);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 9 }))
				{
					AddWayNode(Wp, 7);
					Expect(Wp, 9);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 10 }))
				{
					AddWayNode(Wp, 8);
					Expect(Wp, 10);
					wayPointList2.AddFrom(Wp);
				}
				Wp.MoveFrom(wayPointList2);
			}
			finally
			{
				WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Ten alternatives, each entered on one token and given indices 0 to 9 in the order written.
	/// Nine consume their token with Expect. Token 6 is the exception.
	/// </summary>
	protected void ParseComparisonOperator(WayPointList Wp)
	{
		if (Wp.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(Wp);
			WayPointList wayPointList2 = WayPointListCache.Get();
			try
			{
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 1 }))
				{
					AddWayNode(Wp, 0);
					Expect(Wp, 1);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 2 }))
				{
					AddWayNode(Wp, 1);
					Expect(Wp, 2);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 196 }))
				{
					AddWayNode(Wp, 2);
					Expect(Wp, 196);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				// For branch 3, the token is consumed through ParseZeroWayPoint rather than
				// matched directly.
				if (CheckLAToken(Wp, new int[] { 6 }))
				{
					AddWayNode(Wp, 3);
					ParseZeroWayPoint(Wp);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 5 }))
				{
					AddWayNode(Wp, 4);
					Expect(Wp, 5);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 302 }))
				{
					AddWayNode(Wp, 5);
					Expect(Wp, 302);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 193 }))
				{
					AddWayNode(Wp, 6);
					Expect(Wp, 193);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 276 }))
				{
					AddWayNode(Wp, 7);
					Expect(Wp, 276);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 120 }))
				{
					AddWayNode(Wp, 8);
					Expect(Wp, 120);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 7 }))
				{
					AddWayNode(Wp, 9);
					Expect(Wp, 7);
					wayPointList2.AddFrom(Wp);
				}
				Wp.MoveFrom(wayPointList2);
			}
			finally
			{
				WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional rule. Wp is extended through ParseFieldList, ParseWayPointLeaf and
	/// ParseNullsAnyOption, while a copy taken first stands for skipping that sequence. Both end up
	/// in Wp.
	/// </summary>
	protected void ParseSelectList(WayPointList Wp)
	{
		if (Wp.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = WayPointListCache.Get();
		try
		{
			// This is a copy, not a move: Wp keeps its paths for the parsing branch, and this list
			// becomes the skip branch.
			wayPointList.CopyFrom(Wp);
			// The skip copy is given index 0 only when the next token is in this large set. It is
			// appended at the end whether or not it was given the index.
			if (CheckLAToken(wayPointList, new int[]
			{
				220, 205, 295, 226, 267, 179, 56, 4, 184, 210,
				194, 103, 96, 219, 168, 149, 285, 122, 195, 69,
				154, 15, 35, 64, 265, 304, 224, 209, 172, 33,
				257, 58, 82, 78, 157, 13, 187, 145, 246, 93,
				102, 20, 234, 48, 155, 133, 211, 51, 216, 177,
				23, 242, 185, 50, 264, 159, 291, 45, 30, 192,
				260, 165, 79, 237, 280, 296, 117, 70, 175, 259,
				158, 61, 136, 247, 41, 109, 55, 28, 143, 118,
				85, 150, 114, 256, 173, 236, 198, 67, 290, 284,
				108, 38, 124, 3, 95, 142, 233, 170, 286, 217,
				248, 299, 183, 189, 25, 207, 178, 225, 135, 49,
				144, 186, 231, 54, 62, 66, 98, 190, 293, 11,
				52, 222, 17, 174, 182, 244, 163, 227, 273, 281,
				297, 88, 255, 60, 289, 151, 84, 153, 31, 32,
				251, 204, 191, 105, 90, 278, 77, 258, 288, 229,
				253, 86, 208, 29, 249, 252, 46, 140, 300, 57,
				171, 100, 75, 303, 44, 24, 14, 72, 294, 87,
				261, 76, 199, 16, 119, 92, 18, 134, 263, 137,
				68, 197, 123, 162, 200, 81, 130, 213, 250, 128,
				218, 91, 282, 34, 181, 160, 112, 266, 116, 21,
				166, 94, 37, 212, 161, 214, 188, 110, 245, 235,
				279, 59, 80, 129, 111, 104, 287, 228, 101, 239,
				39, 269, 275, 53, 274, 138, 19, 271, 73, 113,
				277, 156, 47, 215, 301, 254, 193, 243, 141, 241,
				221, 152, 89, 169, 74, 36, 131, 106, 22, 65,
				240, 272, 63, 121, 42, 12, 27, 127, 83, 71,
				230, 139, 298, 283, 167, 40, 120, 276, 268, 132,
				176, 99, 180, 164, 232, 262, 292, 146, 107, 115,
				26, 43, 201, 97, 126, 223, 238, 270, 125
			}))
			{
				AddWayNode(wayPointList, 0);
			}
			// The parsing branch uses a 16-token set, the same set every field-list method here
			// checks.
			if (CheckLAToken(Wp, new int[]
			{
				18, 17, 191, 3, 14, 13, 12, 54, 11, 87,
				19, 233, 4, 16, 15, 171
			}))
			{
				AddWayNode(Wp, 1);
				// The order is fixed: the nested field list first, then the leaf, then the option
				// over 428 or 429.
				ParseFieldList(Wp);
				ParseWayPointLeaf(Wp);
				ParseNullsAnyOption(Wp);
			}
			// Wp now holds the paths that went through the field list followed by the skip copy.
			// For example, with one incoming path and a next token of 18, both lists end up
			// holding that path.
			Wp.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Same optional shape as ParseSelectList, but both branches check the same 16-token set. When
	/// the next token is in it, the skip copy gets index 0 and the parsing branch gets index 1;
	/// otherwise neither is given an index.
	/// </summary>
	protected void ParseFieldList(WayPointList Wp)
	{
		if (Wp.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(Wp);
			if (CheckLAToken(wayPointList, new int[]
			{
				18, 17, 191, 3, 14, 13, 12, 54, 11, 87,
				19, 233, 4, 16, 15, 171
			}))
			{
				AddWayNode(wayPointList, 0);
			}
			if (CheckLAToken(Wp, new int[]
			{
				18, 17, 191, 3, 14, 13, 12, 54, 11, 87,
				19, 233, 4, 16, 15, 171
			}))
			{
				AddWayNode(Wp, 1);
				// Continues the chain one level down: ParseFieldAlias, then the leaf, then
				// ParseNullsDefaultOption.
				ParseFieldAlias(Wp);
				ParseWayPointLeaf(Wp);
				ParseNullsDefaultOption(Wp);
			}
			Wp.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Third link of the chain. It has the same optional shape and set as ParseFieldList and ends
	/// with ParseNullsLastOption.
	/// </summary>
	protected void ParseFieldAlias(WayPointList Wp)
	{
		if (Wp.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(Wp);
			if (CheckLAToken(wayPointList, new int[]
			{
				18, 17, 191, 3, 14, 13, 12, 54, 11, 87,
				19, 233, 4, 16, 15, 171
			}))
			{
				AddWayNode(wayPointList, 0);
			}
			if (CheckLAToken(Wp, new int[]
			{
				18, 17, 191, 3, 14, 13, 12, 54, 11, 87,
				19, 233, 4, 16, 15, 171
			}))
			{
				AddWayNode(Wp, 1);
				ParseFieldName(Wp);
				ParseWayPointLeaf(Wp);
				ParseNullsLastOption(Wp);
			}
			Wp.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Innermost link of the chain ParseSelectList, ParseFieldList, ParseFieldAlias,
	/// ParseFieldName. It calls no further field rule, only the leaf and ParseNullsFirstOption.
	/// </summary>
	protected void ParseFieldName(WayPointList Wp)
	{
		if (Wp.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(Wp);
			if (CheckLAToken(wayPointList, new int[]
			{
				18, 17, 191, 3, 14, 13, 12, 54, 11, 87,
				19, 233, 4, 16, 15, 171
			}))
			{
				AddWayNode(wayPointList, 0);
			}
			if (CheckLAToken(Wp, new int[]
			{
				18, 17, 191, 3, 14, 13, 12, 54, 11, 87,
				19, 233, 4, 16, 15, 171
			}))
			{
				AddWayNode(Wp, 1);
				ParseWayPointLeaf(Wp);
				ParseNullsFirstOption(Wp);
			}
			Wp.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Two alternatives, 428 as branch 0 and 429 as branch 1. The body is the same as the other
	/// three Nulls option methods, so they differ only in which caller uses them.
	/// </summary>
	protected void ParseNullsFirstOption(WayPointList Wp)
	{
		if (Wp.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(Wp);
			WayPointList wayPointList2 = WayPointListCache.Get();
			try
			{
				Wp.CopyFrom(wayPointList);
				// A path whose next token is neither 428 nor 429 reaches neither accumulator
				// branch. If no path matches, Wp ends empty.
				if (CheckLAToken(Wp, new int[] { 428 }))
				{
					AddWayNode(Wp, 0);
					Expect(Wp, 428);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 429 }))
				{
					AddWayNode(Wp, 1);
					Expect(Wp, 429);
					wayPointList2.AddFrom(Wp);
				}
				Wp.MoveFrom(wayPointList2);
			}
			finally
			{
				WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Identical alternation over 428 and 429; it is called at the end of ParseFieldAlias.
	/// </summary>
	protected void ParseNullsLastOption(WayPointList Wp)
	{
		if (Wp.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(Wp);
			WayPointList wayPointList2 = WayPointListCache.Get();
			try
			{
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 428 }))
				{
					AddWayNode(Wp, 0);
					Expect(Wp, 428);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 429 }))
				{
					AddWayNode(Wp, 1);
					Expect(Wp, 429);
					wayPointList2.AddFrom(Wp);
				}
				Wp.MoveFrom(wayPointList2);
			}
			finally
			{
				WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Identical alternation over 428 and 429; it is called at the end of ParseFieldList.
	/// </summary>
	protected void ParseNullsDefaultOption(WayPointList Wp)
	{
		if (Wp.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(Wp);
			WayPointList wayPointList2 = WayPointListCache.Get();
			try
			{
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 428 }))
				{
					AddWayNode(Wp, 0);
					Expect(Wp, 428);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 429 }))
				{
					AddWayNode(Wp, 1);
					Expect(Wp, 429);
					wayPointList2.AddFrom(Wp);
				}
				Wp.MoveFrom(wayPointList2);
			}
			finally
			{
				WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Identical alternation over 428 and 429; it is called at the end of ParseSelectList.
	/// </summary>
	protected void ParseNullsAnyOption(WayPointList Wp)
	{
		if (Wp.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(Wp);
			WayPointList wayPointList2 = WayPointListCache.Get();
			try
			{
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 428 }))
				{
					AddWayNode(Wp, 0);
					Expect(Wp, 428);
					wayPointList2.AddFrom(Wp);
				}
				Wp.CopyFrom(wayPointList);
				if (CheckLAToken(Wp, new int[] { 429 }))
				{
					AddWayNode(Wp, 1);
					Expect(Wp, 429);
					wayPointList2.AddFrom(Wp);
				}
				// Wp is replaced by the branches that matched, so paths matching neither token are
				// dropped here.
				Wp.MoveFrom(wayPointList2);
			}
			finally
			{
				WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}
}
