/*
 * Parses a group of small grammar rules by advancing a whole list of candidate parse paths at once
 * instead of a single position. Each method takes the current WayPointList, returns at once when
 * it is empty, and leaves in that same list the paths that survive the rule. Three shapes recur: a
 * choice tries every alternative from the same starting paths and keeps all that succeed, an
 * optional part keeps both the skipped and the taken paths, and a repetition collects the paths
 * after each further separator and expression. Every alternative is tagged through AddWayNode with
 * its position in the rule. Scratch lists are borrowed from WayPointListCache and returned in
 * finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser4 : BaseParser
{
	/// <summary>
	/// Choice among tokens 290 to 293, tagged 0 to 3 in that order. The incoming paths are parked
	/// in OldWayPoints_, WayPoints_ serves as scratch for each alternative, and the survivors of
	/// every branch are gathered in NewWayPoints_. That gathered set becomes the result.
	/// </summary>
	protected void ParseOperatorChoice290To293(WayPointList WayPoints_)
	{
		// With no paths there is nothing to advance, and no pooled lists are borrowed.
		if (WayPoints_.Count == 0) return;
		// The pooled list is handed back in the matching finally, so it returns to the cache even
		// when Expect or a nested parse throws.
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			// Moving the input out leaves WayPoints_ free to be refilled from the saved copy for
			// each alternative.
			OldWayPoints_.MoveFrom(WayPoints_);
			WayPointList NewWayPoints_ = WayPointListCache.Get();
			try
			{
				// Each alternative must start from the same input paths. Without this reset, a
				// branch would continue from whatever the previous branch left behind.
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 290))
				{
					// The index records which alternative a path took. It is the branch's position
					// in this method, not the token value.
					AddWayNode(WayPoints_, 0);
					Expect(WayPoints_, 290);
					// Appending rather than replacing keeps the paths of earlier alternatives that
					// matched too.
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 291))
				{
					AddWayNode(WayPoints_, 1);
					Expect(WayPoints_, 291);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 292))
				{
					AddWayNode(WayPoints_, 2);
					Expect(WayPoints_, 292);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 293))
				{
					AddWayNode(WayPoints_, 3);
					Expect(WayPoints_, 293);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				// The result is the union of all matching alternatives. If none matched, the list
				// is left empty.
				WayPoints_.MoveFrom(NewWayPoints_);
			}
			finally
			{
				WayPointListCache.Put(NewWayPoints_);
			}
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	/// <summary>
	/// Repetition of "218 expression" pairs. The exit path, tagged 0 when the lookahead is 220,
	/// sits in OldWayPoints_, and each pass that consumes another separator and expression adds its
	/// paths there.
	/// </summary>
	protected void ParseDelimitedItemListHead(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.CopyFrom(WayPoints_);
			// The paths that stop before any separator are tagged as the exit only when 220
			// follows. Otherwise they stay in the result untagged.
			if (CheckLAToken(OldWayPoints_, 220))
			{
				AddWayNode(OldWayPoints_, 0);
			}
			do
			{
				// Each pass works on WayPoints_, which holds the paths that ended the previous
				// pass, so the list grows one item per iteration.
				if (CheckLAToken(WayPoints_, 218))
				{
					AddWayNode(WayPoints_, 1);
					Expect(WayPoints_, 218);
					ParseExpression2(WayPoints_);
					ListAddWithWayNode(OldWayPoints_, WayPoints_, 0);
				}
			} while (WayPoints_.Count != 0);
			WayPoints_.MoveFrom(OldWayPoints_);
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	protected void ParseTwoTokenChoice287To288(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.MoveFrom(WayPoints_);
			WayPointList NewWayPoints_ = WayPointListCache.Get();
			try
			{
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 287))
				{
					AddWayNode(WayPoints_, 0);
					Expect(WayPoints_, 287);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 288))
				{
					AddWayNode(WayPoints_, 1);
					Expect(WayPoints_, 288);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.MoveFrom(NewWayPoints_);
			}
			finally
			{
				WayPointListCache.Put(NewWayPoints_);
			}
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	/// <summary>
	/// Optional clause "289 expression". A copy of the input is kept as the skip path, and that
	/// copy is tagged 0 only when the next token is 220.
	/// </summary>
	protected void ParseOptionalTailClause(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.CopyFrom(WayPoints_);
			if (CheckLAToken(OldWayPoints_, 220))
			{
				AddWayNode(OldWayPoints_, 0);
			}
			// The taken branch runs on WayPoints_ itself, so paths that fail here do not affect
			// the skip copy.
			if (CheckLAToken(WayPoints_, 289))
			{
				AddWayNode(WayPoints_, 1);
				Expect(WayPoints_, 289);
				ParseExpression2(WayPoints_);
			}
			// Both outcomes stay: the taken paths plus the saved skip paths. A following rule can
			// then decide which one fits.
			WayPoints_.AddFrom(OldWayPoints_);
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	/// <summary>
	/// Three-way choice of 279, 280 and 281, tagged 0, 1 and 2.
	/// </summary>
	protected void ParseThreeTokenChoice279To281(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.MoveFrom(WayPoints_);
			WayPointList NewWayPoints_ = WayPointListCache.Get();
			try
			{
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 279))
				{
					AddWayNode(WayPoints_, 0);
					Expect(WayPoints_, 279);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 280))
				{
					AddWayNode(WayPoints_, 1);
					Expect(WayPoints_, 280);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 281))
				{
					AddWayNode(WayPoints_, 2);
					Expect(WayPoints_, 281);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.MoveFrom(NewWayPoints_);
			}
			finally
			{
				WayPointListCache.Put(NewWayPoints_);
			}
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	/// <summary>
	/// Optional single token 284, tagged 1 when taken. The skip copy is tagged 0 only when 285
	/// follows.
	/// </summary>
	protected void ParseOptionalModifierPair(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.CopyFrom(WayPoints_);
			if (CheckLAToken(OldWayPoints_, 285))
			{
				AddWayNode(OldWayPoints_, 0);
			}
			if (CheckLAToken(WayPoints_, 284))
			{
				AddWayNode(WayPoints_, 1);
				Expect(WayPoints_, 284);
			}
			WayPoints_.AddFrom(OldWayPoints_);
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	/// <summary>
	/// Choice between a tuple list (tag 0) and a term (tag 1). The two lookahead sets overlap
	/// heavily, so a token such as 149 enters both branches, and every surviving path from both is
	/// kept.
	/// </summary>
	protected void ParseOperandChoice(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.MoveFrom(WayPoints_);
			WayPointList NewWayPoints_ = WayPointListCache.Get();
			try
			{
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 149, 428, 338, 372, 334, 131, 390, 418, 250, 402, 413, 403, 409, 302, 223, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 6, 369, 303, 24, 314, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 248, 245, 355, 28, 325, 405, 228, 391, 244, 367, 48, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 167, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 275, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 121, 420, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 296, 281, 432, 241, 229, 294, 362, 252, 79, 75, 246, 417, 386, 215, 411, 213, 365, 427, 399, 339, 262, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 416, 426, 380, 253, 379, 358))
				{
					AddWayNode(WayPoints_, 0);
					ParseTupleList(WayPoints_);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358))
				{
					AddWayNode(WayPoints_, 1);
					ParseTerm(WayPoints_);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				// Overlapping branches can both succeed, so several readings of the same input can
				// leave this method together.
				WayPoints_.MoveFrom(NewWayPoints_);
			}
			finally
			{
				WayPointListCache.Put(NewWayPoints_);
			}
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	/// <summary>
	/// Five alternatives for what follows a primary. Tag 0 is a suffix. Tag 1 is 126 followed by
	/// 338. Tag 2 is 77 followed by 149. Tag 3 is an optional 126, then 339, then an optional 200.
	/// Tag 4 is 249 followed by 200.
	/// </summary>
	protected void ParseSuffixedPrimary(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.MoveFrom(WayPoints_);
			WayPointList NewWayPoints_ = WayPointListCache.Get();
			try
			{
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 275, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358))
				{
					AddWayNode(WayPoints_, 0);
					ParseSuffix(WayPoints_);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 126))
				{
					AddWayNode(WayPoints_, 1);
					Expect(WayPoints_, 126);
					Expect(WayPoints_, 338);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 77))
				{
					AddWayNode(WayPoints_, 2);
					Expect(WayPoints_, 77);
					Expect(WayPoints_, 149);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				// This branch accepts input with or without the 126, because
				// ParseOptionalLeadingToken keeps both paths before 339 is required.
				if (CheckLAToken(WayPoints_, 126, 339))
				{
					AddWayNode(WayPoints_, 3);
					ParseOptionalLeadingToken(WayPoints_);
					Expect(WayPoints_, 339);
					ParseOptionalTrailingToken(WayPoints_);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 249))
				{
					AddWayNode(WayPoints_, 4);
					Expect(WayPoints_, 249);
					Expect(WayPoints_, 200);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.MoveFrom(NewWayPoints_);
			}
			finally
			{
				WayPointListCache.Put(NewWayPoints_);
			}
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	/// <summary>
	/// Optional 126 before a 339. The skip copy is tagged 0 only when 339 follows, and the taken
	/// path is tagged 1.
	/// </summary>
	protected void ParseOptionalLeadingToken(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.CopyFrom(WayPoints_);
			if (CheckLAToken(OldWayPoints_, 339))
			{
				AddWayNode(OldWayPoints_, 0);
			}
			if (CheckLAToken(WayPoints_, 126))
			{
				AddWayNode(WayPoints_, 1);
				Expect(WayPoints_, 126);
			}
			WayPoints_.AddFrom(OldWayPoints_);
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	/// <summary>
	/// Optional 200 after 339. The skip copy is tagged 0 here whatever the next token is.
	/// </summary>
	protected void ParseOptionalTrailingToken(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.CopyFrom(WayPoints_);
			// Unlike the optional methods above, no lookahead check guards this tag.
			AddWayNode(OldWayPoints_, 0);
			if (CheckLAToken(WayPoints_, 200))
			{
				AddWayNode(WayPoints_, 1);
				Expect(WayPoints_, 200);
			}
			WayPoints_.AddFrom(OldWayPoints_);
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	/// <summary>
	/// Optional bracketed group, tagged 1 when taken and 0 when skipped. The skip tag is always
	/// added. A taken group accepts, for example, 219 2 218 2 220 or 219 19 220.
	/// </summary>
	protected void ParseBracketedGroup(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.CopyFrom(WayPoints_);
			AddWayNode(OldWayPoints_, 0);
			if (CheckLAToken(WayPoints_, 219))
			{
				AddWayNode(WayPoints_, 1);
				Expect(WayPoints_, 219);
				ParseKeywordAlternative(WayPoints_);
				// The closing 220 is required after the inner alternative. A path that has only
				// 219 and 2 fails here, even though the separator clause inside saw 220 as its
				// skip token.
				Expect(WayPoints_, 220);
			}
			WayPoints_.AddFrom(OldWayPoints_);
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	/// <summary>
	/// Choice inside the brackets: token 2 with an optional separator clause (tag 0), or token 19
	/// alone (tag 1).
	/// </summary>
	protected void ParseKeywordAlternative(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.MoveFrom(WayPoints_);
			WayPointList NewWayPoints_ = WayPointListCache.Get();
			try
			{
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 2))
				{
					AddWayNode(WayPoints_, 0);
					Expect(WayPoints_, 2);
					ParseOptionalSeparatorClause(WayPoints_);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 19))
				{
					AddWayNode(WayPoints_, 1);
					Expect(WayPoints_, 19);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.MoveFrom(NewWayPoints_);
			}
			finally
			{
				WayPointListCache.Put(NewWayPoints_);
			}
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	/// <summary>
	/// Optional "218 2" pair, taken at most once, since there is no loop. The skip copy is tagged 0
	/// when 220 follows.
	/// </summary>
	protected void ParseOptionalSeparatorClause(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.CopyFrom(WayPoints_);
			if (CheckLAToken(OldWayPoints_, 220))
			{
				AddWayNode(OldWayPoints_, 0);
			}
			if (CheckLAToken(WayPoints_, 218))
			{
				AddWayNode(WayPoints_, 1);
				Expect(WayPoints_, 218);
				Expect(WayPoints_, 2);
			}
			WayPoints_.AddFrom(OldWayPoints_);
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	/// <summary>
	/// Optional sequence: a literal set followed by the separated tail, tagged 1 when the lookahead
	/// is in this large set. The skip copy is tagged 0 unconditionally.
	/// </summary>
	protected void ParseLeadingItemSequence(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.CopyFrom(WayPoints_);
			AddWayNode(OldWayPoints_, 0);
			// Paths whose next token is outside this set take only the skip route and keep just
			// the 0 tag.
			if (CheckLAToken(WayPoints_, 358, 287, 338, 129, 392, 131, 390, 418, 250, 241, 238, 413, 262, 409, 256, 302, 403, 223, 313, 292, 324, 323, 387, 441, 319, 298, 297, 443, 221, 17, 437, 267, 357, 14, 419, 444, 370, 285, 255, 130, 212, 246, 376, 43, 21, 340, 330, 416, 438, 6, 24, 314, 11, 322, 117, 48, 57, 354, 15, 377, 414, 431, 361, 237, 266, 301, 281, 434, 307, 430, 369, 4, 450, 88, 248, 245, 198, 355, 445, 226, 405, 228, 391, 8, 367, 64, 316, 231, 305, 395, 439, 224, 368, 110, 410, 25, 114, 325, 393, 317, 407, 400, 261, 225, 16, 121, 384, 353, 422, 451, 236, 449, 12, 249, 412, 277, 309, 428, 182, 291, 26, 18, 5, 263, 300, 429, 170, 107, 167, 383, 382, 318, 54, 334, 254, 336, 149, 455, 306, 273, 77, 394, 331, 235, 359, 74, 342, 435, 424, 239, 174, 401, 251, 408, 328, 216, 320, 3, 299, 230, 227, 37, 233, 243, 63, 404, 23, 421, 22, 20, 448, 222, 10, 308, 244, 211, 278, 397, 456, 312, 257, 327, 286, 446, 275, 279, 242, 389, 360, 341, 375, 290, 333, 303, 283, 311, 406, 457, 289, 420, 364, 396, 293, 356, 96, 295, 321, 388, 335, 124, 452, 373, 385, 232, 433, 398, 247, 288, 217, 425, 440, 157, 442, 374, 436, 423, 13, 234, 337, 304, 371, 271, 280, 240, 296, 122, 432, 28, 7, 229, 294, 362, 252, 79, 75, 219, 126, 402, 453, 329, 417, 386, 2, 215, 411, 213, 214, 365, 427, 399, 339, 381, 363, 447, 326, 454, 366, 415, 19, 80, 315, 372, 310, 426, 380, 253, 379, 9, 378, 176))
			{
				AddWayNode(WayPoints_, 1);
				ParseLiteralSet(WayPoints_);
				ParseSeparatedItemTail(WayPoints_);
			}
			WayPoints_.AddFrom(OldWayPoints_);
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	protected void ParseSeparatedItemTail(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.CopyFrom(WayPoints_);
			// Because the exit copy is made before the loop, zero repetitions are always among the
			// results.
			AddWayNode(OldWayPoints_, 0);
			do
			{
				if (CheckLAToken(WayPoints_, 218))
				{
					AddWayNode(WayPoints_, 1);
					Expect(WayPoints_, 218);
					ParseExpression2(WayPoints_);
					ListAddWithWayNode(OldWayPoints_, WayPoints_, 0);
				}
			} while (WayPoints_.Count != 0);
			WayPoints_.MoveFrom(OldWayPoints_);
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	/// <summary>
	/// Choice of one token out of 294 to 331 and 279, 39 alternatives in all. Tags follow the order
	/// of the checks, not the token value.
	/// </summary>
	protected void ParseMultiTokenChoice294To331(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.MoveFrom(WayPoints_);
			WayPointList NewWayPoints_ = WayPointListCache.Get();
			try
			{
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 294))
				{
					AddWayNode(WayPoints_, 0);
					Expect(WayPoints_, 294);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 295))
				{
					AddWayNode(WayPoints_, 1);
					Expect(WayPoints_, 295);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 296))
				{
					AddWayNode(WayPoints_, 2);
					Expect(WayPoints_, 296);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 297))
				{
					AddWayNode(WayPoints_, 3);
					Expect(WayPoints_, 297);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 298))
				{
					AddWayNode(WayPoints_, 4);
					Expect(WayPoints_, 298);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 299))
				{
					AddWayNode(WayPoints_, 5);
					Expect(WayPoints_, 299);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 300))
				{
					AddWayNode(WayPoints_, 6);
					Expect(WayPoints_, 300);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 301))
				{
					AddWayNode(WayPoints_, 7);
					Expect(WayPoints_, 301);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 302))
				{
					AddWayNode(WayPoints_, 8);
					Expect(WayPoints_, 302);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 303))
				{
					AddWayNode(WayPoints_, 9);
					Expect(WayPoints_, 303);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 304))
				{
					AddWayNode(WayPoints_, 10);
					Expect(WayPoints_, 304);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 305))
				{
					AddWayNode(WayPoints_, 11);
					Expect(WayPoints_, 305);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 306))
				{
					AddWayNode(WayPoints_, 12);
					Expect(WayPoints_, 306);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 307))
				{
					AddWayNode(WayPoints_, 13);
					Expect(WayPoints_, 307);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				// 279 sits between 307 and 308, so it gets tag 14, and 308 onward gets tags 15 to
				// 38.
				if (CheckLAToken(WayPoints_, 279))
				{
					AddWayNode(WayPoints_, 14);
					Expect(WayPoints_, 279);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 308))
				{
					AddWayNode(WayPoints_, 15);
					Expect(WayPoints_, 308);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 309))
				{
					AddWayNode(WayPoints_, 16);
					Expect(WayPoints_, 309);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 310))
				{
					AddWayNode(WayPoints_, 17);
					Expect(WayPoints_, 310);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 311))
				{
					AddWayNode(WayPoints_, 18);
					Expect(WayPoints_, 311);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 312))
				{
					AddWayNode(WayPoints_, 19);
					Expect(WayPoints_, 312);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 313))
				{
					AddWayNode(WayPoints_, 20);
					Expect(WayPoints_, 313);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 314))
				{
					AddWayNode(WayPoints_, 21);
					Expect(WayPoints_, 314);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 315))
				{
					AddWayNode(WayPoints_, 22);
					Expect(WayPoints_, 315);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 316))
				{
					AddWayNode(WayPoints_, 23);
					Expect(WayPoints_, 316);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 317))
				{
					AddWayNode(WayPoints_, 24);
					Expect(WayPoints_, 317);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 318))
				{
					AddWayNode(WayPoints_, 25);
					Expect(WayPoints_, 318);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 319))
				{
					AddWayNode(WayPoints_, 26);
					Expect(WayPoints_, 319);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 320))
				{
					AddWayNode(WayPoints_, 27);
					Expect(WayPoints_, 320);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 321))
				{
					AddWayNode(WayPoints_, 28);
					Expect(WayPoints_, 321);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 322))
				{
					AddWayNode(WayPoints_, 29);
					Expect(WayPoints_, 322);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 323))
				{
					AddWayNode(WayPoints_, 30);
					Expect(WayPoints_, 323);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 324))
				{
					AddWayNode(WayPoints_, 31);
					Expect(WayPoints_, 324);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 325))
				{
					AddWayNode(WayPoints_, 32);
					Expect(WayPoints_, 325);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 326))
				{
					AddWayNode(WayPoints_, 33);
					Expect(WayPoints_, 326);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 327))
				{
					AddWayNode(WayPoints_, 34);
					Expect(WayPoints_, 327);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 328))
				{
					AddWayNode(WayPoints_, 35);
					Expect(WayPoints_, 328);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 329))
				{
					AddWayNode(WayPoints_, 36);
					Expect(WayPoints_, 329);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 330))
				{
					AddWayNode(WayPoints_, 37);
					Expect(WayPoints_, 330);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 331))
				{
					AddWayNode(WayPoints_, 38);
					Expect(WayPoints_, 331);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				// Paths matching none of the 39 tokens are dropped, which leaves the list empty
				// for the caller.
				WayPoints_.MoveFrom(NewWayPoints_);
			}
			finally
			{
				WayPointListCache.Put(NewWayPoints_);
			}
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
	/// <summary>
	/// Choice of token 214 (tag 0) or token 334 (tag 1).
	/// </summary>
	protected void ParseTwoTokenAlternative214Or334(WayPointList WayPoints_)
	{
		if (WayPoints_.Count == 0) return;
		WayPointList OldWayPoints_ = WayPointListCache.Get();
		try
		{
			OldWayPoints_.MoveFrom(WayPoints_);
			WayPointList NewWayPoints_ = WayPointListCache.Get();
			try
			{
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 214))
				{
					AddWayNode(WayPoints_, 0);
					Expect(WayPoints_, 214);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.CopyFrom(OldWayPoints_);
				if (CheckLAToken(WayPoints_, 334))
				{
					AddWayNode(WayPoints_, 1);
					Expect(WayPoints_, 334);
					NewWayPoints_.AddFrom(WayPoints_);
				}
				WayPoints_.MoveFrom(NewWayPoints_);
			}
			finally
			{
				WayPointListCache.Put(NewWayPoints_);
			}
		}
		finally
		{
			WayPointListCache.Put(OldWayPoints_);
		}
	}
}
}
