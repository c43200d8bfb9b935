/*
 * Implements a group of grammar rules for a parser that follows many parse positions at once in a
 * WayPointList instead of committing to one. Most rules move the incoming points into a pooled
 * saved list and replay each alternative on a fresh copy of it. Each alternative is marked through
 * AddWayNode with its index, consumes tokens with Expect and recurses into sub-rules. Survivors of
 * every alternative are gathered in a pooled results list that becomes the rule's output.
 * Optional-element rules instead mark a skip branch on a copy and a take branch on the original,
 * then merge them, and some alternatives are gated by parser flags or ServerVersion.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser4 : BaseParser
{
	/// <summary>
	/// Has two alternatives whose lookaheads overlap, because the large set of alternative 1 also
	/// holds 129. Alternative 0 needs 129 next and CheckLA2NotToken rejecting 122, 37 and 110 as
	/// the second token. So with 129 followed by 37 only alternative 1 runs, while with 129
	/// followed by any token outside those three both run and both outcomes are kept.
	/// </summary>
	protected void ParseSelectColumn(WayPointList wayPoints)
	{
		// Nested rules called after a step that left no points return here at once, doing no work.
		if (wayPoints.Count == 0)
			return;
		// Holds the points as they were on entry, so every alternative below restarts from the
		// same positions.
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			// Gathers what each alternative that ran leaves behind, in the order the alternatives
			// are tried.
			WayPointList results = WayPointListCache.Get();
			try
			{
				// Reseeding from saved keeps tokens consumed by one branch from leaking into the
				// next.
				wayPoints.CopyFrom(saved);
				if (CheckLA2NotToken(wayPoints, new int[] { 122, 37, 110 }) && CheckLAToken(wayPoints, new int[] { 129 }))
				{
					// Marks the points with this alternative's index before any token is consumed.
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 129);
					ParseWhenItem(wayPoints);
					// AddFrom appends, so points from several alternatives can coexist in results.
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {
					358, 287, 338, 129, 392, 131, 390, 418, 250, 241, 238, 413, 262, 409, 256, 302, 403, 223, 313, 292,
					324, 323, 387, 441, 319, 298, 297, 443, 221, 17, 437, 267, 357, 14, 419, 444, 370, 285, 255, 130,
					212, 246, 376, 43, 21, 340, 330, 416, 438, 6, 24, 314, 11, 322, 117, 48, 57, 354, 15, 377,
					414, 431, 361, 237, 266, 301, 281, 434, 307, 430, 369, 4, 450, 88, 248, 245, 198, 355, 445, 226,
					405, 228, 391, 8, 367, 64, 316, 231, 305, 395, 439, 224, 368, 110, 410, 25, 114, 325, 393, 317,
					407, 400, 261, 225, 16, 121, 384, 353, 422, 451, 236, 449, 12, 249, 412, 277, 309, 428, 182, 291,
					26, 18, 5, 263, 300, 429, 170, 107, 167, 383, 382, 318, 54, 334, 254, 336, 149, 455, 306, 273,
					77, 394, 331, 235, 359, 74, 342, 435, 424, 239, 174, 401, 251, 408, 328, 216, 320, 3, 299, 230,
					227, 37, 233, 243, 63, 404, 23, 421, 22, 20, 448, 222, 10, 308, 244, 211, 278, 397, 456, 312,
					257, 327, 286, 446, 275, 279, 242, 389, 360, 341, 375, 290, 333, 303, 283, 311, 406, 457, 289, 420,
					364, 396, 293, 356, 96, 295, 321, 388, 335, 124, 452, 373, 385, 232, 433, 398, 247, 288, 217, 425,
					440, 157, 442, 374, 436, 423, 13, 234, 337, 304, 371, 271, 280, 240, 296, 122, 432, 28, 7, 229,
					294, 362, 252, 79, 75, 219, 126, 402, 453, 329, 417, 386, 2, 215, 411, 213, 214, 365, 427, 399,
					339, 381, 363, 447, 326, 454, 366, 415, 19, 80, 315, 372, 310, 426, 380, 253, 379, 9, 378, 176 }))
				{
					AddWayNode(wayPoints, 1);
					ParseThenItem(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				// Returned in a finally block so the pool gets the list back even when a sub-rule
				// throws.
				WayPointListCache.Put(results);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}


	/// <summary>
	/// Has four alternatives: 219, a literal set and 220; a term followed by a predicate tail; 88
	/// with 219, from-items and 220; and a set keyword (54 or 96) with 219, a from-item, 218, a
	/// data type and 220. The large set of alternative 1 contains 219 but leaves out 88, 54 and 96.
	/// So on 219 alternatives 0 and 1 both run, while 88 reaches only alternative 2 and 54 or 96
	/// only alternative 3.
	/// </summary>
	protected void ParseCondition(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList results = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 219 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 219);
					ParseLiteralSet(wayPoints);
					Expect(wayPoints, 220);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {
					358, 287, 338, 129, 392, 131, 390, 418, 250, 241, 238, 413, 262, 409, 256, 302, 403, 223, 313, 292,
					324, 323, 387, 441, 319, 298, 297, 443, 221, 17, 437, 267, 357, 14, 419, 444, 370, 285, 255, 130,
					212, 246, 376, 43, 21, 340, 330, 416, 438, 6, 24, 314, 11, 322, 117, 48, 57, 354, 15, 377,
					414, 431, 361, 237, 266, 301, 281, 434, 307, 430, 369, 4, 450, 248, 245, 198, 355, 445, 226, 405,
					228, 391, 8, 367, 64, 316, 231, 305, 395, 439, 224, 368, 110, 410, 25, 114, 325, 393, 317, 407,
					400, 261, 225, 16, 121, 384, 353, 422, 451, 236, 449, 12, 249, 412, 277, 309, 428, 182, 291, 26,
					18, 5, 263, 300, 429, 170, 107, 167, 383, 382, 318, 334, 254, 336, 149, 455, 306, 273, 77, 394,
					331, 235, 359, 74, 342, 435, 424, 239, 174, 401, 251, 408, 328, 216, 320, 3, 299, 230, 227, 37,
					233, 243, 63, 404, 23, 421, 22, 20, 448, 222, 10, 308, 244, 211, 278, 397, 456, 312, 257, 327,
					286, 446, 275, 279, 242, 389, 360, 341, 375, 290, 333, 303, 283, 311, 406, 457, 289, 420, 364, 396,
					293, 356, 295, 321, 388, 335, 124, 452, 373, 385, 232, 433, 398, 247, 288, 217, 425, 440, 157, 442,
					374, 436, 423, 13, 234, 337, 304, 371, 271, 280, 240, 296, 122, 432, 28, 7, 229, 294, 362, 252,
					79, 75, 219, 126, 402, 453, 329, 417, 386, 2, 215, 411, 213, 214, 365, 427, 399, 339, 381, 363,
					447, 326, 454, 366, 415, 19, 80, 315, 372, 310, 426, 380, 253, 379, 9, 378, 176 }))
				{
					AddWayNode(wayPoints, 1);
					// Because ParseBooleanTerm may take nothing, the points can reach
					// ParsePredicateTail still sitting on the tail's first token.
					ParseBooleanTerm(wayPoints);
					ParsePredicateTail(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 88 }))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 88);
					Expect(wayPoints, 219);
					ParseFromItems(wayPoints);
					Expect(wayPoints, 220);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 54, 96 }))
				{
					AddWayNode(wayPoints, 3);
					// ParseSetKeyword consumes whichever of 54 or 96 came next, the two tokens
					// that let this alternative run.
					ParseSetKeyword(wayPoints);
					Expect(wayPoints, 219);
					ParseFromItem(wayPoints);
					Expect(wayPoints, 218);
					ParseDataType(wayPoints);
					Expect(wayPoints, 220);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				WayPointListCache.Put(results);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}


	/// <summary>
	/// Alternative 0 consumes nothing and is open only while fStrictLogicalExpressions is false.
	/// Its lookahead set is exactly the union of the first tokens of ParsePredicateTail's
	/// alternatives, so within ParseCondition a condition may begin directly with one of those
	/// tokens. Alternative 1 parses a full operand with ParseExpression2.
	/// </summary>
	protected void ParseBooleanTerm(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList results = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (!fStrictLogicalExpressions && CheckLAToken(wayPoints, new int[] { 122, 457, 243, 117, 453, 450, 454, 263, 456, 451, 452, 455, 37, 129, 110 }))
				{
					// Only the alternative mark is added; the points stay on the current token for
					// the caller to parse next.
					AddWayNode(wayPoints, 0);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {
					358, 287, 338, 372, 392, 131, 390, 418, 250, 413, 262, 409, 256, 57, 403, 223, 313, 292, 324, 323,
					387, 441, 319, 298, 297, 443, 221, 17, 437, 267, 357, 14, 419, 444, 370, 285, 255, 130, 212, 246,
					376, 43, 21, 330, 416, 438, 6, 24, 314, 11, 322, 238, 48, 124, 354, 15, 377, 414, 431, 361,
					266, 301, 281, 434, 307, 430, 369, 4, 289, 248, 245, 198, 355, 28, 445, 325, 405, 228, 391, 8,
					367, 64, 316, 231, 305, 395, 439, 224, 368, 410, 25, 114, 393, 317, 407, 400, 261, 225, 16, 424,
					384, 353, 422, 236, 449, 12, 249, 412, 277, 309, 428, 182, 291, 26, 18, 5, 300, 429, 170, 107,
					167, 383, 382, 318, 334, 254, 336, 149, 306, 273, 286, 394, 331, 235, 359, 74, 342, 435, 239, 174,
					401, 251, 408, 328, 216, 320, 3, 299, 230, 227, 233, 63, 404, 23, 421, 22, 20, 448, 222, 10,
					308, 244, 211, 278, 397, 312, 257, 327, 237, 446, 275, 279, 242, 389, 360, 341, 13, 290, 333, 303,
					283, 311, 406, 121, 420, 364, 396, 293, 356, 295, 321, 388, 335, 302, 226, 373, 385, 232, 433, 398,
					247, 288, 217, 425, 440, 157, 442, 374, 436, 423, 234, 337, 304, 371, 271, 280, 240, 296, 340, 432,
					241, 7, 229, 294, 362, 252, 79, 75, 219, 126, 402, 329, 417, 386, 2, 215, 411, 213, 214, 365,
					427, 399, 339, 381, 363, 447, 326, 366, 415, 19, 80, 77, 315, 310, 375, 426, 380, 253, 379, 9,
					378, 176 }))
				{
					AddWayNode(wayPoints, 1);
					ParseExpression2(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				WayPointListCache.Put(results);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}


	/// <summary>
	/// Has six alternatives, several of which share first tokens, so more than one can run at once.
	/// Alternatives 0 and 1 both accept 243. Alternatives 3, 4 and 5 all accept 129, since each
	/// begins with an optional prefix that takes 129, and they differ in the token Expect demands
	/// next: 122, 37 or 110.
	/// </summary>
	protected void ParsePredicateTail(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList results = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				// Runs only when fStrictLogicalExpressions is false and AllowBooleanConstants is
				// true; ParseOrderDirection then takes 261 or 262 after the 243.
				if (!fStrictLogicalExpressions && AllowBooleanConstants && CheckLAToken(wayPoints, new int[] { 243 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 243);
					ParseOrderDirection(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 243, 263, 450, 451, 454, 455, 452, 453, 457, 456 }))
				{
					AddWayNode(wayPoints, 1);
					// ParseElseItem reads the leading token, then ParseComparisonOperand parses
					// the right side as an expression or through ParseCaseExpression.
					ParseElseItem(wayPoints);
					ParseComparisonOperand(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 117 }))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 117);
					// The skip set of ParseOptionalSortPrefix, {231, 262, 130, 261}, is exactly
					// the lookahead of ParseOptionalSpecialPredicate's alternatives, so after 117
					// the optional 129 may be left out.
					ParseOptionalSortPrefix(wayPoints);
					ParseOptionalSpecialPredicate(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 122, 129 }))
				{
					AddWayNode(wayPoints, 3);
					ParseOptionalNotPrefix(wayPoints);
					Expect(wayPoints, 122);
					ParseExpression2(wayPoints);
					// ParseLikeSuffix always keeps a branch without its 84 part, so this
					// alternative can end right after the operand.
					ParseLikeSuffix(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 129, 37 }))
				{
					AddWayNode(wayPoints, 4);
					ParseOptionalDistinctPrefix(wayPoints);
					// The shape here is 37, an operand, 30, and a second operand, with an optional
					// 129 in front.
					Expect(wayPoints, 37);
					ParseExpression2(wayPoints);
					Expect(wayPoints, 30);
					ParseExpression2(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 129, 110 }))
				{
					AddWayNode(wayPoints, 5);
					ParseOptionalCollatePrefix(wayPoints);
					Expect(wayPoints, 110);
					Expect(wayPoints, 219);
					// The 219 and 220 around this call bracket either from-items or a unary
					// operand, chosen by ParseParenthesizedOrLiteral.
					ParseParenthesizedOrLiteral(wayPoints);
					Expect(wayPoints, 220);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				WayPointListCache.Put(results);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}


	/// <summary>
	/// Two single-token alternatives, 261 or 262, which never overlap; any other next token lets
	/// neither run.
	/// </summary>
	protected void ParseOrderDirection(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList results = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 261 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 261);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 262 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 262);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				WayPointListCache.Put(results);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}


	/// <summary>
	/// The large set of alternative 0 contains 28, so on 28 both the ParseExpression2 branch and
	/// the ParseCaseExpression branch run; 31 and 180 reach only the case branch.
	/// </summary>
	protected void ParseComparisonOperand(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList results = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {
					358, 287, 338, 372, 392, 131, 390, 418, 250, 413, 262, 409, 256, 57, 403, 223, 313, 292, 324, 323,
					387, 441, 319, 298, 297, 443, 221, 17, 437, 267, 357, 14, 419, 444, 370, 285, 255, 130, 212, 246,
					376, 43, 21, 330, 416, 438, 6, 24, 314, 11, 322, 238, 48, 124, 354, 15, 377, 414, 431, 361,
					266, 301, 281, 434, 307, 430, 369, 4, 289, 248, 245, 198, 355, 28, 445, 325, 405, 228, 391, 8,
					367, 64, 316, 231, 305, 395, 439, 224, 368, 410, 25, 114, 393, 317, 407, 400, 261, 225, 16, 424,
					384, 353, 422, 236, 449, 12, 249, 412, 277, 309, 428, 182, 291, 26, 18, 5, 300, 429, 170, 107,
					167, 383, 382, 318, 334, 254, 336, 149, 306, 273, 286, 394, 331, 235, 359, 74, 342, 435, 239, 174,
					401, 251, 408, 328, 216, 320, 3, 299, 230, 227, 233, 63, 404, 23, 421, 22, 20, 448, 222, 10,
					308, 244, 211, 278, 397, 312, 257, 327, 237, 446, 275, 279, 242, 389, 360, 341, 13, 290, 333, 303,
					283, 311, 406, 121, 420, 364, 396, 293, 356, 295, 321, 388, 335, 302, 226, 373, 385, 232, 433, 398,
					247, 288, 217, 425, 440, 157, 442, 374, 436, 423, 234, 337, 304, 371, 271, 280, 240, 296, 340, 432,
					241, 7, 229, 294, 362, 252, 79, 75, 219, 126, 402, 329, 417, 386, 2, 215, 411, 213, 214, 365,
					427, 399, 339, 381, 363, 447, 326, 366, 415, 19, 80, 77, 315, 310, 375, 426, 380, 253, 379, 9,
					378, 176 }))
				{
					AddWayNode(wayPoints, 0);
					ParseExpression2(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 31, 180, 28 }))
				{
					AddWayNode(wayPoints, 1);
					ParseCaseExpression(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				WayPointListCache.Put(results);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}


	/// <summary>
	/// Handles an optional 129 with a different shape from the multi-alternative rules. The skip
	/// branch is built on a copy in saved and marked 0 only when the next token is 231, 262, 130 or
	/// 261, which are the tokens its caller parses next. The take branch marks and consumes 129 on
	/// wayPoints itself. The copy is then appended back, so both outcomes continue.
	/// </summary>
	protected void ParseOptionalSortPrefix(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			if (CheckLAToken(saved, new int[] { 231, 262, 130, 261 }))
				AddWayNode(saved, 0);
			if (CheckLAToken(wayPoints, new int[] { 129 }))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 129);
			}
			// Merging puts the skip branch alongside the take branch; on 129 the copy in saved is
			// unmarked because 129 is outside its skip set.
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}


	/// <summary>
	/// All four alternatives are single distinct tokens. With ServerVersion 8 only alternative 0
	/// (130) can run, while from 9 upward 262, 261 and 231 are also accepted.
	/// </summary>
	protected void ParseOptionalSpecialPredicate(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList results = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 130 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 130);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (ServerVersion >= 9 && CheckLAToken(wayPoints, new int[] { 262 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 262);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (ServerVersion >= 9 && CheckLAToken(wayPoints, new int[] { 261 }))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 261);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (ServerVersion >= 9 && CheckLAToken(wayPoints, new int[] { 231 }))
				{
					AddWayNode(wayPoints, 3);
					Expect(wayPoints, 231);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				WayPointListCache.Put(results);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}


	/// <summary>
	/// Same optional-129 shape as ParseOptionalSortPrefix; the skip set {122} is the token
	/// ParsePredicateTail's alternative 3 expects right after this call.
	/// </summary>
	protected void ParseOptionalNotPrefix(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			if (CheckLAToken(saved, new int[] { 122 }))
				AddWayNode(saved, 0);
			if (CheckLAToken(wayPoints, new int[] { 129 }))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 129);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}


	/// <summary>
	/// The skip branch is marked on the copy with no lookahead test, so it is always kept. The take
	/// branch needs 84 and then an operand from ParseExpression2, so a point can leave both with
	/// and without the suffix.
	/// </summary>
	protected void ParseLikeSuffix(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			AddWayNode(saved, 0);
			if (CheckLAToken(wayPoints, new int[] { 84 }))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 84);
				ParseExpression2(wayPoints);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}


	/// <summary>
	/// Same optional-129 shape; the skip set {37} is the token that ParsePredicateTail's
	/// alternative 4 expects right after this call.
	/// </summary>
	protected void ParseOptionalDistinctPrefix(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			if (CheckLAToken(saved, new int[] { 37 }))
				AddWayNode(saved, 0);
			if (CheckLAToken(wayPoints, new int[] { 129 }))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 129);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}


	/// <summary>
	/// Same optional-129 shape; the skip set {110} is the token that ParsePredicateTail's
	/// alternative 5 expects right after this call.
	/// </summary>
	protected void ParseOptionalCollatePrefix(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			if (CheckLAToken(saved, new int[] { 110 }))
				AddWayNode(saved, 0);
			if (CheckLAToken(wayPoints, new int[] { 129 }))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 129);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}


	/// <summary>
	/// Alternative 0 takes 219 or 175 and parses from-items, while alternative 1 parses a unary
	/// operand with ParseUnaryExpression2. The large set contains 219 but not 175, so on 219 both
	/// branches run and on 175 only alternative 0 does.
	/// </summary>
	protected void ParseParenthesizedOrLiteral(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList results = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 219, 175 }))
				{
					AddWayNode(wayPoints, 0);
					ParseFromItems(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {
					358, 287, 338, 372, 392, 131, 390, 418, 250, 413, 262, 409, 256, 57, 403, 223, 313, 292, 324, 323,
					387, 441, 319, 298, 297, 443, 221, 17, 437, 267, 357, 14, 419, 444, 370, 285, 255, 130, 212, 246,
					376, 43, 21, 330, 416, 438, 6, 24, 314, 11, 322, 238, 48, 124, 354, 15, 377, 414, 431, 361,
					266, 301, 281, 434, 307, 430, 369, 4, 289, 248, 245, 198, 355, 28, 445, 325, 405, 228, 391, 8,
					367, 64, 316, 231, 305, 395, 439, 224, 368, 410, 25, 114, 393, 317, 407, 400, 261, 225, 16, 424,
					384, 353, 422, 236, 449, 12, 249, 412, 277, 309, 428, 182, 291, 26, 18, 5, 300, 429, 170, 107,
					167, 383, 382, 318, 334, 254, 336, 149, 306, 273, 286, 394, 331, 235, 359, 74, 342, 435, 239, 174,
					401, 251, 408, 328, 216, 320, 3, 299, 230, 227, 233, 63, 404, 23, 421, 22, 20, 448, 222, 10,
					308, 244, 211, 278, 397, 312, 257, 327, 237, 446, 275, 279, 242, 389, 360, 341, 13, 290, 333, 303,
					283, 311, 406, 121, 420, 364, 396, 293, 356, 295, 321, 388, 335, 302, 226, 373, 385, 232, 433, 398,
					247, 288, 217, 425, 440, 157, 442, 374, 436, 423, 234, 337, 304, 371, 271, 280, 240, 296, 340, 432,
					241, 7, 229, 294, 362, 252, 79, 75, 219, 126, 402, 329, 417, 386, 2, 215, 411, 213, 214, 365,
					427, 399, 339, 381, 363, 447, 326, 366, 415, 19, 80, 77, 315, 310, 375, 426, 380, 253, 379, 9,
					378, 176 }))
				{
					AddWayNode(wayPoints, 1);
					ParseUnaryExpression2(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				WayPointListCache.Put(results);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}


	/// <summary>
	/// Two single-token alternatives, 54 or 96, matching the lookahead ParseCondition checks before
	/// calling this rule.
	/// </summary>
	protected void ParseSetKeyword(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList results = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 54 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 54);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 96 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 96);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				WayPointListCache.Put(results);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}


	/// <summary>
	/// Alternative 0 parses through ParseWindowSpec when the next token is in the large set;
	/// alternative 1 consumes 263 alone.
	/// </summary>
	protected void ParseFromItem(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList results = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {
					149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298,
					297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6,
					322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355,
					325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400,
					261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 170, 107, 383,
					382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240,
					227, 233, 404, 275, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360,
					375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433,
					398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229,
					294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366,
					415, 19, 80, 287, 310, 426, 380, 253, 379, 358 }))
				{
					AddWayNode(wayPoints, 0);
					ParseWindowSpec(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 263 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 263);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				WayPointListCache.Put(results);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}


	/// <summary>
	/// From ServerVersion 9 upward only alternative 0 runs, delegating to ParseKeywordAlternatives.
	/// Up to version 8 two fixed pairs are also accepted: 263 then 243, or 243 then 263. Since 243
	/// is also in alternative 0's set, at version 8 a leading 243 runs both alternatives 0 and 2,
	/// while a leading 263 reaches only alternative 1.
	/// </summary>
	protected void ParseIsPredicate(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList results = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] { 243, 450, 451, 454, 455, 452, 453, 457, 456 }))
				{
					AddWayNode(wayPoints, 0);
					ParseKeywordAlternatives(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (ServerVersion <= 8 && CheckLAToken(wayPoints, new int[] { 263 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 263);
					Expect(wayPoints, 243);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (ServerVersion <= 8 && CheckLAToken(wayPoints, new int[] { 243 }))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 243);
					Expect(wayPoints, 263);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				WayPointListCache.Put(results);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
}
}
