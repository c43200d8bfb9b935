/*
 * Recognises a group of grammar rules over a WayPointList, a collection of parse positions that
 * every rule advances together. Each rule returns at once on an empty list. Each rule borrows
 * scratch lists from WayPointListCache and gives them back in finally blocks. Optional rules copy
 * the incoming list and mark a skip path with way node 0 when the following token is accepted;
 * they mark the entry path with way node 1, parse it, and then merge both paths. Alternative rules
 * park the incoming list, replay it for each branch, number the branches in test order and hand
 * back the union; repetition rules loop until the list is empty, folding each round into an exit
 * list.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser2 : BaseParser
{
	/// <summary>
	/// Optional construct: the list comes back holding the positions that skip it (way node 0)
	/// together with those that enter through a 43 or 133 prefix into ParseSignedFactorPair (way
	/// node 1).
	/// </summary>
	protected void ParseSignPrefixedTerm(WayPointList analysis)
	{
		// An empty list means no position is still alive, so there is nothing to extend and no
		// scratch list is taken from the cache.
		if (analysis.Count == 0) return;

		// The scratch list is pooled; the finally block puts it back even if a nested call throws.
		var LAnalysis = WayPointListCache.Get();
		try
		{
			// A copy, not a move, so analysis keeps its positions for the entry branch below while
			// LAnalysis becomes the skip branch.
			LAnalysis.CopyFrom(analysis);

			// This skip set contains 43, so a lookahead of 43 passes both this test and the one
			// below: the copy gets way node 0, analysis gets way node 1, and both survive the
			// merge. Unlike the large sets in ParseQualifiedOperatorAlternatives and
			// ParseSevenWayChoice, this one also contains 524.
			if (CheckLAToken(LAnalysis, new [] { 166, 379, 158, 250, 289, 450, 169, 349, 126, 402, 577, 481, 167, 76, 495, 112, 332, 37, 401, 100, 87, 237, 208, 508, 454, 25, 437, 93, 318, 355, 195, 71, 137, 384, 235, 274, 201, 434, 173, 504, 393, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 110, 147, 421, 396, 397, 489, 365, 326, 376, 46, 438, 374, 109, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 185, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 3, 98, 151, 197, 272, 544, 155, 425, 238, 403, 191, 27, 413, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 220, 382, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 138, 416, 302, 275, 11, 232, 470, 477, 142, 360, 357, 286, 88, 377, 307, 145, 410, 371, 537, 47, 499, 253, 210, 244, 94, 370, 330, 178, 283, 181, 446, 48, 270, 81, 391, 134, 177, 389, 463, 319, 86, 542, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 129, 168, 103, 408, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 240, 35, 351, 89, 223, 316, 218, 84, 543, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 111, 266, 348, 108, 398, 95, 188, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 268, 40, 412, 119, 160, 72, 6, 44, 506, 56, 9, 284, 143, 52, 523, 385, 183, 400, 420, 184, 509, 345, 380, 417, 149, 538, 301, 341, 299, 271, 445, 395, 207, 1, 51, 364, 507, 418, 292, 293, 310, 8, 439, 451, 24, 17, 343, 369, 444, 327, 256, 99, 230, 276, 96, 64, 300, 298, 456, 115, 267, 324, 460, 127, 83, 21, 199, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73, 165, 182, 375, 436, 29, 159, 252, 352, 186, 447, 70, 131, 202, 43, 431, 154, 49, 16, 79, 124, 462, 366, 214, 359, 245, 259, 41, 279, 483, 502, 339, 65, 323, 226, 453, 225, 10, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 54, 130, 128, 314, 187, 304, 265, 57, 524, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 2, 546, 423, 308, 176, 461, 383, 440, 150, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 148, 281, 455, 58, 476, 459, 494, 280 }))
				AddWayNode(LAnalysis, 0);

			// Only 133 and 43 start the prefixed form; the prefix token itself is consumed inside
			// ParseSignedFactorPair, not here.
			if (CheckLAToken(analysis, new [] { 133, 43 }))
			{
				AddWayNode(analysis, 1);
				ParseSignedFactorPair(analysis);
			}

			// Adds rather than replaces, so positions from the skip path and the entry path both
			// continue to the caller.
			analysis.AddFrom(LAnalysis);
		}
		finally
		{
			WayPointListCache.Put(LAnalysis);
		}
	}

	/// <summary>
	/// Two-way choice between token 43 (way node 0) and token 133 (way node 1); each branch
	/// consumes only its own token.
	/// </summary>
	protected void ParseSignedFactorPair(WayPointList analysis)
	{
		if (analysis.Count == 0) return;

		var L_protree = WayPointListCache.Get();
		try
		{
			// Parks the incoming positions in L_protree so every branch can start again from the
			// same state.
			L_protree.MoveFrom(analysis);

			var L_checkpoint = WayPointListCache.Get();
			try
			{
				// Each branch starts from a fresh copy of the parked positions, so whatever the 43
				// branch did to analysis cannot leak into the 133 branch.
				analysis.CopyFrom(L_protree);
				if (CheckLAToken(analysis, new [] { 43 }))
				{
					AddWayNode(analysis, 0);
					Expect(analysis, 43);
					// Collects the positions this branch produced; L_checkpoint ends up as the
					// union of every branch that was taken.
					L_checkpoint.AddFrom(analysis);
				}

				analysis.CopyFrom(L_protree);
				if (CheckLAToken(analysis, new [] { 133 }))
				{
					AddWayNode(analysis, 1);
					Expect(analysis, 133);
					L_checkpoint.AddFrom(analysis);
				}

				// The result is only what the branches collected: if neither 43 nor 133 was
				// accepted, none of the parked positions were added to L_checkpoint.
				analysis.MoveFrom(L_checkpoint);
			}
			finally
			{
				WayPointListCache.Put(L_checkpoint);
			}
		}
		finally
		{
			WayPointListCache.Put(L_protree);
		}
	}

	/// <summary>
	/// Optional form: a skip path (node 0) when 274 or 524 follows. Otherwise, on 284, the entry
	/// path (node 1) consumes 284 and 64, then an expression, then any number of 13-separated
	/// expressions.
	/// </summary>
	protected void ParseBracketedRangeExpression(WayPointList analysis)
	{
		if (analysis.Count == 0) return;

		var L_analysis = WayPointListCache.Get();
		try
		{
			L_analysis.CopyFrom(analysis);
			if (CheckLAToken(L_analysis, new [] { 274, 524 }))
				AddWayNode(L_analysis, 0);

			if (CheckLAToken(analysis, new [] { 284 }))
			{
				AddWayNode(analysis, 1);
				// The two Expect calls must run before ParseExpressionTerm so that the expression
				// is read starting after 64.
				Expect(analysis, 284);
				Expect(analysis, 64);
				ParseExpressionTerm(analysis);
				// ParseRepeatedBracketedItems leaves only its exit positions in analysis, and
				// these are then merged with the skip path.
				ParseRepeatedBracketedItems(analysis);
			}

			analysis.AddFrom(L_analysis);
		}
		finally
		{
			WayPointListCache.Put(L_analysis);
		}
	}

	/// <summary>
	/// Zero or more repetitions of 13 followed by an expression; LAnalysis gathers every position
	/// at which the repetition may stop, starting with the zero-item case when 274 or 524 follows.
	/// </summary>
	protected void ParseRepeatedBracketedItems(WayPointList analysis)
	{
		if (analysis.Count == 0) return;

		var LAnalysis = WayPointListCache.Get();
		try
		{
			LAnalysis.CopyFrom(analysis);
			if (CheckLAToken(LAnalysis, new [] { 274, 524 }))
				AddWayNode(LAnalysis, 0);
			
			// The loop ends only when analysis becomes empty. For input "13 e 13 e", the first
			// round adds the positions after the first e to LAnalysis and keeps them in analysis
			// for the second round.
			do 
			{
				if (CheckLAToken(analysis, new [] { 13 }))
				{
					AddWayNode(analysis, 1);
					Expect(analysis, 13);
					ParseExpressionTerm(analysis);
					// Each finished item is added to the exit list with way node 0, so the
					// sequence can stop after any number of items.
					ListAddWithWayNode(LAnalysis, analysis, 0);
				}
			} 
			while (analysis.Count != 0);

			// The caller receives only the exit positions, moved out of LAnalysis before it goes
			// back to the cache.
			analysis.MoveFrom(LAnalysis);
		}
		finally
		{
			WayPointListCache.Put(LAnalysis);
		}
	}

	/// <summary>
	/// Optional clause: a skip path (node 0) when 524 follows, or an entry path (node 1) on 274
	/// that hands over to ParseJoinClause.
	/// </summary>
	protected void ParseOptionalBindingThenArrow(WayPointList analysis)
	{
		if (analysis.Count == 0) return;

		var LAnalysis = WayPointListCache.Get();
		try
		{
			LAnalysis.CopyFrom(analysis);
			if (CheckLAToken(LAnalysis, new [] { 524 }))
				AddWayNode(LAnalysis, 0);

			if (CheckLAToken(analysis, new [] { 274 }))
			{
				// There is no Expect for 274 here, so that token is still ahead of the positions
				// when ParseJoinClause runs.
				AddWayNode(analysis, 1);
				ParseJoinClause(analysis);
			}

			analysis.AddFrom(LAnalysis);
		}
		finally
		{
			WayPointListCache.Put(LAnalysis);
		}
	}

	/// <summary>
	/// Two-branch choice. Branch 0 starts on any token in the large set and reads expression, 399,
	/// expression, 373, expression, then more 399…373 pairs. Branch 1 starts on 399 and reads 399,
	/// an identifier path, 373, an expression, then more pairs that begin with identifier paths.
	/// </summary>
	protected void ParseQualifiedOperatorAlternatives(WayPointList analysis)
	{
		if (analysis.Count == 0) return;

		var L_protree = WayPointListCache.Get();
		try
		{
			L_protree.MoveFrom(analysis);

			var L_checkpoint = WayPointListCache.Get();
			try
			{
				analysis.CopyFrom(L_protree);
				// The large set includes 399, so a lookahead of 399 enables both branches; each
				// branch runs from its own copy of L_protree and both results are kept.
				if (CheckLAToken(analysis, new [] { 166, 379, 158, 250, 289, 450, 169, 349, 126, 402, 577, 481, 167, 76, 495, 112, 332, 37, 401, 100, 87, 237, 208, 508, 454, 25, 437, 93, 318, 355, 195, 71, 137, 384, 235, 274, 201, 434, 173, 504, 393, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 110, 147, 421, 396, 397, 489, 365, 326, 376, 46, 438, 374, 109, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 185, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 3, 98, 151, 197, 272, 544, 155, 425, 238, 403, 191, 27, 413, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 220, 382, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 138, 416, 302, 275, 11, 232, 470, 477, 142, 360, 357, 286, 88, 377, 307, 145, 410, 371, 537, 47, 499, 253, 210, 244, 94, 370, 330, 178, 283, 181, 446, 48, 270, 81, 391, 134, 177, 389, 463, 319, 86, 542, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 129, 168, 103, 408, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 240, 35, 351, 89, 223, 316, 218, 84, 543, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 111, 266, 348, 108, 398, 95, 188, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 268, 40, 412, 119, 160, 72, 6, 44, 506, 56, 9, 284, 143, 52, 523, 385, 183, 400, 420, 184, 509, 345, 380, 417, 149, 538, 301, 341, 299, 271, 445, 395, 207, 1, 51, 364, 507, 418, 292, 293, 310, 8, 439, 451, 24, 17, 343, 369, 444, 327, 256, 99, 230, 276, 96, 64, 300, 298, 456, 115, 267, 324, 460, 127, 83, 21, 199, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73, 165, 182, 375, 436, 29, 159, 252, 352, 186, 447, 70, 131, 202, 43, 431, 154, 49, 16, 79, 124, 462, 366, 214, 359, 245, 259, 41, 279, 483, 502, 339, 65, 323, 226, 453, 225, 10, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 54, 130, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 2, 546, 423, 308, 176, 461, 383, 440, 150, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 148, 281, 455, 58, 476, 459, 494, 280 }))
				{
					AddWayNode(analysis, 0);
					ParseExpressionTerm(analysis);
					Expect(analysis, 399);
					ParseExpressionTerm(analysis);
					Expect(analysis, 373);
					ParseExpressionTerm(analysis);
					// Called after the third expression, so any further pairs extend the same
					// chain begun by branch 0.
					ParseRepeatedQualifiedPairs(analysis);
					L_checkpoint.AddFrom(analysis);
				}

				// Restoring from L_protree before the test is what keeps branch 1 from starting at
				// the point where branch 0 stopped.
				analysis.CopyFrom(L_protree);
				if (CheckLAToken(analysis, new [] { 399 }))
				{
					AddWayNode(analysis, 1);
					Expect(analysis, 399);
					ParseIdentifierPath(analysis);
					Expect(analysis, 373);
					ParseExpressionTerm(analysis);
					// This repetition differs from the one in branch 0 only in reading an
					// identifier path instead of an expression before 373.
					ParseRepeatedQualifiedPairsAlt(analysis);
					L_checkpoint.AddFrom(analysis);
				}

				analysis.MoveFrom(L_checkpoint);
			}
			finally
			{
				WayPointListCache.Put(L_checkpoint);
			}
		}
		finally
		{
			WayPointListCache.Put(L_protree);
		}
	}

	/// <summary>
	/// Zero or more "399 expression 373 expression" pairs; exit positions are marked with way node
	/// 0 when 146 or 141 follows.
	/// </summary>
	protected void ParseRepeatedQualifiedPairs(WayPointList analysis)
	{
		if (analysis.Count == 0) return;

		var LAnalysis = WayPointListCache.Get();
		try
		{
			LAnalysis.CopyFrom(analysis);
			if (CheckLAToken(LAnalysis, new [] { 146, 141 }))
				AddWayNode(LAnalysis, 0);
			
			do 
			{
				if (CheckLAToken(analysis, new [] { 399 }))
				{
					AddWayNode(analysis, 1);
					Expect(analysis, 399);
					ParseExpressionTerm(analysis);
					Expect(analysis, 373);
					ParseExpressionTerm(analysis);
					// Each completed pair is added to the exit list, so the chain can stop after
					// any number of pairs; the loop runs until analysis is empty.
					ListAddWithWayNode(LAnalysis, analysis, 0);
				}
			} 
			while (analysis.Count != 0);

			analysis.MoveFrom(LAnalysis);
		}
		finally
		{
			WayPointListCache.Put(LAnalysis);
		}
	}

	/// <summary>
	/// Same loop as ParseRepeatedQualifiedPairs, except that the first part of each pair is read by
	/// ParseIdentifierPath.
	/// </summary>
	protected void ParseRepeatedQualifiedPairsAlt(WayPointList analysis)
	{
		if (analysis.Count == 0) return;

		var LAnalysis = WayPointListCache.Get();
		try
		{
			LAnalysis.CopyFrom(analysis);
			if (CheckLAToken(LAnalysis, new [] { 146, 141 }))
				AddWayNode(LAnalysis, 0);
			
			do 
			{
				if (CheckLAToken(analysis, new [] { 399 }))
				{
					AddWayNode(analysis, 1);
					Expect(analysis, 399);
					ParseIdentifierPath(analysis);
					Expect(analysis, 373);
					ParseExpressionTerm(analysis);
					ListAddWithWayNode(LAnalysis, analysis, 0);
				}
			} 
			while (analysis.Count != 0);

			analysis.MoveFrom(LAnalysis);
		}
		finally
		{
			WayPointListCache.Put(LAnalysis);
		}
	}

	/// <summary>
	/// Optional "141 expression": a skip path (node 0) on 146, and an entry path (node 1) on 141
	/// that consumes the token and then the expression.
	/// </summary>
	protected void ParseOptionalPrefixPair(WayPointList analysis)
	{
		if (analysis.Count == 0) return;

		var LAnalysis = WayPointListCache.Get();
		try
		{
			LAnalysis.CopyFrom(analysis);
			if (CheckLAToken(LAnalysis, new [] { 146 }))
				AddWayNode(LAnalysis, 0);

			if (CheckLAToken(analysis, new [] { 141 }))
			{
				AddWayNode(analysis, 1);
				Expect(analysis, 141);
				ParseExpressionTerm(analysis);
			}

			analysis.AddFrom(LAnalysis);
		}
		finally
		{
			WayPointListCache.Put(LAnalysis);
		}
	}

	/// <summary>
	/// Optional "167 expression": a skip path (node 0) when 524 follows, and an entry path (node 1)
	/// on 167.
	/// </summary>
	protected void ParseOptional524Then167(WayPointList analysis)
	{
		if (analysis.Count == 0) return;

		var LAnalysis = WayPointListCache.Get();
		try
		{
			LAnalysis.CopyFrom(analysis);
			if (CheckLAToken(LAnalysis, new [] { 524 }))
				AddWayNode(LAnalysis, 0);

			if (CheckLAToken(analysis, new [] { 167 }))
			{
				AddWayNode(analysis, 1);
				Expect(analysis, 167);
				ParseExpressionTerm(analysis);
			}

			analysis.AddFrom(LAnalysis);
		}
		finally
		{
			WayPointListCache.Put(LAnalysis);
		}
	}

	/// <summary>
	/// Two branches: 193, an expression and an optional 388 clause (node 0); or 13, an expression,
	/// 13 and a data type (node 1).
	/// </summary>
	protected void ParseKeywordAlternatives(WayPointList analysis)
	{
		if (analysis.Count == 0) return;

		var L_protree = WayPointListCache.Get();
		try
		{
			L_protree.MoveFrom(analysis);

			var L_checkpoint = WayPointListCache.Get();
			try
			{
				analysis.CopyFrom(L_protree);
				if (CheckLAToken(analysis, new [] { 193 }))
				{
					AddWayNode(analysis, 0);
					Expect(analysis, 193);
					ParseExpressionTerm(analysis);
					ParseOptional388Clause(analysis);
					L_checkpoint.AddFrom(analysis);
				}

				analysis.CopyFrom(L_protree);
				if (CheckLAToken(analysis, new [] { 13 }))
				{
					AddWayNode(analysis, 1);
					// The 13 branch reads token 13 twice, once before and once after the
					// expression, and only then calls ParseDataType.
					Expect(analysis, 13);
					ParseExpressionTerm(analysis);
					Expect(analysis, 13);
					ParseDataType(analysis);
					L_checkpoint.AddFrom(analysis);
				}

				analysis.MoveFrom(L_checkpoint);
			}
			finally
			{
				WayPointListCache.Put(L_checkpoint);
			}
		}
		finally
		{
			WayPointListCache.Put(L_protree);
		}
	}

	/// <summary>
	/// Optional "388 data type", skipped when 524 follows; it is reached from the 193 branch of
	/// ParseKeywordAlternatives.
	/// </summary>
	protected void ParseOptional388Clause(WayPointList analysis)
	{
		if (analysis.Count == 0) return;

		var LAnalysis = WayPointListCache.Get();
		try
		{
			LAnalysis.CopyFrom(analysis);
			if (CheckLAToken(LAnalysis, new [] { 524 }))
				AddWayNode(LAnalysis, 0);
			if (CheckLAToken(analysis, new [] { 388 }))
			{
				AddWayNode(analysis, 1);
				Expect(analysis, 388);
				ParseDataType(analysis);
			}

			analysis.AddFrom(LAnalysis);
		}
		finally
		{
			WayPointListCache.Put(LAnalysis);
		}
	}

	/// <summary>
	/// Seven-way choice numbered 0 to 6 in test order: branch 0 consumes nothing, and branches 1 to
	/// 6 each consume one token, 418, 545, 452, 546, 496 or 547.
	/// </summary>
	protected void ParseSevenWayChoice(WayPointList analysis)
	{
		if (analysis.Count == 0) return;

		var L_protree = WayPointListCache.Get();
		try
		{
			L_protree.MoveFrom(analysis);

			var L_checkpoint = WayPointListCache.Get();
			try
			{
				analysis.CopyFrom(L_protree);
				// Branch 0 only records the choice. Because 418, 545, 452, 546, 496 and 547 are
				// all in this set, a lookahead such as 545 produces two positions: one with node 0
				// that has not consumed the token and one with node 2 that has.
				if (CheckLAToken(analysis, new [] { 166, 379, 158, 250, 289, 450, 169, 349, 126, 402, 577, 481, 167, 76, 495, 112, 332, 37, 401, 100, 87, 237, 208, 508, 454, 25, 437, 93, 318, 355, 195, 71, 137, 384, 235, 274, 201, 434, 173, 504, 393, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 110, 147, 421, 396, 397, 489, 365, 326, 376, 46, 438, 374, 109, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 185, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 3, 98, 151, 197, 272, 544, 155, 425, 238, 403, 191, 27, 413, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 220, 382, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 138, 416, 302, 275, 11, 232, 470, 477, 142, 360, 357, 286, 88, 377, 307, 145, 410, 371, 537, 47, 499, 253, 210, 244, 94, 370, 330, 178, 283, 181, 446, 48, 270, 81, 391, 134, 177, 389, 463, 319, 86, 542, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 129, 168, 103, 408, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 240, 35, 351, 89, 223, 316, 218, 84, 543, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 111, 266, 348, 108, 398, 95, 188, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 268, 40, 412, 119, 160, 72, 6, 44, 506, 56, 9, 284, 143, 52, 523, 385, 183, 400, 420, 184, 509, 345, 380, 417, 149, 538, 301, 341, 299, 271, 445, 395, 207, 1, 51, 364, 507, 418, 292, 293, 310, 8, 439, 451, 24, 17, 343, 369, 444, 327, 256, 99, 230, 276, 96, 64, 300, 298, 456, 115, 267, 324, 460, 127, 83, 21, 199, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73, 165, 182, 375, 436, 29, 159, 252, 352, 186, 447, 70, 131, 202, 43, 431, 154, 49, 16, 79, 124, 462, 366, 214, 359, 245, 259, 41, 279, 483, 502, 339, 65, 323, 226, 453, 225, 10, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 54, 130, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 2, 546, 423, 308, 176, 461, 383, 440, 150, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 148, 281, 455, 58, 476, 459, 494, 280 }))
				{
					AddWayNode(analysis, 0);
					L_checkpoint.AddFrom(analysis);
				}

				analysis.CopyFrom(L_protree);
				// Each single-token branch repeats the same pattern, so adding a token means one
				// more restore, check, Expect and collect block with the next node number.
				if (CheckLAToken(analysis, new [] { 418 }))
				{
					AddWayNode(analysis, 1);
					Expect(analysis, 418);
					L_checkpoint.AddFrom(analysis);
				}

				analysis.CopyFrom(L_protree);
				if (CheckLAToken(analysis, new [] { 545 }))
				{
					AddWayNode(analysis, 2);
					Expect(analysis, 545);
					L_checkpoint.AddFrom(analysis);
				}

				analysis.CopyFrom(L_protree);
				if (CheckLAToken(analysis, new [] { 452 }))
				{
					AddWayNode(analysis, 3);
					Expect(analysis, 452);
					L_checkpoint.AddFrom(analysis);
				}

				analysis.CopyFrom(L_protree);
				if (CheckLAToken(analysis, new [] { 546 }))
				{
					AddWayNode(analysis, 4);
					Expect(analysis, 546);
					L_checkpoint.AddFrom(analysis);
				}

				analysis.CopyFrom(L_protree);
				if (CheckLAToken(analysis, new [] { 496 }))
				{
					AddWayNode(analysis, 5);
					Expect(analysis, 496);
					L_checkpoint.AddFrom(analysis);
				}

				analysis.CopyFrom(L_protree);
				if (CheckLAToken(analysis, new [] { 547 }))
				{
					AddWayNode(analysis, 6);
					Expect(analysis, 547);
					L_checkpoint.AddFrom(analysis);
				}

				// The union of all seven branches becomes the result; positions that match no
				// branch contribute nothing to it.
				analysis.MoveFrom(L_checkpoint);
			}
			finally
			{
				WayPointListCache.Put(L_checkpoint);
			}
		}
		finally
		{
			WayPointListCache.Put(L_protree);
		}
	}
}
