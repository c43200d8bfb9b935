/// <summary>
/// Tracks a set of parse paths held in a WayPointList through grammar rules for optional items,
/// alternative clauses and repeated lists, so the parser does not have to commit to one choice.
/// Every method returns at once when the list is empty. Each one borrows scratch lists from
/// WayPointListCache and returns them in finally blocks. It tags each branch it enters with
/// AddWayNode, using the branch's position (0, 1, 2). Optional rules snapshot the paths before the
/// item and merge the snapshot back afterwards, while alternative rules replay the same starting
/// paths into every branch whose lookahead matches and merge the results. Repeated rules loop until
/// no path is left, collecting an exit copy after each item, and several skip or empty branches are
/// keyed to the token the calling rule expects next.
/// </summary>
internal class WayPointParser2: CyviNix.SyveVio.BaseParser
{
	protected void ParseOptionalPrefixedItems(CyviNix.SyveVio.WayPointList  ways)
	{
		// An empty list means no path is left to follow, so the list goes back unchanged and
		// callers can chain rule calls without checking first.
		if (ways.Count == 0)
		{
			return;
		}
		// saved is a pooled list that holds the skip branch, and it must go back through Put in
		// the finally block even if a nested parse throws.
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			// The snapshot has to come before ways advances, so that the path that leaves out the
			// item still sits at the original positions.
			saved.CopyFrom(ways);
			// Branch 0, the skip path, is tagged with no lookahead test, so leaving out the type
			// name is always one of the outcomes.
			AddWayNode(saved, 0);
			// Only when the next token is in this long set does ways go on as branch 1 and parse a
			// type name.
			if (CheckLAToken(ways, new int[]{166, 401, 158, 250, 289, 450, 169, 349, 126, 402, 481, 167, 76, 495, 112, 332, 37, 150, 87, 237, 208, 454, 25, 437, 93, 318, 355, 195, 148, 71, 137, 384, 235, 274, 201, 434, 173, 504, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 147, 421, 396, 397, 489, 109, 365, 326, 376, 46, 438, 374, 185, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 508, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 98, 151, 197, 272, 155, 403, 191, 27, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 416, 302, 275, 413, 232, 470, 477, 142, 360, 357, 286, 393, 377, 307, 145, 410, 371, 47, 499, 253, 210, 244, 370, 330, 178, 283, 181, 446, 48, 270, 81, 134, 177, 389, 463, 319, 86, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 382, 168, 103, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 35, 351, 89, 223, 316, 218, 84, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 266, 348, 108, 398, 95, 88, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 40, 412, 119, 160, 72, 23, 44, 506, 56, 284, 184, 143, 52, 385, 183, 400, 420, 130, 509, 345, 380, 417, 149, 301, 341, 299, 271, 445, 395, 207, 425, 51, 364, 507, 418, 292, 293, 310, 75, 439, 451, 24, 17, 343, 369, 444, 327, 256, 268, 230, 276, 96, 64, 300, 298, 456, 115, 267, 460, 127, 83, 21, 199, 488, 414, 277, 42, 38, 473, 464, 347, 363, 501, 452, 73, 165, 182, 375, 436, 391, 159, 252, 352, 186, 129, 447, 70, 131, 202, 43, 431, 154, 49, 16, 379, 79, 124, 462, 366, 214, 359, 259, 41, 279, 483, 502, 65, 323, 226, 453, 225, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 29, 54, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 546, 423, 308, 176, 461, 383, 440, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 138, 281, 455, 58, 476, 459, 494, 280}))
			{
				AddWayNode(ways, 1);
				ParseTypeName(ways);
			}
			// Merges both outcomes: ways keeps the paths it followed and gains the skip paths
			// saved from before the item.
			ways.AddFrom(saved);
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseAlternativeClauses2(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			// MoveFrom empties ways into saved, and each branch below reloads ways from saved with
			// CopyFrom, so no branch sees tokens consumed by an earlier one.
			saved.MoveFrom(ways);
			// merged gathers the paths that finish any branch; the nested finally returns it to
			// the cache before saved is returned.
			CyviNix.SyveVio.WayPointList  merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				
				ways.CopyFrom(saved);
				// The branches are tested one after another rather than as if/else, so lookahead
				// sets that overlap would let several branches add paths to merged.
				if (CheckLAToken(ways, new int[]{13}))
				{
					AddWayNode(ways, 0);
					Expect(ways, 13);
					ParseNullLiteral(ways);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{92}))
				{
					// Branch 1 needs token 92 and then 213 before the null-literal rule runs.
					AddWayNode(ways, 1);
					Expect(ways, 92);
					Expect(ways, 213);
					ParseNullLiteral(ways);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				// This set is the union of ParseOptionalAliasedItem's branch sets
				// {171,220,200,324} and {213}, because that item may be empty and leave 213 as the
				// first token for the Expect that follows.
				if (CheckLAToken(ways, new int[]{171, 213, 220, 200, 324}))
				{
					AddWayNode(ways, 2);
					ParseOptionalAliasedItem(ways);
					Expect(ways, 213);
					ParseNullLiteral(ways);
					// ParseOptionalSequence tags its skip path only when 268 is next, which
					// matches the Expect(ways, 268) right after it.
					ParseOptionalSequence(ways);
					Expect(ways, 268);
					ParseIdentifierPath(ways);
					merged.AddFrom(ways);
				}
				// ways takes the union of all branches that matched; when no lookahead set
				// matched, merged is empty and so ways ends with no paths.
				ways.MoveFrom(merged);
				
			}
			finally
			{
				// Both Puts run even when a branch throws, with the inner list handed back before
				// the outer one.
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseOptionalAliasedItem(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList  merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				
				ways.CopyFrom(saved);
				// Branch 0 covers the keyword forms that ParseOptionalLeadingKeyword handles.
				if (CheckLAToken(ways, new int[]{171, 220, 200, 324}))
				{
					AddWayNode(ways, 0);
					ParseOptionalLeadingKeyword(ways);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				// Branch 1 consumes nothing: when 213 is next, the item is absent and the caller's
				// Expect(ways, 213) reads that token. Input that starts with 213 takes only this
				// branch and comes back at the same position.
				if (CheckLAToken(ways, new int[]{213}))
				{
					AddWayNode(ways, 1);
					merged.AddFrom(ways);
				}
				ways.MoveFrom(merged);
				
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseOptionalLeadingKeyword(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList  merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				
				ways.CopyFrom(saved);
				// Branch 0 is the lone token 200, so the trailing term after branch 1 can never
				// follow a 200.
				if (CheckLAToken(ways, new int[]{200}))
				{
					AddWayNode(ways, 0);
					Expect(ways, 200);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				// This set must list the same tokens that ParseKeywordChoice accepts (220, 324,
				// 171), or paths would enter a choice that none of its branches matches.
				if (CheckLAToken(ways, new int[]{171, 220, 324}))
				{
					AddWayNode(ways, 1);
					ParseKeywordChoice(ways);
					// After the keyword, ParseOptionalTrailingTerm may consume 276 or leave the
					// paths as they are when 213 follows.
					ParseOptionalTrailingTerm(ways);
					merged.AddFrom(ways);
				}
				ways.MoveFrom(merged);
				
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseKeywordChoice(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList  merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				
				ways.CopyFrom(saved);
				// Three single-token branches, numbered 0 to 2 in the order 220, 324, 171, each
				// consuming just the token it tested.
				if (CheckLAToken(ways, new int[]{220}))
				{
					AddWayNode(ways, 0);
					Expect(ways, 220);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{324}))
				{
					AddWayNode(ways, 1);
					Expect(ways, 324);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{171}))
				{
					AddWayNode(ways, 2);
					Expect(ways, 171);
					merged.AddFrom(ways);
				}
				ways.MoveFrom(merged);
				
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseOptionalTrailingTerm(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			// saved keeps the paths that leave out token 276.
			saved.CopyFrom(ways);
			// The skip path is tagged only when 213 comes next, the token ParseAlternativeClauses2
			// expects after the aliased item; saved is merged back at the end either way.
			if (CheckLAToken(saved, new int[]{213}))
			{
				AddWayNode(saved, 0);
			}
			// Branch 1 consumes 276 when it is the next token.
			if (CheckLAToken(ways, new int[]{276}))
			{
				AddWayNode(ways, 1);
				Expect(ways, 276);
			}
			ways.AddFrom(saved);
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseOptionalSequence(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			saved.CopyFrom(ways);
			// The skip path is tagged when 268 is next, the token that follows this rule in
			// ParseAlternativeClauses2.
			if (CheckLAToken(saved, new int[]{268}))
			{
				AddWayNode(saved, 0);
			}
			// This set equals the union of the three branch sets tested in
			// ParseAlternativeClauses2: {13}, {92} and {171,213,220,200,324}.
			if (CheckLAToken(ways, new int[]{171, 13, 213, 220, 200, 92, 324}))
			{
				AddWayNode(ways, 1);
				// One item comes from ParseBoolLiteral, then ParseRepeatedSequence takes any
				// further items.
				ParseBoolLiteral(ways);
				ParseRepeatedSequence(ways);
			}
			ways.AddFrom(saved);
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseRepeatedSequence(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			// saved starts as the exit taken before any further item, tagged only when 268
			// follows.
			saved.CopyFrom(ways);
			if (CheckLAToken(saved, new int[]{268}))
			{
				AddWayNode(saved, 0);
			}
			// Each pass parses one more item on ways and copies the resulting paths into saved
			// with tag 0, so saved ends with exits after zero, one, two and more items. The loop
			// ends only once ways holds no paths.
			do 
			{
				if (CheckLAToken(ways, new int[]{171, 13, 213, 220, 200, 92, 324}))
				{
					AddWayNode(ways, 1);
					ParseBoolLiteral(ways);
					ListAddWithWayNode(saved, ways, 0);
				}
			}
			while (ways.Count != 0);
			// The loop has used up ways, so the collected exits become its whole content.
			ways.MoveFrom(saved);
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseRepeatedCommaList(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			saved.CopyFrom(ways);
			// The exit after zero items is tagged with no lookahead test, unlike
			// ParseRepeatedSequence, which tags it only when 268 follows.
			AddWayNode(saved, 0);
			do 
			{
				// Each item is token 13 followed by ParseInPredicate. For example, two items leave
				// exits in saved after 0, 1 and 2 items.
				if (CheckLAToken(ways, new int[]{13}))
				{
					AddWayNode(ways, 1);
					Expect(ways, 13);
					ParseInPredicate(ways);
					ListAddWithWayNode(saved, ways, 0);
				}
			}
			while (ways.Count != 0);
			ways.MoveFrom(saved);
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseOptionalBracketed(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			saved.CopyFrom(ways);
			// The skip path is tagged only when the next token is in the long set; token 49
			// instead takes branch 1.
			if (CheckLAToken(saved, new int[]{166, 401, 158, 250, 289, 450, 169, 349, 126, 402, 481, 167, 76, 495, 112, 332, 37, 150, 87, 237, 208, 454, 25, 437, 93, 318, 355, 195, 148, 71, 137, 384, 235, 274, 201, 434, 173, 504, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 147, 421, 396, 397, 489, 109, 365, 326, 376, 46, 438, 374, 185, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 508, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 98, 151, 197, 272, 155, 403, 191, 27, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 416, 302, 275, 413, 232, 470, 477, 142, 360, 357, 286, 393, 377, 307, 145, 410, 371, 47, 499, 253, 210, 244, 370, 330, 178, 283, 181, 446, 48, 270, 81, 134, 177, 389, 463, 319, 86, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 382, 168, 103, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 35, 351, 89, 223, 316, 218, 84, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 266, 348, 108, 398, 95, 88, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 40, 412, 119, 160, 72, 23, 44, 506, 56, 284, 184, 143, 52, 385, 183, 400, 420, 130, 509, 345, 380, 417, 149, 301, 341, 299, 271, 445, 395, 207, 425, 51, 364, 507, 418, 292, 293, 310, 75, 439, 451, 24, 17, 343, 369, 444, 327, 256, 268, 230, 276, 96, 64, 300, 298, 456, 115, 267, 460, 127, 83, 21, 199, 488, 414, 277, 42, 38, 473, 464, 347, 363, 501, 452, 73, 165, 182, 375, 436, 391, 159, 252, 352, 186, 129, 447, 70, 131, 202, 43, 431, 154, 49, 16, 379, 79, 124, 462, 366, 214, 359, 259, 41, 279, 483, 502, 65, 323, 226, 453, 225, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 29, 54, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 546, 423, 308, 176, 461, 383, 440, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 138, 281, 455, 58, 476, 459, 494, 280}))
			{
				AddWayNode(saved, 0);
			}
			if (CheckLAToken(ways, new int[]{49}))
			{
				AddWayNode(ways, 1);
				Expect(ways, 49);
			}
			ways.AddFrom(saved);
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseOptionalExpressionList(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			// This lookahead set is not the one ParseOptionalPrefixedItems uses. For example, it
			// holds 523, the token ParseParenthesizedClause expects after 536.
			if (CheckLAToken(ways, new int[]{166, 379, 158, 250, 289, 450, 169, 349, 126, 402, 577, 481, 167, 76, 495, 112, 332, 37, 401, 100, 87, 237, 208, 508, 454, 25, 437, 93, 318, 355, 195, 71, 137, 384, 235, 274, 201, 434, 173, 504, 393, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 110, 147, 421, 396, 397, 489, 365, 326, 376, 46, 438, 374, 109, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 185, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 3, 98, 151, 197, 272, 544, 155, 425, 238, 403, 191, 27, 413, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 220, 382, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 138, 416, 302, 275, 11, 232, 470, 477, 142, 360, 357, 286, 88, 377, 307, 145, 410, 371, 537, 47, 499, 253, 210, 244, 94, 370, 330, 178, 283, 181, 446, 48, 270, 81, 391, 134, 177, 389, 463, 319, 86, 542, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 129, 168, 103, 408, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 240, 35, 351, 89, 223, 316, 218, 84, 543, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 111, 266, 348, 108, 398, 95, 188, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 268, 40, 412, 119, 160, 72, 6, 44, 506, 56, 9, 284, 143, 52, 523, 385, 183, 400, 420, 184, 509, 345, 380, 417, 149, 538, 301, 341, 299, 271, 445, 395, 207, 1, 51, 364, 507, 418, 292, 293, 310, 8, 439, 451, 24, 17, 343, 369, 444, 327, 256, 99, 230, 276, 96, 64, 300, 298, 456, 115, 267, 324, 460, 127, 83, 21, 199, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73, 165, 182, 375, 436, 29, 159, 252, 352, 186, 447, 70, 131, 202, 43, 431, 154, 49, 16, 79, 124, 462, 366, 214, 359, 245, 259, 41, 279, 483, 502, 339, 65, 323, 226, 453, 225, 10, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 54, 130, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 2, 546, 423, 308, 176, 461, 383, 440, 150, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 148, 281, 455, 58, 476, 459, 494, 280}))
			{
				AddWayNode(ways, 1);
				// A first expression term comes first, then ParseCommaSeparatedExpressions takes
				// zero or more terms, each led by token 13.
				ParseExpressionTerm(ways);
				ParseCommaSeparatedExpressions(ways);
			}
			ways.AddFrom(saved);
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseCommaSeparatedExpressions(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			saved.CopyFrom(ways);
			// The exit after zero items is stored before the loop, so a list with only its first
			// term is still accepted.
			AddWayNode(saved, 0);
			do 
			{
				// Each item is token 13 followed by one expression term, and its exit is added to
				// saved.
				if (CheckLAToken(ways, new int[]{13}))
				{
					AddWayNode(ways, 1);
					Expect(ways, 13);
					ParseExpressionTerm(ways);
					ListAddWithWayNode(saved, ways, 0);
				}
			}
			while (ways.Count != 0);
			ways.MoveFrom(saved);
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseOptionalNumericTerms(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			// There is no empty branch, so paths whose next token is neither 535 nor 369 are not
			// carried into merged, and the paths that are kept consume exactly one token.
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList  merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{535}))
				{
					AddWayNode(ways, 0);
					Expect(ways, 535);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{369}))
				{
					AddWayNode(ways, 1);
					Expect(ways, 369);
					merged.AddFrom(ways);
				}
				ways.MoveFrom(merged);
				
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseParenthesizedClause(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			// The taken branch is the fixed sequence 536, 523, an expression term, 524, with each
			// Expect checking one token in turn.
			if (CheckLAToken(ways, new int[]{536}))
			{
				AddWayNode(ways, 1);
				Expect(ways, 536);
				Expect(ways, 523);
				ParseExpressionTerm(ways);
				Expect(ways, 524);
			}
			ways.AddFrom(saved);
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseOptionalDotTerm(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			saved.CopyFrom(ways);
			// The skip path is tagged only when 11 follows, and token 390 takes branch 1.
			if (CheckLAToken(saved, new int[]{11}))
			{
				AddWayNode(saved, 0);
			}
			if (CheckLAToken(ways, new int[]{390}))
			{
				AddWayNode(ways, 1);
				Expect(ways, 390);
			}
			ways.AddFrom(saved);
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseOptionalIntoClause(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			// The taken branch is token 534 and then token 1, followed by
			// ParseRepeatedOneSideList. For 534 1 13 1, exits appear after the first 1 and after
			// the second.
			if (CheckLAToken(ways, new int[]{534}))
			{
				AddWayNode(ways, 1);
				Expect(ways, 534);
				Expect(ways, 1);
				ParseRepeatedOneSideList(ways);
			}
			ways.AddFrom(saved);
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseRepeatedOneSideList(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			do 
			{
				// Each item is exactly two tokens, 13 then 1, with no nested rule.
				if (CheckLAToken(ways, new int[]{13}))
				{
					AddWayNode(ways, 1);
					Expect(ways, 13);
					Expect(ways, 1);
					ListAddWithWayNode(saved, ways, 0);
				}
			}
			while (ways.Count != 0);
			ways.MoveFrom(saved);
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseRepeatedExpressionList(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			do 
			{
				// This loop has the same shape as ParseCommaSeparatedExpressions: every item is
				// token 13 followed by an expression term.
				if (CheckLAToken(ways, new int[]{13}))
				{
					AddWayNode(ways, 1);
					Expect(ways, 13);
					ParseExpressionTerm(ways);
					ListAddWithWayNode(saved, ways, 0);
				}
			}
			while (ways.Count != 0);
			ways.MoveFrom(saved);
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	protected void ParseRepeatedSlashList(CyviNix.SyveVio.WayPointList  ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList  saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			do 
			{
				// Each item starts with token 47 and goes on with ParseSchemaName, and the exit
				// after every item is collected in saved.
				if (CheckLAToken(ways, new int[]{47}))
				{
					AddWayNode(ways, 1);
					Expect(ways, 47);
					ParseSchemaName(ways);
					ListAddWithWayNode(saved, ways, 0);
				}
			}
			while (ways.Count != 0);
			ways.MoveFrom(saved);
			
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
}
