/*
 * Runs every listed grammar alternative against a WayPointList instead of committing to one, so
 * the caller gets back what all applicable branches produced. Each of the four methods follows the
 * same pattern: keep the incoming way points in a pooled list b, reset a from b before each
 * alternative, gate the branch with CheckLAToken on its lookahead token numbers, record it with
 * AddWayNode and its position among the alternatives, consume its tokens with Expect or a
 * sub-parser, and append the result to a second pooled list c. After the last alternative, a is
 * refilled from c and both pooled lists go back to WayPointListCache. ParseFirstWayPointSet calls
 * ParseSecondWayPointSet from one branch, so the two nest.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser2
					: BaseParser
{
	/// <summary>
	/// Twenty-two alternatives, numbered 0 to 21 in AddWayNode. The branches are not exclusive: no
	/// branch skips the ones after it, so several can run for the same input and all their results
	/// are kept in c.
	/// </summary>
	protected void ParseFirstWayPointSet(WayPointList a)
	{
		// With no way points there is nothing to advance; returning here also means no list is
		// taken from the cache.
		if (a.Count == 0)
			return;
		WayPointList b;
		// b holds the starting way points for the whole method, so every alternative begins from
		// the same input no matter what an earlier branch did to a.
		b = WayPointListCache.Get();
		try
		{
			// From here on b is the saved input. Each alternative below refills a with
			// a.CopyFrom(b) before reading it.
			b.MoveFrom(a);
			WayPointList c;
			c = WayPointListCache.Get();
			try
			{
				// This reset is needed before each check because CheckLAToken, AddWayNode and
				// Expect all work on a. Without it, a branch would start from whatever the
				// previous branch left behind.
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 1 }))
				{
					AddWayNode(a, 0);
					Expect(a, 1);
					// AddFrom appends rather than replaces, so c grows with each branch that ran.
					// A branch whose check fails adds nothing.
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 2 }))
				{
					AddWayNode(a, 1);
					Expect(a, 2);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 261 }))
				{
					AddWayNode(a, 2);
					Expect(a, 261);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 11 }))
				{
					AddWayNode(a, 3);
					// Unlike most branches, token 11 is not passed to Expect here; the rest of
					// this alternative is left to ParseStarSelection.
					ParseStarSelection(a);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 10 }))
				{
					AddWayNode(a, 4);
					Expect(a, 10);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 3 }))
				{
					AddWayNode(a, 5);
					Expect(a, 3);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 93 }))
				{
					AddWayNode(a, 6);
					Expect(a, 93);
					// After token 93 this branch descends into ParseSecondWayPointSet, which
					// resets and merges a the same way. Its merged list, left in a, is what gets
					// added to c.
					ParseSecondWayPointSet(a);
					c.AddFrom(a);
				}

				// Alternatives 7 to 10 share the lookahead 577 and differ only in the second
				// expected token (578, 579, 580, 581). Because each is tried from the same copy of
				// b, all four can run for one input.
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 577 }))
				{
					AddWayNode(a, 7);
					Expect(a, 577);
					Expect(a, 578);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 577 }))
				{
					AddWayNode(a, 8);
					Expect(a, 577);
					Expect(a, 579);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 577 }))
				{
					AddWayNode(a, 9);
					Expect(a, 577);
					Expect(a, 580);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 577 }))
				{
					AddWayNode(a, 10);
					Expect(a, 577);
					Expect(a, 581);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 94 }))
				{
					AddWayNode(a, 11);
					Expect(a, 94);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 96 }))
				{
					AddWayNode(a, 12);
					Expect(a, 96);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 97 }))
				{
					AddWayNode(a, 13);
					Expect(a, 97);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 98 }))
				{
					AddWayNode(a, 14);
					Expect(a, 98);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 99 }))
				{
					AddWayNode(a, 15);
					Expect(a, 99);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 100 }))
				{
					AddWayNode(a, 16);
					Expect(a, 100);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 101 }))
				{
					AddWayNode(a, 17);
					Expect(a, 101);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 102 }))
				{
					AddWayNode(a, 18);
					Expect(a, 102);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 347 }))
				{
					AddWayNode(a, 19);
					Expect(a, 347);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 387 }))
				{
					AddWayNode(a, 20);
					Expect(a, 387);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 370 }))
				{
					AddWayNode(a, 21);
					Expect(a, 370);
					c.AddFrom(a);
				}

				// a ends up holding what the branches added to c, in the order the alternatives
				// appear above.
				a.MoveFrom(c);
			}
			finally
			{
				// The inner finally returns c before the outer one returns b, so both lists go
				// back to the cache even when a branch throws.
				WayPointListCache.Put(c);
			}
		}
		finally
		{
			// b is returned last, the reverse of the order in which the two lists were taken.
			WayPointListCache.Put(b);
		}
	}

	/// <summary>
	/// Same shape as ParseFirstWayPointSet, with twenty-five alternatives numbered 0 to 24. Every
	/// branch consumes its tokens only through Expect and calls no sub-parser.
	/// </summary>
	protected void ParseSecondWayPointSet(WayPointList a)
	{
		if (a.Count == 0)
			return;
		WayPointList b;
		b = WayPointListCache.Get();
		try
		{
			b.MoveFrom(a);
			WayPointList c;
			c = WayPointListCache.Get();
			try
			{
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 562 }))
				{
					AddWayNode(a, 0);
					Expect(a, 562);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 563 }))
				{
					AddWayNode(a, 1);
					Expect(a, 563);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 564 }))
				{
					AddWayNode(a, 2);
					Expect(a, 564);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 565 }))
				{
					AddWayNode(a, 3);
					Expect(a, 565);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 109 }))
				{
					AddWayNode(a, 4);
					Expect(a, 109);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 117 }))
				{
					AddWayNode(a, 5);
					Expect(a, 117);
					c.AddFrom(a);
				}

				// A branch can expect several tokens in a row. A path through this alternative
				// needs 120, then 566, then 181.
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 120 }))
				{
					AddWayNode(a, 6);
					Expect(a, 120);
					Expect(a, 566);
					Expect(a, 181);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 567 }))
				{
					AddWayNode(a, 7);
					Expect(a, 567);
					c.AddFrom(a);
				}

				// Alternatives 8 and 9 both start at 159 and split on the next token, 243 or 568.
				// Both run from the same copy of b.
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 159 }))
				{
					AddWayNode(a, 8);
					Expect(a, 159);
					Expect(a, 243);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 159 }))
				{
					AddWayNode(a, 9);
					Expect(a, 159);
					Expect(a, 568);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 533 }))
				{
					AddWayNode(a, 10);
					Expect(a, 533);
					Expect(a, 569);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 570 }))
				{
					AddWayNode(a, 11);
					Expect(a, 570);
					Expect(a, 571);
					Expect(a, 272);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 209 }))
				{
					AddWayNode(a, 12);
					Expect(a, 209);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 230 }))
				{
					AddWayNode(a, 13);
					Expect(a, 230);
					Expect(a, 572);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				// This is the longest sequence in the method: five tokens expected one after
				// another once the check passes.
				if (CheckLAToken(a, new int[] { 235 }))
				{
					AddWayNode(a, 14);
					Expect(a, 235);
					Expect(a, 371);
					Expect(a, 573);
					Expect(a, 167);
					Expect(a, 270);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				// Alternative 15 expects 279 followed by 289, while alternative 16 below starts
				// directly at 289. The same token can therefore lead into different alternatives
				// depending on what precedes it.
				if (CheckLAToken(a, new int[] { 279 }))
				{
					AddWayNode(a, 15);
					Expect(a, 279);
					Expect(a, 289);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 289 }))
				{
					AddWayNode(a, 16);
					Expect(a, 289);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 302 }))
				{
					AddWayNode(a, 17);
					Expect(a, 302);
					Expect(a, 270);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 311 }))
				{
					AddWayNode(a, 18);
					Expect(a, 311);
					Expect(a, 574);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 335 }))
				{
					AddWayNode(a, 19);
					Expect(a, 335);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 575 }))
				{
					AddWayNode(a, 20);
					Expect(a, 575);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 374 }))
				{
					AddWayNode(a, 21);
					Expect(a, 374);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 375 }))
				{
					AddWayNode(a, 22);
					Expect(a, 375);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 576 }))
				{
					AddWayNode(a, 23);
					Expect(a, 576);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 387 }))
				{
					AddWayNode(a, 24);
					Expect(a, 387);
					c.AddFrom(a);
				}

				// As in the first method, the merged output of all branches replaces the input in
				// a.
				a.MoveFrom(c);
			}
			finally
			{
				WayPointListCache.Put(c);
			}
		}
		finally
		{
			WayPointListCache.Put(b);
		}
	}

	/// <summary>
	/// Two alternatives gated by long lookahead sets: branch 0 continues with ParseOrderItem, and
	/// branch 1 continues with ParseViewName. Both can run for the same input, and their outputs
	/// are merged.
	/// </summary>
	protected void ParseRepeatedWayPoints(WayPointList a)
	{
		if (a.Count == 0)
			return;
		WayPointList b;
		b = WayPointListCache.Get();
		try
		{
			b.MoveFrom(a);
			WayPointList c;
			c = WayPointListCache.Get();
			try
			{
				a.CopyFrom(b);
				// A new int array is built for this check on every call. All candidate lookahead
				// tokens for branch 0 are handed to CheckLAToken in a single array.
				if (CheckLAToken(a, new int[] { 245, 188, 324, 220, 408, 238, 94, 111, 339, 110, 240, 100, 99 }))
				{
					AddWayNode(a, 0);
					// ParseOrderItem is called after AddWayNode, so it works on way points that
					// already carry branch 0. What it leaves in a is what goes into c.
					ParseOrderItem(a);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				// Branch 1 is gated the same way but with a much larger set. It is still tried
				// from a fresh copy of b, so its result does not depend on branch 0.
				if (CheckLAToken(a, new int[] { 166, 401, 158, 250, 289, 450, 169, 349, 126, 402, 481, 167, 76, 495, 112, 476, 332, 37, 150, 87, 237, 208, 454, 25, 437, 93, 318, 355, 195, 148, 71, 137, 384, 235, 274, 201, 434, 173, 504, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 147, 421, 396, 397, 489, 109, 365, 326, 376, 46, 438, 374, 185, 361, 269, 5, 231, 90, 474, 176, 505, 102, 433, 258, 545, 486, 388, 508, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 44, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 98, 151, 197, 272, 155, 403, 191, 470, 27, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 416, 302, 275, 413, 232, 243, 477, 142, 360, 357, 286, 393, 377, 307, 145, 410, 371, 47, 499, 253, 210, 244, 370, 330, 178, 283, 181, 446, 48, 270, 81, 134, 177, 389, 463, 319, 86, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 382, 168, 103, 78, 317, 30, 315, 263, 196, 251, 427, 429, 26, 15, 334, 68, 273, 114, 104, 333, 35, 351, 89, 316, 218, 84, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 266, 348, 108, 398, 95, 88, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 40, 412, 119, 160, 72, 6, 506, 56, 9, 284, 184, 143, 52, 385, 183, 400, 420, 130, 509, 345, 380, 417, 149, 301, 341, 299, 271, 445, 395, 207, 425, 51, 364, 507, 418, 292, 293, 310, 8, 439, 451, 24, 17, 343, 369, 444, 327, 256, 268, 230, 276, 96, 64, 300, 298, 456, 115, 267, 460, 127, 83, 21, 199, 136, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73, 165, 182, 375, 436, 391, 159, 252, 352, 186, 129, 447, 70, 131, 202, 43, 431, 154, 49, 16, 379, 79, 124, 462, 366, 214, 259, 41, 279, 483, 502, 65, 323, 226, 453, 225, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 29, 54, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 359, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 546, 423, 308, 223, 461, 383, 440, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 138, 281, 455, 58, 426, 459, 494, 280 }))
				{
					AddWayNode(a, 1);
					ParseViewName(a);
					c.AddFrom(a);
				}

				// a now holds the results of whichever of the two branches ran, branch 0's first.
				a.MoveFrom(c);
			}
			finally
			{
				WayPointListCache.Put(c);
			}
		}
		finally
		{
			WayPointListCache.Put(b);
		}
	}

	/// <summary>
	/// Two alternatives: token 530 alone, or a branch gated by a long lookahead set that parses a
	/// sign-prefixed term and then a parameter marker.
	/// </summary>
	protected void ParseTrailingWayPoints(WayPointList a)
	{
		if (a.Count == 0)
			return;
		WayPointList b;
		b = WayPointListCache.Get();
		try
		{
			b.MoveFrom(a);
			WayPointList c;
			c = WayPointListCache.Get();
			try
			{
				a.CopyFrom(b);
				// The single-token branch is checked first, but the second branch is still tried
				// from b afterwards.
				if (CheckLAToken(a, new int[] { 530 }))
				{
					AddWayNode(a, 0);
					Expect(a, 530);
					c.AddFrom(a);
				}

				a.CopyFrom(b);
				if (CheckLAToken(a, new int[] { 166, 379, 158, 250, 289, 450, 169, 349, 126, 402, 577, 481, 167, 76, 495, 112, 332, 37, 401, 100, 87, 237, 208, 508, 454, 25, 437, 93, 318, 355, 195, 71, 137, 384, 235, 274, 201, 434, 173, 504, 393, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 133, 224, 372, 389, 206, 110, 147, 421, 396, 397, 489, 365, 326, 376, 46, 438, 374, 109, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 185, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 3, 98, 151, 197, 272, 544, 155, 425, 238, 403, 191, 27, 413, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 220, 382, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 138, 416, 302, 275, 11, 232, 470, 477, 142, 360, 357, 286, 88, 377, 307, 145, 410, 371, 537, 47, 499, 253, 210, 244, 94, 370, 330, 178, 283, 181, 446, 48, 270, 81, 391, 134, 177, 343, 463, 319, 86, 542, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 129, 168, 103, 408, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 240, 35, 351, 89, 223, 316, 218, 84, 543, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 111, 266, 348, 108, 398, 95, 188, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 268, 40, 412, 119, 160, 72, 6, 44, 506, 56, 9, 284, 143, 52, 523, 385, 183, 400, 420, 184, 509, 345, 380, 417, 149, 538, 301, 341, 299, 271, 445, 395, 207, 1, 51, 364, 507, 418, 292, 293, 310, 8, 439, 451, 24, 17, 441, 369, 444, 327, 256, 99, 230, 276, 96, 64, 300, 298, 456, 115, 267, 324, 460, 127, 83, 21, 199, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73, 165, 182, 375, 436, 29, 159, 252, 352, 186, 447, 70, 131, 202, 43, 431, 154, 49, 16, 79, 124, 462, 366, 214, 359, 245, 259, 41, 279, 483, 502, 339, 65, 323, 226, 453, 225, 10, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 54, 130, 128, 314, 187, 304, 265, 57, 524, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 2, 546, 423, 308, 176, 461, 383, 440, 150, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 148, 281, 455, 58, 476, 459, 494, 280 }))
				{
					AddWayNode(a, 1);
					// The order matters: ParseParameterMarker reads a as ParseSignPrefixedTerm
					// left it, so swapping the two calls would change what it sees.
					ParseSignPrefixedTerm(a);
					ParseParameterMarker(a);
					c.AddFrom(a);
				}

				// Both branches' results are merged back into a for the caller.
				a.MoveFrom(c);
			}
			finally
			{
				WayPointListCache.Put(c);
			}
		}
		finally
		{
			// Released after c, as in the other three methods.
			WayPointListCache.Put(b);
		}
	}
}
