/*
 * Grammar rules for a parser that follows several candidate parse positions at once. Each method
 * takes a WayPointList of live positions, moves it through one rule, and leaves the surviving
 * positions in the same list for the caller. Three shapes recur. An optional part keeps a pooled
 * copy as the skip path and merges it back after the taken path. A repetition loop feeds each
 * finished round into that copy and then moves the copy into list. A choice restarts every branch
 * from a snapshot and gathers the results in a second pooled list. Warning 108, for members that
 * hide inherited ones, is turned off here.
 */
#pragma warning disable 108

using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser4 : CyviNix.SyveVio.BaseParser
{
	/// <summary>
	/// Optional tail. The copy in saved stands for skipping it and always gets way node 0. list
	/// gets way node 1 and parses an assignment list only when the lookahead is in the large token
	/// set. Appending saved at the end keeps both the skipped and the taken outcomes alive for the
	/// caller.
	/// </summary>
	protected void ParseOptionalExpressionTail(CyviNix.SyveVio.WayPointList list) {
		// An empty list means no position is alive. Returning here leaves list empty for the
		// caller and skips borrowing from the pool; every rule in the file starts this way.
		if (list.Count == 0) {
			return;
		}
		// Borrowed from WayPointListCache and handed back in the finally block even if a nested
		// parse throws, so no reference to it may outlive this call.
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.CopyFrom(list);
			AddWayNode(saved , 0 );
			if (CheckLAToken(list  , new int[]{149, 428, 338, 372, 334, 390, 418, 250, 402, 420, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 138, 4, 289, 417, 245, 355, 97, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 55, 404, 275, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 352, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 219, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358}	)) {
				AddWayNode(list , 1 );
				ParseAssignList(list);
			}
			// saved is added after the taken path has been parsed, so the skip positions come
			// after the taken ones in list.
			list.AddFrom(saved);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Zero or more rounds of token 142 followed by ParseCaseBranches. saved starts as the
	/// zero-round result, marked with node 0. Each round that sees 142 marks list with node 1,
	/// consumes the token, parses the branches and passes the result into saved through
	/// ListAddWithWayNode with index 0.
	/// </summary>
	protected void ParseRepeatedLibGroup(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.CopyFrom(list);
			AddWayNode(saved , 0 );
			// The loop exits only when list.Count reaches zero, so the calls inside must leave
			// list empty once no further round applies.
			do {
				if (CheckLAToken(list, new int[]{142}	)) {
					AddWayNode(list , 1 );
					Expect(list , 142);
					ParseCaseBranches(list);
					ListAddWithWayNode(saved, list, 0);
				}
			}
			while (!(list.Count == 0));
			// list is empty at this point, so moving saved into it hands the caller what was
			// gathered for every round count, including zero rounds.
			list.MoveFrom(saved);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Optional token 28. Unlike ParseOptionalExpressionTail, the skip path in saved gets node 0
	/// only when the lookahead falls in the large set checked against saved. That set also holds
	/// 28, so when 28 is next both paths live: saved is marked 0, and list is marked 1 and consumes
	/// 28.
	/// </summary>
	protected void ParseOptionalTerminatorAndList(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.CopyFrom(list);
			if (CheckLAToken(saved, new int[]{358, 287, 338, 372, 392, 131, 390, 418, 250, 413, 262, 409, 256, 57, 403, 223, 313, 292, 324, 323, 387, 441, 319, 298, 297, 443, 221, 17, 437, 267, 357, 14, 419, 444, 370, 285, 255, 130, 212, 246, 376, 43, 21, 330, 416, 438, 6, 24, 314, 11, 322, 238, 48, 124, 354, 15, 377, 414, 431, 361, 266, 301, 281, 434, 307, 430, 369, 4, 289, 248, 245, 198, 355, 28, 445, 325, 405, 228, 391, 8, 367, 64, 316, 231, 305, 395, 439, 224, 368, 410, 25, 114, 393, 317, 407, 400, 261, 225, 16, 424, 384, 353, 422, 236, 449, 12, 249, 412, 277, 309, 428, 182, 291, 26, 18, 5, 300, 429, 170, 107, 167, 383, 382, 318, 334, 254, 336, 149, 306, 273, 286, 394, 331, 235, 359, 74, 342, 435, 239, 174, 401, 251, 408, 328, 216, 320, 3, 299, 230, 227, 233, 63, 404, 23, 421, 22, 20, 448, 222, 10, 308, 244, 211, 278, 397, 312, 257, 327, 237, 446, 275, 279, 242, 389, 360, 341, 13, 290, 333, 303, 283, 311, 406, 121, 420, 364, 396, 293, 356, 295, 321, 388, 335, 302, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 440, 157, 442, 374, 436, 423, 234, 337, 304, 371, 271, 280, 240, 296, 340, 432, 241, 7, 229, 294, 362, 252, 79, 75, 219, 126, 402, 329, 417, 386, 2, 215, 411, 213, 214, 365, 427, 399, 339, 381, 363, 447, 326, 366, 415, 19, 80, 77, 315, 310, 375, 426, 380, 253, 379, 9, 378, 176}	)) {
				AddWayNode(saved , 0 );
			}
			if (CheckLAToken(list, new int[]{28}	)) {
				AddWayNode(list , 1 );
				Expect(list , 28);
			}
			// Merges the skip path back in after the optional token, whichever of the two checks
			// above matched.
			list.AddFrom(saved);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Same repetition shape as the 142 loop, with token 218 and ParseExpression2 per round. For
	/// input 218 x 218 y the loop body matches twice, so ListAddWithWayNode runs once after each
	/// round before the loop ends.
	/// </summary>
	protected void ParseRepeatedLhfGroup(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.CopyFrom(list);
			AddWayNode(saved , 0 );
			do {
				if (CheckLAToken(list, new int[]{218}	)) {
					AddWayNode(list , 1 );
					Expect(list , 218);
					ParseExpression2(list);
					ListAddWithWayNode(saved, list, 0);
				}
			}
			while (!(list.Count == 0));
			list.MoveFrom(saved);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Optional clause: token 206, then a sort direction. saved is marked 0 as the skip path. When
	/// 206 is next, list is marked 1, consumes it, and must then meet 222 or 223 in
	/// ParseOptionalSortDirection.
	/// </summary>
	protected void ParseOptionalLayClause(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.CopyFrom(list);
			AddWayNode(saved , 0 );
			if (CheckLAToken(list, new int[]{206}	)) {
				AddWayNode(list , 1 );
				Expect(list , 206);
				ParseOptionalSortDirection(list);
			}
			list.AddFrom(saved);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Choice between token 222 (node 0) and token 223 (node 1), with no empty branch. A match is
	/// added to merged, which then becomes list. If neither token is next, merged receives nothing
	/// before the final move.
	/// </summary>
	protected void ParseOptionalSortDirection(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			// The starting positions move into saved, and list is reloaded from saved before each
			// branch, so both branches test the same start.
			saved.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{222}	)) {
					AddWayNode(list , 0 );
					Expect(list , 222);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{223}	)) {
					AddWayNode(list , 1 );
					Expect(list , 223);
					merged.AddFrom(list);
				}
				// Returning inside the inner try runs the inner finally first, which returns
				// merged, and then the outer one, which returns saved.
				list.MoveFrom(merged);
				return ;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Choice for a list. Branch 0 depends only on AllowEmptySelectList, not on the lookahead, and
	/// consumes nothing. Branch 1 needs the lookahead in the large set and parses a negation
	/// followed by zero or more 218-led negations. When the flag is set and the lookahead matches,
	/// both results reach merged, so the empty and non-empty readings go on side by side.
	/// </summary>
	protected void ParseSelectListOrAlternative(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				// Reloaded from saved so the flag branch starts from the same positions as the
				// token branch below.
				list.CopyFrom(saved);
				if (AllowEmptySelectList) {
					AddWayNode(list , 0 );
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{149, 428, 338, 372, 334, 131, 390, 418, 250, 402, 130, 413, 262, 409, 302, 403, 313, 292, 48, 323, 387, 441, 239, 319, 8, 298, 297, 271, 75, 221, 315, 437, 267, 256, 14, 419, 444, 370, 285, 255, 174, 235, 357, 376, 43, 21, 340, 330, 416, 369, 303, 24, 6, 11, 322, 238, 214, 57, 212, 15, 446, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 198, 355, 28, 445, 325, 405, 228, 391, 244, 367, 64, 316, 231, 305, 329, 378, 439, 224, 368, 438, 13, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 449, 12, 249, 412, 237, 309, 182, 266, 18, 5, 263, 23, 429, 170, 107, 167, 383, 382, 318, 254, 336, 26, 306, 273, 77, 394, 331, 359, 74, 342, 435, 317, 401, 251, 408, 291, 328, 216, 320, 3, 299, 443, 240, 227, 233, 63, 404, 275, 421, 22, 20, 448, 222, 10, 308, 211, 278, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 341, 375, 290, 333, 324, 283, 311, 406, 121, 362, 364, 396, 293, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 440, 157, 442, 374, 436, 423, 277, 234, 337, 304, 371, 280, 219, 248, 296, 281, 432, 241, 7, 229, 294, 252, 79, 223, 420, 126, 246, 314, 386, 2, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 447, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 9, 358, 176}	)) {
					AddWayNode(list , 1 );
					ParseNegation(list);
					ParseRepeatedCommaListItem(list);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
				return ;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Repetition used after the first item of ParseSelectListOrAlternative: each round is token
	/// 218 then ParseNegation, and saved, marked 0, holds the no-more-items path.
	/// </summary>
	protected void ParseRepeatedCommaListItem(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.CopyFrom(list);
			AddWayNode(saved , 0 );
			do {
				if (CheckLAToken(list, new int[]{218}	)) {
					AddWayNode(list , 1 );
					Expect(list , 218);
					ParseNegation(list);
					ListAddWithWayNode(saved, list, 0);
				}
			}
			while (!(list.Count == 0));
			list.MoveFrom(saved);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Repetition where each round is an item followed by token 275. The starting copy in saved
	/// gets node 0 only when the lookahead is in the first set, which lacks 275. The loop's set
	/// adds 275. So with 275 next, the zero-round path is not marked, yet the loop still runs a
	/// round.
	/// </summary>
	protected void ParseRepeatedItemWithSuffix(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.CopyFrom(list);
			if (CheckLAToken(saved, new int[]{149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358}	)) {
				AddWayNode(saved , 0 );
			}
			do {
				// When 275 is next, ParseItemWithOptionalTerminator takes its branch that consumes
				// nothing, and the Expect below then reads that 275. This gives a round made of
				// 275 alone.
				if (CheckLAToken(list, new int[]{149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 275, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358}	)) {
					AddWayNode(list , 1 );
					ParseItemWithOptionalTerminator(list);
					// Every round must end with 275, whether or not the item before it consumed
					// anything.
					Expect(list , 275);
					ListAddWithWayNode(saved, list, 0);
				}
			}
			while (!(list.Count == 0));
			list.MoveFrom(saved);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Choice between a term and nothing. Branch 0 parses a term when the lookahead is in the set,
	/// which does not contain 275. Branch 1 fires on 275, adds node 1 and calls no Expect, which
	/// leaves 275 for the caller. Because the two sets share no token, at most one branch
	/// contributes for any lookahead.
	/// </summary>
	protected void ParseItemWithOptionalTerminator(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358}	)) {
					AddWayNode(list , 0 );
					ParseTerm(list);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{275}	)) {
					AddWayNode(list , 1 );
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
				return ;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Choice over statement forms. Each branch starts from saved and is marked with a way node
	/// index from 0 to 15 in source order. The lookahead sets overlap: 224 opens branches 0, 1 and
	/// 2, and 125 opens branches 1 and 2. With 224 next, all three branches run and add results to
	/// merged. The tokens they expect afterward (103, 193 and 118) differ.
	/// </summary>
	protected void ParseStatementAlternatives(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				list.CopyFrom(saved);
				// Branch 0 accepts the same two tokens that ParseOptionalKeywordPair chooses
				// between.
				if (CheckLAToken(list, new int[]{143, 224}	)) {
					AddWayNode(list , 0 );
					ParseOptionalKeywordPair(list);
					Expect(list , 103);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{225, 224, 125}	)) {
					AddWayNode(list , 1 );
					ParseOneOfThreeKeywords(list);
					Expect(list , 193);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{224, 226, 125}	)) {
					AddWayNode(list , 2 );
					ParseOneOfThreeKeywordsAlt(list);
					Expect(list , 118);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{227}	)) {
					AddWayNode(list , 3 );
					Expect(list , 227);
					Expect(list , 2);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{228}	)) {
					AddWayNode(list , 4 );
					Expect(list , 228);
					Expect(list , 143);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{229}	)) {
					AddWayNode(list , 5 );
					Expect(list , 229);
					Expect(list , 2);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				// Token 230 then 94, then either 231 or a 219 … 220 group through
				// ParseParenthesizedAlternative.
				if (CheckLAToken(list, new int[]{230}	)) {
					AddWayNode(list , 6 );
					Expect(list , 230);
					Expect(list , 94);
					ParseParenthesizedAlternative(list);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				// Token 232, then one of 233 or 234 through ParseOneOfTwoKeywords.
				if (CheckLAToken(list, new int[]{232}	)) {
					AddWayNode(list , 7 );
					Expect(list , 232);
					ParseOneOfTwoKeywords(list);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{235}	)) {
					AddWayNode(list , 8 );
					Expect(list , 235);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				// Branches 9, 10 and 11 share a shape: their own leading token, then 148. Only the
				// first token tells them apart, so just one of them matches a given lookahead.
				if (CheckLAToken(list, new int[]{236}	)) {
					AddWayNode(list , 9 );
					Expect(list , 236);
					Expect(list , 148);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{237}	)) {
					AddWayNode(list , 10 );
					Expect(list , 237);
					Expect(list , 148);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{238}	)) {
					AddWayNode(list , 11 );
					Expect(list , 238);
					Expect(list , 148);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{239}	)) {
					AddWayNode(list , 12 );
					Expect(list , 239);
					Expect(list , 240);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{241}	)) {
					AddWayNode(list , 13 );
					Expect(list , 241);
					Expect(list , 2);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				// Token 197 and 148, then a data type. This is the same 148 that follows branches
				// 9 to 11.
				if (CheckLAToken(list, new int[]{197}	)) {
					AddWayNode(list , 14 );
					Expect(list , 197);
					Expect(list , 148);
					ParseDataType(list);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				// Longest form: tokens 183, 242 and 219, a suffix, a way-point sequence, and a
				// closing 220, which pairs with 219 as in ParseParenthesizedAlternative.
				if (CheckLAToken(list, new int[]{183}	)) {
					AddWayNode(list , 15 );
					Expect(list , 183);
					Expect(list , 242);
					Expect(list , 219);
					ParseSuffix(list);
					ParseWayPointSequence(list);
					Expect(list , 220);
					merged.AddFrom(list);
				}
				// merged may hold results from several branches at once because of the overlapping
				// sets above, and it becomes the caller's list.
				list.MoveFrom(merged);
				return ;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Choice between 224 (node 0) and 143 (node 1). These are exactly branch 0's lookahead tokens
	/// in ParseStatementAlternatives, so once that branch is taken, one branch here contributes.
	/// </summary>
	protected void ParseOptionalKeywordPair(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{224}	)) {
					AddWayNode(list , 0 );
					Expect(list , 224);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{143}	)) {
					AddWayNode(list , 1 );
					Expect(list , 143);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
				return ;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Choice among 225, 224 and 125, marked 0, 1 and 2. This set is the one that opens branch 1 of
	/// ParseStatementAlternatives.
	/// </summary>
	protected void ParseOneOfThreeKeywords(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{225}	)) {
					AddWayNode(list , 0 );
					Expect(list , 225);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{224}	)) {
					AddWayNode(list , 1 );
					Expect(list , 224);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{125}	)) {
					AddWayNode(list , 2 );
					Expect(list , 125);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
				return ;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// The same three-way shape, for tokens 226, 125 and 224. Node indexes follow source order, not
	/// token values: 226 gets 0 and 224 gets 2 here, while 224 got 1 in ParseOneOfThreeKeywords.
	/// </summary>
	protected void ParseOneOfThreeKeywordsAlt(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{226}	)) {
					AddWayNode(list , 0 );
					Expect(list , 226);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{125}	)) {
					AddWayNode(list , 1 );
					Expect(list , 125);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{224}	)) {
					AddWayNode(list , 2 );
					Expect(list , 224);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
				return ;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Either token 231 alone (node 0), or 219, a cast, zero or more 218-led casts, and a closing
	/// 220 (node 1).
	/// </summary>
	protected void ParseParenthesizedAlternative(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{231}	)) {
					AddWayNode(list , 0 );
					Expect(list , 231);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{219}	)) {
					AddWayNode(list , 1 );
					Expect(list , 219);
					ParseCast(list);
					ParseRepeatedItemsUntilClose(list);
					Expect(list , 220);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
				return ;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Repetition of 218 then ParseCast. saved, the no-more-casts path, gets node 0 only when 220
	/// is next. That is the token the caller expects right after this. Example: after the first
	/// cast, with 218 c 220 following, the initial lookahead is 218, so saved is not marked, and
	/// one round runs before 220 is reached.
	/// </summary>
	protected void ParseRepeatedItemsUntilClose(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.CopyFrom(list);
			if (CheckLAToken(saved, new int[]{220}	)) {
				AddWayNode(saved , 0 );
			}
			do {
				if (CheckLAToken(list, new int[]{218}	)) {
					AddWayNode(list , 1 );
					Expect(list , 218);
					ParseCast(list);
					ListAddWithWayNode(saved, list, 0);
				}
			}
			while (!(list.Count == 0));
			list.MoveFrom(saved);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Choice between 233 (node 0) and 234 (node 1), reached from branch 7 of
	/// ParseStatementAlternatives after token 232.
	/// </summary>
	protected void ParseOneOfTwoKeywords(CyviNix.SyveVio.WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{233}	)) {
					AddWayNode(list , 0 );
					Expect(list , 233);
					merged.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[]{234}	)) {
					AddWayNode(list , 1 );
					Expect(list , 234);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
				return ;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
}
}
