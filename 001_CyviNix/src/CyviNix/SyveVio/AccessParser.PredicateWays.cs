/*
 * Computes which grammar way points a parse can reach next, for predicates, joins and comparisons.
 * Each method takes the current end points in ends, follows every path the lookahead tokens allow,
 * records each choice with AddWayNode, and leaves the reachable end points in ends. AltN methods
 * run each alternative from the same saved start and merge every branch that matched. OptN methods
 * merge a skip path with a taken path. IterN methods repeat a part and collect an exit point after
 * each round. Scratch lists come from Helpers.WayPointListCache and are returned in finally
 * blocks.
 */
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	internal partial class AccessParser : BaseParser
	{
		/// <summary>
		/// Three alternatives, tagged 0 to 2: token 307 then a table source; tokens 78 and 166 then
		/// a table source; or Alt12, token 166, a table source, Opt19, token 313 and a logical
		/// expression. The three lookahead sets are disjoint, so each start point can pass at most
		/// one of the checks.
		/// </summary>
		protected void Alt11(WayPointList ends)
		{
		// With no incoming points there is nothing to extend, so the method returns before taking
		// lists from the cache and ends stays empty. Every method below opens with the same guard.
		if (ends.Count == 0) return;

		var branches = Helpers.WayPointListCache.Get();
		var sp = Helpers.WayPointListCache.Get();
		// sp takes over the incoming points, so ends can be refilled from it before each branch
		// and every branch starts from the same points, whatever earlier branches did to ends.
		sp.MoveFrom(ends);

		try 
		{
			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {307}))
			{
				AddWayNode(ends, 0);
				Expect(ends, 307);
				subTableSourceWayCalc(ends);
				
				// Each matching branch adds its resulting points to branches. Alternatives are not
				// exclusive: every branch whose check passes contributes to the result.
				branches.AddFrom(ends);
			}

			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {78}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 78);
				Expect(ends, 166);
				
				subTableSourceWayCalc(ends);

				branches.AddFrom(ends);
			}
			
			ends.CopyFrom(sp);
			// This set is Alt12's own lookahead ({171, 152, 233}) plus 166. The extra 166 covers
			// Alt12's empty branch, where the next token is already the 166 expected below.
			if (CheckLAToken(ends, new[] {171, 166, 152, 233}))
			{
				AddWayNode(ends, 2);
				Alt12(ends);

				Expect(ends, 166);
				
				subTableSourceWayCalc(ends);
				Opt19(ends);

				Expect(ends, 313);
				expressionLogicalWayCalc(ends);

				branches.AddFrom(ends);
			}
			
			// ends ends up holding the union of all branch results. If no branch matched, it is
			// empty.
			ends.MoveFrom(branches);
		}
		finally
		{
			// Both pooled lists go back in finally, so an exception thrown inside a branch does
			// not leak them from the cache.
			Helpers.WayPointListCache.Put(branches);
			Helpers.WayPointListCache.Put(sp);
		}
		}

		/// <summary>
		/// Either Alt13 (tag 0) or an empty alternative (tag 1) that consumes no token. The empty
		/// alternative is chosen when 166 is next, which Alt11's third branch then expects.
		/// </summary>
		protected void Alt12(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var branches = Helpers.WayPointListCache.Get();
		var sp = Helpers.WayPointListCache.Get();
		sp.MoveFrom(ends);

		try 
		{
			ends.CopyFrom(sp);
			// {171, 152, 233} is the union of Alt13's two branch sets.
			if (CheckLAToken(ends, new[] {171, 152, 233}))
			{
				AddWayNode(ends, 0);
				Alt13(ends);
				
				branches.AddFrom(ends);
			}

			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {166}))
			{
				// Records the empty choice without consuming a token. The points pass on unchanged
				// apart from the way node.
				AddWayNode(ends, 1);
				
				branches.AddFrom(ends);
			}

			ends.MoveFrom(branches);
		}
		finally
		{
			Helpers.WayPointListCache.Put(branches);
			Helpers.WayPointListCache.Put(sp);
		}

		}

		/// <summary>
		/// Either token 152, or Alt14 followed by the optional part in Opt18.
		/// </summary>
		protected void Alt13(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var branches = Helpers.WayPointListCache.Get();
		var sp = Helpers.WayPointListCache.Get();
		sp.MoveFrom(ends);

		try 
		{
			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {152}))
			{
				AddWayNode(ends, 0);
				Expect(ends, 152);
				
				branches.AddFrom(ends);
			}

			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {171, 233}))
			{
				AddWayNode(ends, 1);
				Alt14(ends);

				Opt18(ends);
				
				branches.AddFrom(ends);
			}

			ends.MoveFrom(branches);
		}
		finally
		{
			Helpers.WayPointListCache.Put(branches);
			Helpers.WayPointListCache.Put(sp);
		}

		}

		/// <summary>
		/// Single-token alternatives: 171 is tag 0 and 233 is tag 1.
		/// </summary>
		protected void Alt14(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var branches = Helpers.WayPointListCache.Get();
		var sp = Helpers.WayPointListCache.Get();
		sp.MoveFrom(ends);

		try 
		{
			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {171}))
			{
				AddWayNode(ends, 0);
				Expect(ends, 171);
				
				branches.AddFrom(ends);
			}

			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {233}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 233);
				
				branches.AddFrom(ends);
			}

			ends.MoveFrom(branches);
		}
		finally
		{
			Helpers.WayPointListCache.Put(branches);
			Helpers.WayPointListCache.Put(sp);
		}
		}

		/// <summary>
		/// temp holds the skip path and ends the taken path, and both start from the same points.
		/// The skip path is recorded only when 166 is next, which is the token Alt11 expects after
		/// Alt12. The taken path consumes 207.
		/// </summary>
		protected void Opt18(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var temp = Helpers.WayPointListCache.Get();

		try
		{

			// temp must be copied before ends is changed by the taken path. Otherwise the skip
			// path would start from the wrong points.
			temp.CopyFrom(ends);
			if (CheckLAToken(temp, new[] { 166 }))
			{
				AddWayNode(temp, 0);
			}
			if (CheckLAToken(ends, new[] { 207 }))
			{
				AddWayNode(ends, 1);
				Expect(ends, 207);
			}

			// The result is the union of both paths, so later steps see inputs both with and
			// without the 207.
			ends.AddFrom(temp);
		}
		finally
		{
			Helpers.WayPointListCache.Put(temp);
		}

		}

		/// <summary>
		/// Optional join list. The skip path is kept only when 313 is next, which is the token
		/// Alt11 expects right after Opt19. The taken path is one joined table followed by Iter8
		/// for any further ones.
		/// </summary>
		protected void Opt19(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var temp = Helpers.WayPointListCache.Get();

		try
		{

			temp.CopyFrom(ends);
			if (CheckLAToken(temp, new[] { 313 }))
			{
				AddWayNode(temp, 0);
			}
			// This set is the union of Alt11's three branch lookahead sets: {307}, {78} and {171,
			// 166, 152, 233}.
			if (CheckLAToken(ends, new[] {171, 166, 78, 152, 307, 233}))
			{
				AddWayNode(ends, 1);
				joinedTableWayCalc(ends);
				Iter8(ends);
			}

			ends.AddFrom(temp);
		}
		finally
		{
			Helpers.WayPointListCache.Put(temp);
		}
		}

		/// <summary>
		/// Repeats joined tables. temp collects every point where the repetition may stop. The
		/// zero-round exit is recorded only when 313 is next, the same follow check Opt19 uses.
		/// </summary>
		protected void Iter8(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var temp = Helpers.WayPointListCache.Get();

		try
		{
			temp.CopyFrom(ends);

			if (CheckLAToken(temp, new[] { 313 }))
			{
				AddWayNode(temp, 0);
			}

			// The loop's only exit is ends becoming empty. Each round relies on the check and the
			// joined-table calculation to drop points that cannot continue.
			do
			{
				if (CheckLAToken(ends, new[] {171, 166, 78, 152, 307, 233}))
				{
					AddWayNode(ends, 1);
					joinedTableWayCalc(ends);

					// After each successful round, the points reached are added to temp with tag
					// 0. For example, two rounds give temp exit points after the first and after
					// the second table, plus the zero-round exit if it was recorded.
					ListAddWithWayNode(temp, ends, 0);
				}
			}
			while(ends.Count > 0);

			// temp's collected exits become the result, replacing whatever the loop left in ends.
			ends.MoveFrom(temp);
		}
		finally
		{
			Helpers.WayPointListCache.Put(temp);
		}
		}

		/// <summary>
		/// Optional token 31. The skip path is kept only when the next token is in the union of
		/// Alt15's three branch sets, that is 3, 4 or the keyword-as-identifier tokens.
		/// </summary>
		protected void Opt20(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var temp = Helpers.WayPointListCache.Get();

		try
		{

			temp.CopyFrom(ends);
			if (CheckLAToken(temp, new[] { 3, 19, 18, 4, 15, 14, 191, 13, 171, 87, 54, 11, 17, 16, 233, 12 }))
			{
				AddWayNode(temp, 0);
			}
			if (CheckLAToken(ends, new[] {31}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 31);
			}

			ends.AddFrom(temp);
		}
		finally
		{
			Helpers.WayPointListCache.Put(temp);
		}

		}

		/// <summary>
		/// Optional expression list: one expression, then Iter9 for more. Unlike Opt18 and Opt19,
		/// the skip path is recorded without a follow-token check.
		/// </summary>
		protected void Opt21(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var temp = Helpers.WayPointListCache.Get();

		try
		{

			temp.CopyFrom(ends);
				// Unconditional skip tag, so the empty list is always kept as a possible outcome
				// when input points exist.
				AddWayNode(temp, 0);
			if (CheckLAToken(ends, new[] {141, 375, 133, 225, 264, 143, 345, 101, 398, 124, 55, 86, 331, 19, 397, 125, 66, 218, 183, 120, 72, 294, 351, 169, 123, 49, 111, 380, 216, 315, 176, 9, 146, 147, 374, 75, 44, 316, 342, 121, 336, 297, 16, 399, 12, 168, 92, 281, 150, 10, 269, 386, 204, 368, 181, 122, 414, 392, 393, 361, 301, 372, 23, 370, 85, 357, 246, 39, 212, 69, 151, 78, 8, 234, 384, 160, 149, 47, 174, 383, 214, 61, 88, 145, 282, 52, 263, 139, 232, 300, 262, 154, 97, 173, 132, 21, 91, 260, 349, 400, 100, 415, 95, 241, 83, 350, 76, 126, 172, 248, 130, 308, 165, 3, 425, 230, 32, 186, 184, 285, 199, 334, 271, 81, 77, 222, 40, 208, 167, 127, 18, 409, 278, 250, 406, 213, 220, 116, 356, 353, 261, 389, 373, 283, 119, 403, 367, 24, 228, 185, 221, 366, 329, 153, 258, 156, 25, 247, 60, 108, 152, 385, 295, 65, 404, 304, 270, 354, 219, 98, 190, 38, 14, 82, 358, 229, 27, 71, 200, 223, 330, 109, 390, 335, 131, 137, 378, 142, 79, 57, 293, 13, 291, 239, 170, 226, 420, 422, 419, 322, 333, 46, 249, 89, 80, 332, 17, 347, 68, 292, 197, 63, 224, 217, 364, 192, 113, 340, 118, 179, 136, 339, 243, 344, 84, 394, 73, 67, 37, 2, 56, 377, 180, 369, 144, 41, 421, 22, 240, 388, 395, 107, 233, 405, 94, 135, 50, 318, 33, 164, 259, 117, 29, 194, 381, 158, 396, 413, 159, 341, 376, 410, 277, 338, 274, 317, 391, 182, 418, 28, 360, 411, 267, 268, 286, 320, 276, 1, 365, 303, 231, 245, 211, 251, 74, 42, 275, 273, 90, 244, 102, 62, 5, 175, 110, 193, 407, 252, 191, 87, 343, 359, 53, 51, 140, 157, 371, 387, 134, 227, 348, 161, 104, 48, 106, 177, 20, 424, 129, 26, 321, 58, 99, 362, 189, 355, 235, 54, 254, 43, 299, 207, 205, 417, 70, 93, 209, 96, 59, 171, 178, 287, 114, 272, 236, 11, 31, 238, 105, 103, 290, 162, 280, 242, 34, 128, 363, 328, 408, 298, 155, 198, 187, 166, 7, 296, 30, 266, 253, 6, 402, 288, 279, 412, 337, 265, 210, 257, 196, 401, 319, 188, 115, 15, 302, 346, 382, 352, 36, 215, 416, 284, 201, 379, 195, 138, 45, 289, 163, 4, 423, 237, 64, 112, 256, 35, 255}))
			{
				AddWayNode(ends, 1);
				expressionWayCalc(ends);
				Iter9(ends);
			}

			ends.AddFrom(temp);
		}
		finally
		{
			Helpers.WayPointListCache.Put(temp);
		}

		}

		/// <summary>
		/// Repeats token 307 plus an expression. The zero-round exit is recorded unconditionally,
		/// and each completed round adds its points to temp with tag 0.
		/// </summary>
		protected void Iter9(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var temp = Helpers.WayPointListCache.Get();

		try
		{
			temp.CopyFrom(ends);

				AddWayNode(temp, 0);


			do
			{
				if (CheckLAToken(ends, new[] {307}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 307);
					expressionWayCalc(ends);

					ListAddWithWayNode(temp, ends, 0);
				}
			}
			while(ends.Count > 0);

			ends.MoveFrom(temp);
		}
		finally
		{
			Helpers.WayPointListCache.Put(temp);
		}

		}

		/// <summary>
		/// Three alternatives: token 3 (tag 0), token 4 (tag 1), or a keyword used as an identifier
		/// (tag 2).
		/// </summary>
		protected void Alt15(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var branches = Helpers.WayPointListCache.Get();
		var sp = Helpers.WayPointListCache.Get();
		sp.MoveFrom(ends);

		try 
		{
			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {3}))
			{
				AddWayNode(ends, 0);
				Expect(ends, 3);
				
				branches.AddFrom(ends);
			}

			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {4}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 4);
				
				branches.AddFrom(ends);
			}

			// keywordAsIdentifier
			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {19, 18, 17, 15, 12, 14, 191, 13, 171, 87, 54, 11, 16, 233}))
			{
				AddWayNode(ends, 2);
				keywordAsIdentifierWayCalc(ends);

				branches.AddFrom(ends);
			}

			ends.MoveFrom(branches);
		}
		finally
		{
			Helpers.WayPointListCache.Put(branches);
			Helpers.WayPointListCache.Put(sp);
		}
		}

		/// <summary>
		/// Same shape as Iter9: any number of 307 tokens, each followed by an expression. Stopping
		/// is allowed before the first round and after every round.
		/// </summary>
		protected void Iter10(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var temp = Helpers.WayPointListCache.Get();

		try
		{
			temp.CopyFrom(ends);

				AddWayNode(temp, 0);


			do
			{
				if (CheckLAToken(ends, new[] {307}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 307);
					expressionWayCalc(ends);

					ListAddWithWayNode(temp, ends, 0);
				}
			}
			while(ends.Count > 0);

			ends.MoveFrom(temp);
		}
		finally
		{
			Helpers.WayPointListCache.Put(temp);
		}

		}

		/// <summary>
		/// Repeats token 28 followed by expressionNot. Every round's end is collected in temp as a
		/// possible stop, and the zero-round exit is recorded without a lookahead check.
		/// </summary>
		protected void Iter11(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var temp = Helpers.WayPointListCache.Get();

		try
		{
			temp.CopyFrom(ends);

				AddWayNode(temp, 0);


			do
			{
				if (CheckLAToken(ends, new[] {28}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 28);
					expressionNotWayCalc(ends);

					ListAddWithWayNode(temp, ends, 0);
				}
			}
			while(ends.Count > 0);

			ends.MoveFrom(temp);
		}
		finally
		{
			Helpers.WayPointListCache.Put(temp);
		}

		}
		/// <summary>
		/// Either a 194 prefix followed by expressionNot (tag 0), or a comparison expression (tag
		/// 1).
		/// </summary>
		protected void Alt16(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var branches = Helpers.WayPointListCache.Get();
		var sp = Helpers.WayPointListCache.Get();
		sp.MoveFrom(ends);

		try 
		{
			ends.CopyFrom(sp);
			// The prefix branch is refused when the token after 194 is 173, 39 or 147. Those are
			// the tokens Alt18's branches 2 to 4 accept after an optional 194. For input 194 173,
			// only the comparison branch proceeds, because 194 is also in its set.
			if (CheckLA2NotToken(ends, new[] { 173, 39, 147 }))
			{
				if (CheckLAToken(ends, new[] {194}))
				{
					AddWayNode(ends, 0);
					Expect(ends, 194);
					expressionNotWayCalc(ends);
					
					branches.AddFrom(ends);
				}
			}

			// expressionCompare
			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {141, 375, 133, 225, 264, 143, 345, 101, 398, 124, 55, 86, 331, 19, 397, 125, 66, 218, 183, 120, 72, 294, 351, 169, 123, 49, 111, 380, 216, 315, 176, 9, 146, 147, 374, 75, 44, 316, 342, 121, 336, 297, 16, 399, 12, 168, 92, 281, 150, 10, 269, 386, 204, 368, 181, 122, 414, 392, 393, 361, 301, 372, 23, 370, 85, 357, 246, 39, 212, 69, 151, 78, 8, 234, 384, 160, 149, 47, 174, 383, 214, 61, 88, 145, 282, 52, 263, 139, 232, 300, 262, 154, 97, 173, 132, 21, 91, 260, 349, 400, 100, 415, 95, 241, 83, 350, 76, 126, 172, 248, 130, 308, 165, 3, 425, 230, 32, 186, 184, 285, 199, 334, 271, 81, 77, 222, 40, 208, 167, 127, 18, 409, 278, 250, 406, 213, 220, 116, 356, 353, 261, 389, 373, 283, 119, 403, 367, 24, 228, 185, 221, 366, 329, 153, 258, 156, 25, 247, 60, 108, 152, 385, 295, 65, 404, 304, 270, 354, 219, 98, 190, 38, 14, 82, 358, 229, 27, 71, 200, 223, 330, 109, 390, 335, 131, 137, 378, 142, 79, 57, 293, 13, 291, 239, 170, 226, 420, 422, 419, 322, 333, 46, 249, 89, 80, 332, 17, 347, 68, 292, 197, 63, 224, 217, 364, 192, 113, 340, 118, 179, 136, 339, 243, 344, 84, 394, 73, 67, 37, 2, 56, 377, 180, 369, 144, 41, 421, 22, 240, 388, 395, 107, 233, 405, 94, 135, 50, 318, 33, 164, 259, 117, 29, 194, 381, 158, 396, 413, 159, 341, 376, 410, 277, 338, 274, 317, 391, 182, 418, 28, 360, 411, 267, 268, 286, 320, 276, 1, 365, 303, 231, 245, 211, 251, 74, 42, 275, 273, 90, 244, 102, 62, 5, 175, 110, 193, 407, 252, 191, 87, 343, 359, 53, 51, 140, 157, 371, 387, 134, 227, 348, 161, 104, 48, 106, 177, 20, 424, 129, 26, 321, 58, 99, 362, 189, 355, 235, 54, 254, 43, 299, 207, 205, 417, 70, 93, 209, 96, 59, 171, 178, 287, 114, 272, 236, 11, 31, 238, 105, 103, 290, 162, 280, 242, 34, 128, 363, 328, 408, 298, 155, 198, 187, 166, 7, 296, 30, 266, 253, 6, 402, 288, 279, 412, 337, 265, 210, 257, 196, 401, 319, 188, 115, 15, 302, 346, 382, 352, 36, 215, 416, 284, 201, 379, 195, 138, 45, 289, 163, 4, 423, 237, 64, 112, 256, 35, 255}))
			{
				AddWayNode(ends, 1);
				expressionCompareWayCalc(ends);

				branches.AddFrom(ends);
			}

			ends.MoveFrom(branches);
		}
		finally
		{
			Helpers.WayPointListCache.Put(branches);
			Helpers.WayPointListCache.Put(sp);
		}
		}

		/// <summary>
		/// Either a comparison right part directly (tag 0) or an additive expression with an
		/// optional right part (tag 1).
		/// </summary>
		protected void Alt17(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var branches = Helpers.WayPointListCache.Get();
		var sp = Helpers.WayPointListCache.Get();
		sp.MoveFrom(ends);

		try 
		{
			// expressionCompareRightPart
			ends.CopyFrom(sp);
			// Setting fStrictLogicalExpressions disables this branch, so a right part can then
			// follow only an expressionAdd through Opt22. The token set equals the union of
			// Alt18's five branch checks.
			if (!fStrictLogicalExpressions && CheckLAToken(ends, new[] {318, 194, 320, 173, 317, 164, 315, 39, 319, 147, 316}))
			{
				AddWayNode(ends, 0);
				expressionCompareRightPartWayCalc(ends);

				branches.AddFrom(ends);
			}

			// expressionAdd
			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {141, 375, 133, 225, 264, 143, 345, 101, 398, 124, 55, 86, 331, 19, 125, 66, 218, 183, 120, 72, 294, 351, 169, 49, 111, 380, 216, 176, 9, 146, 374, 75, 44, 342, 121, 336, 297, 16, 399, 12, 168, 92, 281, 150, 10, 269, 386, 204, 368, 181, 122, 414, 392, 393, 85, 361, 301, 372, 23, 370, 160, 357, 246, 39, 212, 69, 220, 78, 8, 234, 384, 149, 47, 174, 383, 214, 61, 88, 145, 282, 52, 263, 139, 232, 300, 262, 154, 97, 173, 132, 110, 91, 260, 349, 400, 100, 415, 95, 241, 83, 350, 76, 126, 172, 248, 130, 308, 165, 3, 425, 230, 32, 186, 184, 285, 199, 334, 271, 81, 77, 222, 40, 208, 167, 127, 18, 112, 409, 278, 250, 406, 213, 116, 356, 353, 261, 389, 373, 283, 119, 403, 367, 24, 228, 185, 221, 366, 329, 153, 258, 156, 25, 247, 60, 108, 152, 385, 295, 65, 404, 304, 270, 354, 219, 268, 98, 190, 38, 14, 82, 358, 229, 27, 71, 200, 223, 330, 109, 390, 335, 131, 137, 378, 142, 79, 57, 293, 13, 291, 239, 170, 226, 420, 422, 419, 322, 333, 46, 249, 89, 80, 332, 17, 347, 68, 201, 292, 197, 63, 224, 217, 364, 192, 113, 340, 118, 179, 136, 339, 243, 344, 84, 394, 73, 67, 37, 2, 56, 377, 180, 369, 144, 41, 421, 22, 240, 388, 395, 107, 233, 405, 94, 135, 50, 193, 21, 33, 164, 259, 159, 117, 29, 194, 381, 158, 396, 413, 105, 341, 376, 410, 277, 338, 274, 20, 391, 182, 418, 28, 360, 411, 267, 397, 286, 53, 276, 1, 365, 303, 231, 245, 211, 251, 74, 42, 275, 273, 90, 244, 102, 62, 5, 175, 407, 252, 191, 87, 343, 359, 51, 140, 157, 371, 387, 134, 227, 348, 161, 104, 48, 106, 177, 424, 129, 26, 321, 58, 99, 362, 189, 355, 235, 54, 254, 43, 299, 207, 205, 417, 70, 93, 209, 96, 59, 171, 178, 287, 114, 272, 236, 11, 31, 238, 103, 290, 162, 280, 242, 34, 128, 363, 328, 408, 298, 155, 198, 187, 166, 7, 296, 30, 266, 253, 6, 402, 288, 279, 412, 337, 265, 210, 257, 196, 401, 188, 115, 15, 302, 346, 382, 352, 36, 215, 416, 284, 151, 379, 195, 138, 45, 289, 163, 4, 423, 237, 64, 123, 256, 35, 255}))
			{
				AddWayNode(ends, 1);
				expressionAddWayCalc(ends);
				Opt22(ends);

				branches.AddFrom(ends);
			}

			ends.MoveFrom(branches);
		}
		finally
		{
			Helpers.WayPointListCache.Put(branches);
			Helpers.WayPointListCache.Put(sp);
		}

		}

		/// <summary>
		/// Optional comparison right part after an additive expression. The skip path is recorded
		/// unconditionally, and the taken path uses the same token set as Alt17's branch 0.
		/// </summary>
		protected void Opt22(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var temp = Helpers.WayPointListCache.Get();

		try
		{

			temp.CopyFrom(ends);
				AddWayNode(temp, 0);
			if (CheckLAToken(ends, new[] {318, 194, 320, 173, 317, 164, 315, 39, 319, 147, 316}))
			{
				AddWayNode(ends, 1);
				expressionCompareRightPartWayCalc(ends);
			}

			ends.AddFrom(temp);
		}
		finally
		{
			Helpers.WayPointListCache.Put(temp);
		}
		}

		/// <summary>
		/// Five alternatives, tagged 0 to 4: a comparison operator with another operand; 164,
		/// optional 194, 196; optional 194, 173, operand, optional 111 part; optional 194, 39,
		/// operand, 28, operand; optional 194, 147, then a parenthesised Alt19 between 308 and 309.
		/// </summary>
		protected void Alt18(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var branches = Helpers.WayPointListCache.Get();
		var sp = Helpers.WayPointListCache.Get();
		sp.MoveFrom(ends);

		try 
		{
			// comparisonOperator
			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {317, 315, 318, 316, 320, 319}))
			{
				AddWayNode(ends, 0);
				comparisonOperatorWayCalc(ends);
				expressionCompareWayCalc(ends);

				branches.AddFrom(ends);
			}

			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {164}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 164);
				Opt23(ends);
				Expect(ends, 196);
				
				branches.AddFrom(ends);
			}

			ends.CopyFrom(sp);
			// Branches 2, 3 and 4 all accept 194 first, so on 194 all three proceed together.
			// Their Opt calls then take the 194, and the Expect for each branch's own token
			// decides which branch results survive before merging.
			if (CheckLAToken(ends, new[] {194, 173}))
			{
				AddWayNode(ends, 2);
				Opt24(ends);

				Expect(ends, 173);
				expressionAddWayCalc(ends);
				Opt25(ends);
				
				branches.AddFrom(ends);
			}

			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {194, 39}))
			{
				AddWayNode(ends, 3);
				Opt26(ends);
				Expect(ends, 39);
				expressionAddWayCalc(ends);
				Expect(ends, 28);
				expressionAddWayCalc(ends);
				
				branches.AddFrom(ends);
			}

			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {147, 194}))
			{
				AddWayNode(ends, 4);
				Opt27(ends);

				Expect(ends, 147);
				Expect(ends, 308);
				Alt19(ends);

				Expect(ends, 309);
				
				branches.AddFrom(ends);
			}

			ends.MoveFrom(branches);
		}
		finally
		{
			Helpers.WayPointListCache.Put(branches);
			Helpers.WayPointListCache.Put(sp);
		}
		}

		/// <summary>
		/// Optional 194 between 164 and 196. The skip path is recorded only when 196 is next,
		/// matching Alt18's following Expect.
		/// </summary>
		protected void Opt23(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var temp = Helpers.WayPointListCache.Get();

		try
		{

			temp.CopyFrom(ends);
			if (CheckLAToken(temp, new[] { 196 }))
			{
				AddWayNode(temp, 0);
			}
			if (CheckLAToken(ends, new[] {194}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 194);
			}

			ends.AddFrom(temp);
		}
		finally
		{
			Helpers.WayPointListCache.Put(temp);
		}
		}

		/// <summary>
		/// Optional 194 before 173. The skip path needs 173 next, the token Alt18's branch 2
		/// expects right after.
		/// </summary>
		protected void Opt24(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var temp = Helpers.WayPointListCache.Get();

		try
		{

			temp.CopyFrom(ends);
			if (CheckLAToken(temp, new[] { 173 }))
			{
				AddWayNode(temp, 0);
			}
			if (CheckLAToken(ends, new[] {194}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 194);
			}

			ends.AddFrom(temp);
		}
		finally
		{
			Helpers.WayPointListCache.Put(temp);
		}
		}

		/// <summary>
		/// Optional tail of token 111 plus another additive operand. The skip path is taken without
		/// a follow check.
		/// </summary>
		protected void Opt25(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var temp = Helpers.WayPointListCache.Get();

		try
		{

			temp.CopyFrom(ends);
				AddWayNode(temp, 0);
			if (CheckLAToken(ends, new[] {111}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 111);
				expressionAddWayCalc(ends);
			}

			ends.AddFrom(temp);
		}
		finally
		{
			Helpers.WayPointListCache.Put(temp);
		}

		}

		/// <summary>
		/// Optional 194 before 39. The skip path is kept only when 39 follows, matching Alt18's
		/// branch 3.
		/// </summary>
		protected void Opt26(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var temp = Helpers.WayPointListCache.Get();

		try
		{

			temp.CopyFrom(ends);
			if (CheckLAToken(temp, new[] { 39 }))
			{
				AddWayNode(temp, 0);
			}
			if (CheckLAToken(ends, new[] {194}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 194);
			}

			ends.AddFrom(temp);
		}
		finally
		{
			Helpers.WayPointListCache.Put(temp);
		}
		}

		/// <summary>
		/// Optional 194 before 147. The skip path needs 147 next, the token Alt18's branch 4
		/// expects after it.
		/// </summary>
		protected void Opt27(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var temp = Helpers.WayPointListCache.Get();

		try
		{

			temp.CopyFrom(ends);
			if (CheckLAToken(temp, new[] { 147 }))
			{
				AddWayNode(temp, 0);
			}
			if (CheckLAToken(ends, new[] {194}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 194);
			}

			ends.AddFrom(temp);
		}
		finally
		{
			Helpers.WayPointListCache.Put(temp);
		}
		}

		/// <summary>
		/// Contents of the parentheses: a sub-select (tag 0) or an expression list (tag 1). Tokens
		/// 240 and 308 appear in both sets, so on those tokens both branches are followed and their
		/// results merged.
		/// </summary>
		protected void Alt19(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var branches = Helpers.WayPointListCache.Get();
		var sp = Helpers.WayPointListCache.Get();
		sp.MoveFrom(ends);

		try 
		{
			// subSelectStatement
			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {240, 308}))
			{
				AddWayNode(ends, 0);
				subSelectStatementWayCalc(ends);
				
				branches.AddFrom(ends);
			}

			// expressionsList
			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {141, 375, 133, 225, 264, 143, 345, 101, 398, 124, 55, 86, 331, 19, 397, 125, 66, 218, 183, 120, 72, 294, 351, 169, 123, 49, 111, 380, 216, 315, 176, 9, 146, 147, 374, 75, 44, 316, 342, 121, 336, 297, 16, 399, 12, 168, 92, 281, 150, 10, 269, 386, 204, 368, 181, 122, 414, 392, 393, 361, 301, 372, 23, 370, 85, 357, 246, 39, 212, 69, 151, 78, 8, 234, 384, 160, 149, 47, 174, 383, 214, 61, 88, 145, 282, 52, 263, 139, 232, 300, 262, 154, 97, 173, 132, 21, 91, 260, 349, 400, 100, 415, 95, 241, 83, 350, 76, 126, 172, 248, 130, 308, 165, 3, 425, 230, 32, 186, 184, 285, 199, 334, 271, 81, 77, 222, 40, 208, 167, 127, 18, 409, 278, 250, 406, 213, 220, 116, 356, 353, 261, 389, 373, 283, 119, 403, 367, 24, 228, 185, 221, 366, 329, 153, 258, 156, 25, 247, 60, 108, 152, 385, 295, 65, 404, 304, 270, 354, 219, 98, 190, 38, 14, 82, 358, 229, 27, 71, 200, 223, 330, 109, 390, 335, 131, 137, 378, 142, 79, 57, 293, 13, 291, 239, 170, 226, 420, 422, 419, 322, 333, 46, 249, 89, 80, 332, 17, 347, 68, 292, 197, 63, 224, 217, 364, 192, 113, 340, 118, 179, 136, 339, 243, 344, 84, 394, 73, 67, 37, 2, 56, 377, 180, 369, 144, 41, 421, 22, 240, 388, 395, 107, 233, 405, 94, 135, 50, 318, 33, 164, 259, 117, 29, 194, 381, 158, 396, 413, 159, 341, 376, 410, 277, 338, 274, 317, 391, 182, 418, 28, 360, 411, 267, 268, 286, 320, 276, 1, 365, 303, 231, 245, 211, 251, 74, 42, 275, 273, 90, 244, 102, 62, 5, 175, 110, 193, 407, 252, 191, 87, 343, 359, 53, 51, 140, 157, 371, 387, 134, 227, 348, 161, 104, 48, 106, 177, 20, 424, 129, 26, 321, 58, 99, 362, 189, 355, 235, 54, 254, 43, 299, 207, 205, 417, 70, 93, 209, 96, 59, 171, 178, 287, 114, 272, 236, 11, 31, 238, 105, 103, 290, 162, 280, 242, 34, 128, 363, 328, 408, 298, 155, 198, 187, 166, 7, 296, 30, 266, 253, 6, 402, 288, 279, 412, 337, 265, 210, 257, 196, 401, 319, 188, 115, 15, 302, 346, 382, 352, 36, 215, 416, 284, 201, 379, 195, 138, 45, 289, 163, 4, 423, 237, 64, 112, 256, 35, 255}))
			{
				AddWayNode(ends, 1);
				expressionsListWayCalc(ends);
				
				branches.AddFrom(ends);
			}

			ends.MoveFrom(branches);
		}
		finally
		{
			Helpers.WayPointListCache.Put(branches);
			Helpers.WayPointListCache.Put(sp);
		}
		}

		/// <summary>
		/// One branch per token 315 to 320, tagged 0 to 5 in that order. The token set is the same
		/// one Alt18 checks before its comparison-operator branch.
		/// </summary>
		protected void Alt20(WayPointList ends)
		{
		if (ends.Count == 0) return;

		var branches = Helpers.WayPointListCache.Get();
		var sp = Helpers.WayPointListCache.Get();
		sp.MoveFrom(ends);

		try 
		{
			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {315}))
			{
				AddWayNode(ends, 0);
				Expect(ends, 315);
				
				branches.AddFrom(ends);
			}

			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {316}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 316);
				
				branches.AddFrom(ends);
			}

			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {317}))
			{
				AddWayNode(ends, 2);
				Expect(ends, 317);
				
				branches.AddFrom(ends);
			}

			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {318}))
			{
				AddWayNode(ends, 3);
				Expect(ends, 318);
				
				branches.AddFrom(ends);
			}

			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {319}))
			{
				AddWayNode(ends, 4);
				Expect(ends, 319);
				
				branches.AddFrom(ends);
			}

			ends.CopyFrom(sp);
			if (CheckLAToken(ends, new[] {320}))
			{
				AddWayNode(ends, 5);
				Expect(ends, 320);
				
				branches.AddFrom(ends);
			}

			ends.MoveFrom(branches);
		}
		finally
		{
			Helpers.WayPointListCache.Put(branches);
			Helpers.WayPointListCache.Put(sp);
		}
		}
	}
}
