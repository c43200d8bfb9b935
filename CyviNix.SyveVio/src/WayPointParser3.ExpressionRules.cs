/*
 * Parses a token stream along every path that is still possible at once. Each method takes a set
 * of way points and tries each of its alternatives from a saved copy of that set. It keeps the way
 * points that get through each alternative and hands their union back in the same list. A branch
 * is entered only when CheckLAToken accepts one of its listed lookahead tokens, AddWayNode records
 * the branch's index, and Expect checks each further required token in turn. Alternatives are not
 * exclusive, so several may survive together and the caller receives all of them, while every
 * scratch list taken from WayPointListCache is put back in a finally block.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

#pragma warning disable 1591

internal partial class WayPointParser3: BaseParser
{	
	/// <summary>
	/// Tries twenty alternatives, numbered 0 to 19 in branch order, each from the same starting way
	/// points. The survivors of every matching branch are merged into result, so an input that fits
	/// two branches leaves way points for both. An empty input list returns at once without taking
	/// anything from the cache.
	/// </summary>
	protected void ParseExpression(WayPointList ways) 
		{
			if (ways.Count == 0)
				return;
			
			// start keeps the entry way points for the whole method so that every branch can
			// restart from exactly the same positions.
			WayPointList start = WayPointListCache.Get();
			
			try
			{
				start.MoveFrom(ways);
		
				// result gathers the way points that get through any branch; it is handed back to
				// ways only after all branches have run, so no branch ever sees another branch's
				// survivors.
				WayPointList result = WayPointListCache.Get();
				
				try
				{
					// Each branch first restores ways from start, because the previous branch has
					// advanced or filtered it; without this reset a branch would continue from
					// wherever the last one stopped.
					ways.CopyFrom(start);

					// Branches 0 and 4 share lookahead 524, so both are tried on the same input:
					// this one continues with an expression and ParseOptionalTail2, while branch 4
					// continues with table references and a required 525.
					if (CheckLAToken(ways, new int[] {524}))
					{
						// The number given to AddWayNode is the branch's position in this method,
						// so inserting or reordering a branch changes the index recorded for every
						// later branch.
						AddWayNode(ways, 0);

						Expect(ways, 524);

						// A full expression inside the parentheses, as the parse pass reads it
						// (ParseExpressionTerm).
						ParseExpression2(ways);

						// The tail either closes at once with 525 or takes 14, another expression,
						// any further repetitions and then 525, so the closing 525 belongs to the
						// tail rather than to this branch.
						ParseOptionalTail2(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					// The lookahead sets of branches 1, 2, 3 and 5 overlap (98 is in the sets of
					// both branch 1 and branch 2, for example), so one token can open several of
					// these branches and each can add way points.
					if (CheckLAToken(ways, new int[] {98, 110, 9, 97, 94, 3, 95, 99, 262, 8, 376, 102, 375, 348, 2, 100, 388, 101, 6, 103, 7, 371, 568}))
					{
						AddWayNode(ways, 1);

						ParseCollate(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 395, 170, 468, 135, 26, 38, 500, 45, 48, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 323, 426, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 380, 57, 192, 82, 276, 248, 236, 487, 425, 449, 199, 224, 407, 399, 296, 210, 505, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 547, 200, 254, 244, 171, 17, 178, 81, 25, 483, 385, 488, 21, 99, 466, 108, 338, 118, 75, 355, 411, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 250, 342, 229, 503, 55, 72, 474, 56, 371, 46, 219, 484, 451, 175, 50, 473, 504, 80, 37, 266, 126, 377, 173, 197, 164, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 41, 165, 502, 553, 346, 427, 291, 405, 360, 394, 144, 208, 424, 356, 115, 307, 29, 96, 493, 397, 131, 300, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 53, 445, 264, 273, 461, 177, 187, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 149, 255, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 316, 336, 77, 20, 30, 122, 435, 227, 311, 304, 327, 213, 67, 198, 279, 441, 238, 89, 349, 387, 159, 251, 18, 148, 141, 188, 216, 348, 76, 166, 310, 368, 331, 350, 228, 382, 280, 415, 494, 351, 446, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 66, 147, 467, 462, 88, 140, 308, 408, 205, 252, 127, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 545, 370, 263, 16, 332, 352, 97, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 490, 286, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 64, 568, 265, 104, 65, 259, 157, 193, 321, 275, 429, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 295, 507, 302, 335, 309, 154, 107, 353, 459, 344, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 123, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 322, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 282, 367, 450, 217, 416, 389, 129, 440, 301, 43, 142, 36, 375, 285, 430, 34, 92, 511, 443, 120, 231, 195, 464, 270, 444, 469, 155, 303, 419, 209, 457, 69, 256, 90, 376, 4, 124, 510, 512, 267, 269, 83, 167}))
					{
						AddWayNode(ways, 2);

						// Branch 2 hands the whole match to ParseCondition; its lookahead set is
						// only a gate and consumes nothing.
						ParseCondition(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					// Branches 3 and 5 test long lookahead sets; whichever of
					// ParseParenthesizedSubQuery and ParseSubQueryTerm leaves way points adds them
					// to result.
					if (CheckLAToken(ways, new int[] {400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 474, 395, 170, 468, 135, 26, 38, 500, 45, 48, 189, 222, 501, 70, 225, 130, 202, 249, 32, 113, 362, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 149, 100, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 57, 192, 82, 276, 248, 446, 236, 487, 425, 449, 199, 224, 407, 399, 296, 210, 505, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 547, 200, 254, 244, 171, 17, 178, 81, 25, 483, 385, 335, 21, 99, 466, 108, 338, 111, 75, 221, 411, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 250, 342, 340, 229, 503, 55, 355, 72, 95, 127, 56, 371, 46, 219, 484, 451, 175, 50, 473, 504, 80, 37, 266, 126, 377, 173, 197, 164, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 41, 165, 327, 553, 346, 427, 291, 405, 360, 394, 144, 208, 241, 424, 356, 115, 307, 29, 96, 493, 397, 131, 300, 206, 163, 177, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 429, 280, 445, 264, 273, 461, 220, 187, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 255, 322, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 316, 336, 77, 20, 30, 348, 488, 122, 435, 311, 304, 97, 213, 67, 502, 198, 279, 441, 378, 89, 349, 387, 159, 251, 18, 148, 141, 188, 216, 295, 76, 166, 310, 368, 53, 350, 228, 382, 277, 112, 415, 494, 351, 331, 119, 458, 28, 306, 138, 271, 436, 246, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 381, 433, 66, 147, 467, 462, 88, 140, 308, 408, 205, 252, 263, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 545, 370, 16, 101, 426, 352, 294, 477, 312, 365, 79, 432, 268, 227, 185, 161, 93, 328, 133, 44, 234, 78, 230, 490, 286, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 64, 568, 265, 104, 65, 259, 157, 193, 321, 275, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 323, 507, 302, 123, 309, 154, 107, 353, 459, 344, 239, 281, 366, 143, 453, 215, 418, 475, 5, 442, 472, 380, 403, 290, 121, 60, 272, 478, 74, 27, 23, 409, 238, 480, 347, 486, 496, 118, 24, 497, 428, 325, 320, 282, 367, 450, 217, 482, 416, 389, 129, 440, 301, 43, 142, 36, 375, 285, 430, 34, 92, 212, 511, 443, 120, 231, 195, 464, 160, 270, 444, 332, 469, 155, 303, 419, 209, 457, 69, 256, 90, 376, 4, 124, 510, 512, 267, 269, 83, 167}))
					{
						AddWayNode(ways, 3);

						ParseParenthesizedSubQuery(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {524}))
					{
						AddWayNode(ways, 4);

						Expect(ways, 524);

						ParseTableReferences(ways);

						// Unlike branch 0, branch 4 requires the closing 525 directly after
						// ParseTableReferences instead of delegating it to a tail rule.
						Expect(ways, 525);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 474, 395, 170, 468, 135, 26, 38, 500, 45, 48, 189, 222, 501, 70, 225, 130, 202, 249, 32, 113, 362, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 149, 100, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 57, 192, 82, 276, 248, 446, 236, 487, 425, 449, 199, 224, 407, 399, 296, 210, 505, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 547, 200, 254, 244, 171, 17, 178, 81, 25, 483, 385, 335, 21, 99, 466, 108, 338, 111, 75, 221, 411, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 250, 342, 340, 229, 503, 55, 355, 72, 95, 127, 56, 371, 46, 219, 484, 451, 175, 50, 473, 504, 80, 37, 266, 126, 377, 173, 197, 164, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 41, 165, 327, 553, 346, 427, 291, 405, 360, 394, 144, 208, 241, 424, 356, 115, 307, 29, 96, 493, 397, 131, 300, 206, 163, 177, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 429, 280, 445, 264, 273, 461, 220, 187, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 255, 322, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 316, 336, 77, 20, 30, 348, 488, 122, 435, 311, 304, 97, 213, 67, 502, 198, 279, 441, 378, 89, 349, 387, 159, 251, 18, 148, 141, 188, 216, 295, 76, 166, 310, 368, 53, 350, 228, 382, 277, 112, 415, 494, 351, 331, 119, 458, 28, 306, 138, 271, 436, 246, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 381, 433, 66, 147, 467, 462, 88, 140, 308, 408, 205, 252, 263, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 545, 370, 16, 101, 426, 352, 294, 477, 312, 365, 79, 432, 268, 227, 185, 161, 93, 328, 133, 44, 234, 78, 230, 490, 286, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 64, 568, 265, 104, 65, 259, 157, 193, 321, 275, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 323, 507, 302, 123, 309, 154, 107, 353, 459, 344, 239, 281, 366, 143, 453, 215, 418, 475, 5, 442, 472, 380, 403, 290, 121, 60, 272, 478, 74, 27, 23, 409, 238, 480, 347, 486, 496, 118, 24, 497, 428, 325, 320, 282, 367, 450, 217, 482, 416, 389, 129, 440, 301, 43, 142, 36, 375, 285, 430, 34, 92, 212, 511, 443, 120, 231, 195, 464, 160, 270, 444, 332, 469, 155, 303, 419, 209, 457, 69, 256, 90, 376, 4, 124, 510, 512, 267, 269, 83, 167}))
					{
						AddWayNode(ways, 5);

						ParseSubQueryTerm(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					// Branches 6 to 11 are each gated by a different single token (72, 73, 162,
					// 367, 293, 380), so among these six at most one is entered for a given
					// lookahead.
					if (CheckLAToken(ways, new int[] {72}))
					{
						AddWayNode(ways, 6);

						ParseFunctionArguments(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {73}))
					{
						AddWayNode(ways, 7);

						ParseCaseWhen(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {162}))
					{
						AddWayNode(ways, 8);

						ParseCastArgs(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {367}))
					{
						AddWayNode(ways, 9);

						ParseCoalesce(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {293}))
					{
						AddWayNode(ways, 10);

						ParseTrimFunction(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {380}))
					{
						AddWayNode(ways, 11);

						ParseSubstring(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					// Branches 12 to 15 all require lookahead 544, so all four sub-rules run on
					// the same positions and each one that parses keeps its way points under its
					// own index.
					if (CheckLAToken(ways, new int[] {544}))
					{
						AddWayNode(ways, 12);

						ParseExtractFunction(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {544}))
					{
						AddWayNode(ways, 13);

						ParseTimestampFunction(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {544}))
					{
						AddWayNode(ways, 14);

						ParseRowExpression(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {544}))
					{
						AddWayNode(ways, 15);

						ParseValuesClause(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					// Branch 16 is the only branch gated by 543 alone, although 543 also appears
					// in the large sets of branches 2, 3 and 5.
					if (CheckLAToken(ways, new int[] {543}))
					{
						AddWayNode(ways, 16);

						ParseFetchClause(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					// Branches 17 to 19 accept a lone token each (10, 12 and 11) and call no
					// sub-rule.
					if (CheckLAToken(ways, new int[] {10}))
					{
						AddWayNode(ways, 17);

						Expect(ways, 10);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {12}))
					{
						AddWayNode(ways, 18);

						Expect(ways, 12);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {11}))
					{
						AddWayNode(ways, 19);

						Expect(ways, 11);

						result.AddFrom(ways);
					}
				
					// ways is refilled from result only here, after every branch has been tried
					// from start.
					ways.MoveFrom(result);
				}
				finally
				{
					// The inner finally returns result before the outer one returns start, so both
					// lists go back to the cache even when a sub-rule throws.
					WayPointListCache.Put(result);
				}
			}
			finally
			{
				WayPointListCache.Put(start);
			}
			return;
		}
	
	/// <summary>
	/// Two alternatives from the same positions: node 0 for an immediate 525, and node 1 for 14, an
	/// expression, any further repetitions and a closing 525. For example, after the expression in
	/// branch 0 of ParseExpression, a following 525 is taken by node 0 and a following 14 by node
	/// 1.
	/// </summary>
	protected void ParseOptionalTail2(WayPointList ways) 
		{
			if (ways.Count == 0)
				return;
			
			WayPointList start = WayPointListCache.Get();
			
			try
			{
				start.MoveFrom(ways);		

				WayPointList result = WayPointListCache.Get();
				
				try
				{
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {525}))
					{
						AddWayNode(ways, 0);

						Expect(ways, 525);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {14}))
					{
						AddWayNode(ways, 1);

						Expect(ways, 14);

						ParseExpression2(ways);

						// Any further pairs of 14 and an expression are taken here before the
						// closing 525 is required.
						ParseCommaSeparatedItems3(ways);

						Expect(ways, 525);

						result.AddFrom(ways);
					}
				
					ways.MoveFrom(result);
					
				}
				finally
				{
					WayPointListCache.Put(result);
				}
			}
			finally
			{
				WayPointListCache.Put(start);
			}
			return;
		}
	
	/// <summary>
	/// A repetition rather than a choice. result starts as a copy of the incoming way points, and
	/// each pass of the loop takes one more 14 followed by an expression and adds the survivors to
	/// result. As a result, result can hold way points for several repetition counts at once.
	/// </summary>
	protected void ParseCommaSeparatedItems3(WayPointList ways) 
		{
			if (ways.Count == 0)
				return;
			
			WayPointList result = WayPointListCache.Get();
			
			try
			{
				result.CopyFrom(ways);

				// When 525 already follows, node 0 is marked on result to show where zero
				// repetitions stop.
				if (CheckLAToken(result, new int[] {525}))
				{
					AddWayNode(result, 0);
				}
			
				// The loop stops only when ways is empty, so it depends on the lookahead check and
				// the parse calls dropping way points that cannot go on. ways keeps its advanced
				// positions between passes, so for 14, expression, 14, expression, 525 the first
				// pass ends after one pair and the second after two.
				do
				{
					if (CheckLAToken(ways, new int[] {14}))
					{
						// Node 1 marks one more repetition, and ListAddWithWayNode adds the
						// survivors to result with node 0 as the point where repetition may end.
						AddWayNode(ways, 1);

						Expect(ways, 14);

						ParseExpression2(ways);

						ListAddWithWayNode(result, ways, 0);
					}
				
				} while (ways.Count != 0);

				// ways receives everything gathered in result, including the copy made on entry.
				ways.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
			return;
		}

	/// <summary>
	/// Twenty-three alternatives, nodes 0 to 22. Most accept one token. Four hand off to
	/// ParseComparisonOperator4, one to ParseKeywordPhrase, and four start with 568 and differ only
	/// in the token that must follow it.
	/// </summary>
	protected void ParsePrimary(WayPointList ways) 
		{
			if (ways.Count == 0)
				return;
			
			WayPointList start = WayPointListCache.Get();

			try
			{
				start.MoveFrom(ways);

				WayPointList result = WayPointListCache.Get();
				
				try
				{
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {2}))
					{
						AddWayNode(ways, 0);

						Expect(ways, 2);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {3}))
					{
						AddWayNode(ways, 1);

						Expect(ways, 3);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {262}))
					{
						AddWayNode(ways, 2);

						Expect(ways, 262);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					// Branch 3 takes no token itself: the set {9, 7, 6, 8} only gates the call.
					// Branches 4 to 6 first require their own token (110, 375 or 376) and then
					// make the same call.
					if (CheckLAToken(ways, new int[] {9, 7, 6, 8}))
					{
						AddWayNode(ways, 3);

						ParseComparisonOperator4(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {110}))
					{
						AddWayNode(ways, 4);

						Expect(ways, 110);

						ParseComparisonOperator4(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {375}))
					{
						AddWayNode(ways, 5);

						Expect(ways, 375);

						ParseComparisonOperator4(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {376}))
					{
						AddWayNode(ways, 6);

						Expect(ways, 376);

						ParseComparisonOperator4(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {94}))
					{
						// Branch 7 requires 94 and then one of the fixed keyword sequences
						// accepted by ParseKeywordPhrase.
						AddWayNode(ways, 7);

						Expect(ways, 94);

						ParseKeywordPhrase(ways);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					// Branches 8 to 11 share lookahead 568 and are each rerun from start. Each
					// then requires its own second token (584, 585, 586 or 587), so their indices
					// tell which pair was read.
					if (CheckLAToken(ways, new int[] {568}))
					{
						AddWayNode(ways, 8);

						Expect(ways, 568);

						Expect(ways, 584);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {568}))
					{
						AddWayNode(ways, 9);

						Expect(ways, 568);

						Expect(ways, 585);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {568}))
					{
						AddWayNode(ways, 10);

						Expect(ways, 568);

						Expect(ways, 586);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {568}))
					{
						AddWayNode(ways, 11);

						Expect(ways, 568);

						Expect(ways, 587);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					// Branches 12 to 22 each accept one token and nothing else.
					if (CheckLAToken(ways, new int[] {95}))
					{
						AddWayNode(ways, 12);

						Expect(ways, 95);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {97}))
					{
						AddWayNode(ways, 13);

						Expect(ways, 97);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {98}))
					{
						AddWayNode(ways, 14);

						Expect(ways, 98);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {99}))
					{
						AddWayNode(ways, 15);

						Expect(ways, 99);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {100}))
					{
						AddWayNode(ways, 16);

						Expect(ways, 100);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {101}))
					{
						AddWayNode(ways, 17);

						Expect(ways, 101);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {102}))
					{
						AddWayNode(ways, 18);

						Expect(ways, 102);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {103}))
					{
						AddWayNode(ways, 19);

						Expect(ways, 103);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {348}))
					{
						AddWayNode(ways, 20);

						Expect(ways, 348);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {388}))
					{
						AddWayNode(ways, 21);

						Expect(ways, 388);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {371}))
					{
						AddWayNode(ways, 22);

						Expect(ways, 371);

						result.AddFrom(ways);
					}
				
					// ways is refilled from result only after all twenty-three branches have been
					// tried from start.
					ways.MoveFrom(result);
				}
				finally
				{
					WayPointListCache.Put(result);
				}
			}
			finally
			{
				WayPointListCache.Put(start);
			}
			return;
				
		}
	
	/// <summary>
	/// Twenty-five alternatives, nodes 0 to 24, each a fixed sequence of one to five tokens with no
	/// sub-rule calls, so a branch keeps a way point only if every token in its sequence is present
	/// in order.
	/// </summary>
	protected void ParseKeywordPhrase(WayPointList ways) 
		{
			if (ways.Count == 0)
				return;
			
			WayPointList start = WayPointListCache.Get();
			
			try
			{
				start.MoveFrom(ways);

				WayPointList result = WayPointListCache.Get();
				
				try
				{
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {569}))
					{
						AddWayNode(ways, 0);

						Expect(ways, 569);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {570}))
					{
						AddWayNode(ways, 1);

						Expect(ways, 570);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {571}))
					{
						AddWayNode(ways, 2);

						Expect(ways, 571);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {572}))
					{
						AddWayNode(ways, 3);

						Expect(ways, 572);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {110}))
					{
						AddWayNode(ways, 4);

						Expect(ways, 110);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {118}))
					{
						AddWayNode(ways, 5);

						Expect(ways, 118);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					// Branch 6 requires three tokens in order: 121, 573 and 182.
					if (CheckLAToken(ways, new int[] {121}))
					{
						AddWayNode(ways, 6);

						Expect(ways, 121);

						Expect(ways, 573);

						Expect(ways, 182);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {574}))
					{
						AddWayNode(ways, 7);

						Expect(ways, 574);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					// Branches 8 and 9 share lookahead 160 and differ only in the second token,
					// 244 or 575.
					if (CheckLAToken(ways, new int[] {160}))
					{
						AddWayNode(ways, 8);

						Expect(ways, 160);

						Expect(ways, 244);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {160}))
					{
						AddWayNode(ways, 9);

						Expect(ways, 160);

						Expect(ways, 575);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {533}))
					{
						AddWayNode(ways, 10);

						Expect(ways, 533);

						Expect(ways, 576);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {577}))
					{
						AddWayNode(ways, 11);

						Expect(ways, 577);

						Expect(ways, 578);

						Expect(ways, 273);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {210}))
					{
						AddWayNode(ways, 12);

						Expect(ways, 210);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {231}))
					{
						AddWayNode(ways, 13);

						Expect(ways, 231);

						Expect(ways, 579);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					// Branch 14 is the longest sequence: 236, 372, 580, 168 and 271 must all
					// follow in that order.
					if (CheckLAToken(ways, new int[] {236}))
					{
						AddWayNode(ways, 14);

						Expect(ways, 236);

						Expect(ways, 372);

						Expect(ways, 580);

						Expect(ways, 168);

						Expect(ways, 271);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					// Branch 15 requires 280 and then 290, while branch 16 accepts 290 on its own,
					// so the two never share a starting token.
					if (CheckLAToken(ways, new int[] {280}))
					{
						AddWayNode(ways, 15);

						Expect(ways, 280);

						Expect(ways, 290);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {290}))
					{
						AddWayNode(ways, 16);

						Expect(ways, 290);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {303}))
					{
						AddWayNode(ways, 17);

						Expect(ways, 303);

						Expect(ways, 271);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {312}))
					{
						AddWayNode(ways, 18);

						Expect(ways, 312);

						Expect(ways, 581);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {336}))
					{
						AddWayNode(ways, 19);

						Expect(ways, 336);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {582}))
					{
						AddWayNode(ways, 20);

						Expect(ways, 582);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {375}))
					{
						AddWayNode(ways, 21);

						Expect(ways, 375);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {376}))
					{
						AddWayNode(ways, 22);

						Expect(ways, 376);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {583}))
					{
						AddWayNode(ways, 23);

						Expect(ways, 583);

						result.AddFrom(ways);
					}
				
					ways.CopyFrom(start);

					if (CheckLAToken(ways, new int[] {388}))
					{
						AddWayNode(ways, 24);

						Expect(ways, 388);

						result.AddFrom(ways);
					}
				
					// All branches have run from the same start, so ways now receives the
					// survivors of every sequence that matched.
					ways.MoveFrom(result);
				}
				finally
				{
					WayPointListCache.Put(result);
				}
			}
			finally
			{
				WayPointListCache.Put(start);
			}
			return;
		}
}
}
