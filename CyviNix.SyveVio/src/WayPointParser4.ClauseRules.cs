/*
 * Parses a group of grammar rules over a list of parallel parse states instead of one cursor. Each
 * method takes a WayPointList, tests it against sets of token codes with CheckLAToken, consumes
 * tokens with Expect, and leaves in the same list the states that continue after the rule. Rules
 * with alternatives save the incoming states, replay them into each branch in turn and gather what
 * every matching branch produces, so more than one branch can contribute. Optional parts and
 * repeated lists keep a copy of the incoming states as the skip path and merge it back after the
 * taken path, while AddWayNode and ListAddWithWayNode record which branch each state took. Scratch
 * lists are borrowed from WayPointListCache and handed back in finally blocks, and an empty list
 * ends every method at once.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser4 : BaseParser
{
	/// <summary>
	/// Chooses between ParseSubscript, when the lookahead is one of the six codes that
	/// ParseOptionalKeywordSequence also accepts, and ParseTerm for the long set. The two checks
	/// are separate ifs, not else-if, so a state that passes both contributes the results of both
	/// branches.
	/// </summary>
	protected void ParseLeadingOperatorChoice(WayPointList tsymbol)
	{
		// An empty list means no parse path reaches this rule, so there is nothing to extend and
		// the list stays empty.
		if (tsymbol.Count == 0)
			return;

		// temp keeps the incoming states so every alternative starts from the same point.
		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.MoveFrom(tsymbol);

			// temp2 gathers the states that come out of each alternative that matched.
			WayPointList temp2 = WayPointListCache.Get();
			// The nested try returns temp2 to the cache before the outer finally returns temp, so
			// both lists go back on every exit, including when a parse call throws.
			try
			{
				// Restoring from temp before each alternative undoes whatever the previous branch
				// consumed. Without it, the second branch would start after the first branch's
				// tokens.
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 48, 167, 75, 131, 28, 121 }))
				{
					// The branch number is recorded before parsing, so the states that take this
					// route carry the choice through the nested calls.
					AddWayNode(tsymbol, 0);
					ParseSubscript(tsymbol);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358 }))
				{
					AddWayNode(tsymbol, 1);
					ParseTerm(tsymbol);
					temp2.AddFrom(tsymbol);
				}
				// The states gathered from all branches become the result of the rule.
				tsymbol.MoveFrom(temp2);
			}
			finally
			{
				WayPointListCache.Put(temp2);
			}
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Matches exactly one of six single tokens. Each token is its own numbered branch, 0 to 5, in
	/// the order 28, 75, 121, 167, 48, 131.
	/// </summary>
	protected void ParseOptionalKeywordSequence(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.MoveFrom(tsymbol);

			WayPointList temp2 = WayPointListCache.Get();
			try
			{
				tsymbol.CopyFrom(temp);
				// Expect after a successful check consumes the token that was just tested. For
				// example, a state looking at 28 passes only this first check and leaves with
				// branch 0 recorded.
				if (CheckLAToken(tsymbol, new int[] { 28 }))
				{
					AddWayNode(tsymbol, 0);
					Expect(tsymbol, 28);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 75 }))
				{
					AddWayNode(tsymbol, 1);
					Expect(tsymbol, 75);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 121 }))
				{
					AddWayNode(tsymbol, 2);
					Expect(tsymbol, 121);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 167 }))
				{
					AddWayNode(tsymbol, 3);
					Expect(tsymbol, 167);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 48 }))
				{
					AddWayNode(tsymbol, 4);
					Expect(tsymbol, 48);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 131 }))
				{
					AddWayNode(tsymbol, 5);
					Expect(tsymbol, 131);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.MoveFrom(temp2);
			}
			finally
			{
				WayPointListCache.Put(temp2);
			}
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Optional part made of ParseExpression2 followed by ParseCommaSeparatedList. temp is a copy
	/// of the incoming states and becomes the skip path, branch 0. States that pass the lookahead
	/// check take branch 1, and the skip path is added back afterwards so both routes continue to
	/// the caller.
	/// </summary>
	protected void ParseOperandWithSuffix(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.CopyFrom(tsymbol);

			// Unlike most optional rules below, the skip path is marked without first testing its
			// lookahead against a follow set.
			AddWayNode(temp, 0);
			if (CheckLAToken(tsymbol, new int[] { 358, 287, 338, 372, 392, 131, 390, 418, 250, 413, 262, 409, 256, 57, 403, 223, 313, 292, 324, 323, 387, 441, 319, 298, 297, 443, 221, 17, 437, 267, 357, 14, 419, 444, 370, 285, 255, 130, 212, 246, 376, 43, 21, 330, 416, 438, 6, 24, 314, 11, 322, 238, 48, 124, 354, 15, 377, 414, 431, 361, 266, 301, 281, 434, 307, 430, 369, 4, 289, 248, 245, 198, 355, 28, 445, 325, 405, 228, 391, 8, 367, 64, 316, 231, 305, 395, 439, 224, 368, 410, 25, 114, 393, 317, 407, 400, 261, 225, 16, 424, 384, 353, 422, 236, 449, 12, 249, 412, 277, 309, 428, 182, 291, 26, 18, 5, 300, 429, 170, 107, 167, 383, 382, 318, 334, 254, 336, 149, 306, 273, 286, 394, 331, 235, 359, 74, 342, 435, 239, 174, 401, 251, 408, 328, 216, 320, 3, 299, 230, 227, 233, 63, 404, 23, 421, 22, 20, 448, 222, 10, 308, 244, 211, 278, 397, 312, 257, 327, 237, 446, 275, 279, 242, 389, 360, 341, 13, 290, 333, 303, 283, 311, 406, 121, 420, 364, 396, 293, 356, 295, 321, 388, 335, 302, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 440, 157, 442, 374, 436, 423, 234, 337, 304, 371, 271, 280, 240, 296, 340, 432, 241, 7, 229, 294, 362, 252, 79, 75, 219, 126, 402, 329, 417, 386, 2, 215, 411, 213, 214, 365, 427, 399, 339, 381, 363, 447, 326, 366, 415, 19, 80, 77, 315, 310, 375, 426, 380, 253, 379, 9, 378, 176 }))
			{
				AddWayNode(tsymbol, 1);
				ParseExpression2(tsymbol);
				ParseCommaSeparatedList(tsymbol);
			}
			// Merging the skip path after the parsed path means a state that could go either way
			// is carried on both routes.
			tsymbol.AddFrom(temp);
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Zero or more repetitions of token 218 followed by ParseExpression2. temp starts as the
	/// zero-repetition exit, and ListAddWithWayNode passes it further states tagged with branch 0
	/// after each element.
	/// </summary>
	protected void ParseCommaSeparatedList(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.CopyFrom(tsymbol);

			AddWayNode(temp, 0);
			// The loop stops only once tsymbol is empty, so the check and the calls inside must
			// drop the states that cannot take another element. Every way out of the list goes
			// through temp.
			do
			{
				if (CheckLAToken(tsymbol, new int[] { 218 }))
				{
					AddWayNode(tsymbol, 1);
					Expect(tsymbol, 218);
					ParseExpression2(tsymbol);
					ListAddWithWayNode(temp, tsymbol, 0);
				}
			}
			while (tsymbol.Count != 0);
			// All exits become the result. After input 218 x 218 y, temp would hold the exit
			// before any 218, the exit after x and the exit after y.
			tsymbol.MoveFrom(temp);
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Same two-way choice as ParseLeadingOperatorChoice, except that the second branch calls
	/// ParseSuffix instead of ParseTerm and its token set also includes 275.
	/// </summary>
	protected void ParseTrailingOperatorChoice(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.MoveFrom(tsymbol);

			WayPointList temp2 = WayPointListCache.Get();
			try
			{
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 48, 167, 75, 131, 28, 121 }))
				{
					AddWayNode(tsymbol, 0);
					ParseSubscript(tsymbol);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 275, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358 }))
				{
					AddWayNode(tsymbol, 1);
					ParseSuffix(tsymbol);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.MoveFrom(temp2);
			}
			finally
			{
				WayPointListCache.Put(temp2);
			}
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Two alternatives tried from the same saved states: the single token 263, or
	/// ParseOptionalSuffixGroup followed by ParseInnerList when the lookahead is in the long set.
	/// </summary>
	protected void ParseOptionalLeadingSymbol(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.MoveFrom(tsymbol);

			WayPointList temp2 = WayPointListCache.Get();
			try
			{
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 263 }))
				{
					AddWayNode(tsymbol, 0);
					Expect(tsymbol, 263);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 358, 287, 338, 372, 392, 131, 390, 418, 250, 413, 262, 409, 256, 57, 403, 223, 313, 292, 324, 323, 387, 441, 319, 298, 297, 443, 221, 17, 437, 267, 357, 14, 419, 444, 370, 285, 255, 130, 212, 246, 376, 43, 21, 330, 416, 438, 6, 24, 314, 11, 322, 238, 48, 124, 354, 15, 220, 377, 414, 431, 361, 266, 301, 281, 434, 307, 430, 369, 4, 289, 248, 245, 198, 355, 28, 445, 325, 405, 228, 391, 8, 367, 64, 316, 231, 305, 395, 439, 224, 368, 410, 25, 114, 393, 317, 407, 400, 261, 225, 16, 424, 384, 353, 422, 236, 449, 12, 249, 412, 277, 309, 428, 182, 291, 26, 18, 5, 300, 429, 170, 107, 167, 383, 382, 318, 334, 254, 336, 149, 306, 273, 286, 394, 331, 235, 359, 74, 342, 435, 239, 174, 401, 251, 408, 328, 216, 320, 3, 299, 230, 227, 233, 63, 404, 23, 421, 22, 20, 448, 222, 10, 308, 244, 211, 278, 397, 312, 257, 327, 237, 446, 275, 279, 242, 389, 360, 341, 13, 290, 333, 303, 283, 311, 406, 121, 420, 364, 396, 293, 356, 295, 321, 388, 335, 302, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 440, 157, 442, 374, 436, 423, 234, 337, 304, 371, 271, 280, 240, 296, 340, 432, 241, 7, 229, 294, 362, 252, 79, 75, 219, 126, 402, 329, 417, 386, 2, 215, 411, 213, 214, 365, 427, 399, 339, 381, 363, 447, 326, 366, 415, 19, 80, 77, 315, 310, 375, 426, 380, 253, 379, 9, 378, 176 }))
				{
					AddWayNode(tsymbol, 1);
					// ParseOptionalSuffixGroup always adds back its unparsed copy, so
					// ParseInnerList also receives the states exactly as they passed the check.
					ParseOptionalSuffixGroup(tsymbol);
					ParseInnerList(tsymbol);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.MoveFrom(temp2);
			}
			finally
			{
				WayPointListCache.Put(temp2);
			}
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Optional ParseOptionalOrderDirection. temp is the skip path and is marked as branch 0 only
	/// when CheckLAToken accepts it against the long set. The taken path needs 75 or 28, the two
	/// tokens ParseOptionalOrderDirection accepts.
	/// </summary>
	protected void ParseOptionalSuffixGroup(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.CopyFrom(tsymbol);

			if (CheckLAToken(temp, new int[] { 358, 287, 338, 372, 392, 131, 390, 418, 250, 413, 262, 409, 256, 57, 403, 223, 313, 292, 324, 323, 387, 441, 319, 298, 297, 443, 221, 17, 437, 267, 357, 14, 419, 444, 370, 285, 255, 130, 212, 246, 376, 43, 21, 330, 416, 438, 6, 24, 314, 11, 322, 238, 48, 124, 354, 15, 220, 377, 414, 431, 361, 266, 301, 281, 434, 307, 430, 369, 4, 289, 248, 245, 198, 355, 28, 445, 325, 405, 228, 391, 8, 367, 64, 316, 231, 305, 395, 439, 224, 368, 410, 25, 114, 393, 317, 407, 400, 261, 225, 16, 424, 384, 353, 422, 236, 449, 12, 249, 412, 277, 309, 428, 182, 291, 26, 18, 5, 300, 429, 170, 107, 167, 383, 382, 318, 334, 254, 336, 149, 306, 273, 286, 394, 331, 235, 359, 74, 342, 435, 239, 174, 401, 251, 408, 328, 216, 320, 3, 299, 230, 227, 233, 63, 404, 23, 421, 22, 20, 448, 222, 10, 308, 244, 211, 278, 397, 312, 257, 327, 237, 446, 275, 279, 242, 389, 360, 341, 13, 290, 333, 303, 283, 311, 406, 121, 420, 364, 396, 293, 356, 295, 321, 388, 335, 302, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 440, 157, 442, 374, 436, 423, 234, 337, 304, 371, 271, 280, 240, 296, 340, 432, 241, 7, 229, 294, 362, 252, 79, 75, 219, 126, 402, 329, 417, 386, 2, 215, 411, 213, 214, 365, 427, 399, 339, 381, 363, 447, 326, 366, 415, 19, 80, 77, 315, 310, 375, 426, 380, 253, 379, 9, 378, 176 }))
			{
				AddWayNode(temp, 0);
			}
			// Both 75 and 28 are also in the long set checked on temp. A state looking at 28 is
			// therefore kept both as skipped and as parsed, and both continue.
			if (CheckLAToken(tsymbol, new int[] { 75, 28 }))
			{
				AddWayNode(tsymbol, 1);
				ParseOptionalOrderDirection(tsymbol);
			}
			tsymbol.AddFrom(temp);
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Consumes one of 28 (branch 0) or 75 (branch 1), each tried from the saved states.
	/// </summary>
	protected void ParseOptionalOrderDirection(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.MoveFrom(tsymbol);

			WayPointList temp2 = WayPointListCache.Get();
			try
			{
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 28 }))
				{
					AddWayNode(tsymbol, 0);
					Expect(tsymbol, 28);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 75 }))
				{
					AddWayNode(tsymbol, 1);
					Expect(tsymbol, 75);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.MoveFrom(temp2);
			}
			finally
			{
				WayPointListCache.Put(temp2);
			}
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Optional bracketed group. When the lookahead is 332, it requires 332, 103 and 219, then
	/// ParseTableSource, then 220, in that order. The skip path in temp is marked only when its
	/// lookahead is 145.
	/// </summary>
	protected void ParseBracketedArgumentList(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.CopyFrom(tsymbol);

			if (CheckLAToken(temp, new int[] { 145 }))
			{
				AddWayNode(temp, 0);
			}
			if (CheckLAToken(tsymbol, new int[] { 332 }))
			{
				AddWayNode(tsymbol, 1);
				Expect(tsymbol, 332);
				Expect(tsymbol, 103);
				Expect(tsymbol, 219);
				ParseTableSource(tsymbol);
				Expect(tsymbol, 220);
			}
			tsymbol.AddFrom(temp);
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Optional clause that starts with 333 41, followed by ParseExpression2 and any further
	/// 218-separated expressions from ParseAssignmentList. The skip path is marked when the
	/// lookahead is 214, 334, 143 or 220.
	/// </summary>
	protected void ParseAssignmentClause(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.CopyFrom(tsymbol);

			if (CheckLAToken(temp, new int[] { 214, 334, 143, 220 }))
			{
				AddWayNode(temp, 0);
			}
			if (CheckLAToken(tsymbol, new int[] { 333 }))
			{
				AddWayNode(tsymbol, 1);
				Expect(tsymbol, 333);
				Expect(tsymbol, 41);
				ParseExpression2(tsymbol);
				ParseAssignmentList(tsymbol);
			}
			tsymbol.AddFrom(temp);
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Same repetition scheme as ParseCommaSeparatedList (218, then ParseExpression2). The
	/// difference is that the zero-repetition exit in temp is marked only when its lookahead is
	/// 214, 334, 143 or 220, the same set ParseAssignmentClause uses.
	/// </summary>
	protected void ParseAssignmentList(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.CopyFrom(tsymbol);

			if (CheckLAToken(temp, new int[] { 214, 334, 143, 220 }))
			{
				AddWayNode(temp, 0);
			}
			do
			{
				if (CheckLAToken(tsymbol, new int[] { 218 }))
				{
					AddWayNode(tsymbol, 1);
					Expect(tsymbol, 218);
					ParseExpression2(tsymbol);
					ListAddWithWayNode(temp, tsymbol, 0);
				}
			}
			while (tsymbol.Count != 0);
			tsymbol.MoveFrom(temp);
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Optional ParseTableSource, taken on lookahead 143. The skip set 214, 334, 220 is the
	/// ParseAssignmentClause set without 143, and 143 is the token that starts the taken path.
	/// </summary>
	protected void ParseOptionalOperandGroup(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.CopyFrom(tsymbol);

			if (CheckLAToken(temp, new int[] { 214, 334, 220 }))
			{
				AddWayNode(temp, 0);
			}
			if (CheckLAToken(tsymbol, new int[] { 143 }))
			{
				AddWayNode(tsymbol, 1);
				ParseTableSource(tsymbol);
			}
			tsymbol.AddFrom(temp);
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Optional ParseSignedNumber, taken when the lookahead is 214 or 334, with the skip path
	/// marked on 220. Across the three rules above, the skip sets shrink from 214, 334, 143, 220 to
	/// 214, 334, 220 to 220.
	/// </summary>
	protected void ParseOptionalPredicate(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.CopyFrom(tsymbol);

			if (CheckLAToken(temp, new int[] { 220 }))
			{
				AddWayNode(temp, 0);
			}
			if (CheckLAToken(tsymbol, new int[] { 214, 334 }))
			{
				AddWayNode(tsymbol, 1);
				ParseSignedNumber(tsymbol);
			}
			tsymbol.AddFrom(temp);
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Two forms, each tried from the saved states. Branch 0, gated by the long set, is an
	/// expression, 203, an expression, 185, an expression, then ParseWhenClauseList. Branch 1,
	/// gated only by 203, starts with 203, takes ParseLiteralSet before 185, and ends with
	/// ParseThenClauseList.
	/// </summary>
	protected void ParseConditionalExpression(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.MoveFrom(tsymbol);

			WayPointList temp2 = WayPointListCache.Get();
			try
			{
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 358, 287, 338, 372, 392, 131, 390, 418, 250, 413, 262, 409, 256, 57, 403, 223, 313, 292, 324, 323, 387, 441, 319, 298, 297, 443, 221, 17, 437, 267, 357, 14, 419, 444, 370, 285, 255, 130, 212, 246, 376, 43, 21, 330, 416, 438, 6, 24, 314, 11, 322, 238, 48, 124, 354, 15, 377, 414, 431, 361, 266, 301, 281, 434, 307, 430, 369, 4, 289, 248, 245, 198, 355, 28, 445, 325, 405, 228, 391, 8, 367, 64, 316, 231, 305, 395, 439, 224, 368, 410, 25, 114, 393, 317, 407, 400, 261, 225, 16, 424, 384, 353, 422, 236, 449, 12, 249, 412, 277, 309, 428, 182, 291, 26, 18, 5, 300, 429, 170, 107, 167, 383, 382, 318, 334, 254, 336, 149, 306, 273, 286, 394, 331, 235, 359, 74, 342, 435, 239, 174, 401, 251, 408, 328, 216, 320, 3, 299, 230, 227, 233, 63, 404, 23, 421, 22, 20, 448, 222, 10, 308, 244, 211, 278, 397, 312, 257, 327, 237, 446, 275, 279, 242, 389, 360, 341, 13, 290, 333, 303, 283, 311, 406, 121, 420, 364, 396, 293, 356, 295, 321, 388, 335, 302, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 440, 157, 442, 374, 436, 423, 234, 337, 304, 371, 271, 280, 240, 296, 340, 432, 241, 7, 229, 294, 362, 252, 79, 75, 219, 126, 402, 329, 417, 386, 2, 215, 411, 213, 214, 365, 427, 399, 339, 381, 363, 447, 326, 366, 415, 19, 80, 77, 315, 310, 375, 426, 380, 253, 379, 9, 378, 176 }))
				{
					AddWayNode(tsymbol, 0);
					// The three ParseExpression2 calls and two Expect calls must run in this
					// order, because each works on the states the previous call left in tsymbol.
					ParseExpression2(tsymbol);
					Expect(tsymbol, 203);
					ParseExpression2(tsymbol);
					Expect(tsymbol, 185);
					ParseExpression2(tsymbol);
					ParseWhenClauseList(tsymbol);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 203 }))
				{
					AddWayNode(tsymbol, 1);
					Expect(tsymbol, 203);
					ParseLiteralSet(tsymbol);
					Expect(tsymbol, 185);
					ParseExpression2(tsymbol);
					ParseThenClauseList(tsymbol);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.MoveFrom(temp2);
			}
			finally
			{
				WayPointListCache.Put(temp2);
			}
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Zero or more groups of 203, expression, 185, expression, using the same loop scheme as
	/// ParseCommaSeparatedList. The exit in temp is marked when the lookahead is 82 or 81, the two
	/// codes ParseOptionalElseClause checks.
	/// </summary>
	protected void ParseWhenClauseList(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.CopyFrom(tsymbol);

			if (CheckLAToken(temp, new int[] { 82, 81 }))
			{
				AddWayNode(temp, 0);
			}
			do
			{
				if (CheckLAToken(tsymbol, new int[] { 203 }))
				{
					AddWayNode(tsymbol, 1);
					Expect(tsymbol, 203);
					ParseExpression2(tsymbol);
					Expect(tsymbol, 185);
					ParseExpression2(tsymbol);
					ListAddWithWayNode(temp, tsymbol, 0);
				}
			}
			while (tsymbol.Count != 0);
			tsymbol.MoveFrom(temp);
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Same as ParseWhenClauseList, except that the part between 203 and 185 is ParseLiteralSet
	/// rather than an expression, matching branch 1 of ParseConditionalExpression.
	/// </summary>
	protected void ParseThenClauseList(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.CopyFrom(tsymbol);

			if (CheckLAToken(temp, new int[] { 82, 81 }))
			{
				AddWayNode(temp, 0);
			}
			do
			{
				if (CheckLAToken(tsymbol, new int[] { 203 }))
				{
					AddWayNode(tsymbol, 1);
					Expect(tsymbol, 203);
					ParseLiteralSet(tsymbol);
					Expect(tsymbol, 185);
					ParseExpression2(tsymbol);
					ListAddWithWayNode(temp, tsymbol, 0);
				}
			}
			while (tsymbol.Count != 0);
			tsymbol.MoveFrom(temp);
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Optional 81 followed by ParseExpression2. The skip path is marked when the lookahead is 82.
	/// </summary>
	protected void ParseOptionalElseClause(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.CopyFrom(tsymbol);

			if (CheckLAToken(temp, new int[] { 82 }))
			{
				AddWayNode(temp, 0);
			}
			if (CheckLAToken(tsymbol, new int[] { 81 }))
			{
				AddWayNode(tsymbol, 1);
				Expect(tsymbol, 81);
				ParseExpression2(tsymbol);
			}
			tsymbol.AddFrom(temp);
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Consumes 340 as branch 0 or 341 as branch 1. For example, a state looking at 341 fails the
	/// first check, is restored from temp, passes the second check and leaves tagged with branch 1.
	/// </summary>
	protected void ParseSortOrderChoice(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.MoveFrom(tsymbol);

			WayPointList temp2 = WayPointListCache.Get();
			try
			{
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 340 }))
				{
					AddWayNode(tsymbol, 0);
					Expect(tsymbol, 340);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 341 }))
				{
					AddWayNode(tsymbol, 1);
					Expect(tsymbol, 341);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.MoveFrom(temp2);
			}
			finally
			{
				WayPointListCache.Put(temp2);
			}
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Consumes 57 as branch 0 or 342 as branch 1, using the same save, restore and gather steps as
	/// the other choice rules.
	/// </summary>
	protected void ParseSetOperatorChoice(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.MoveFrom(tsymbol);

			WayPointList temp2 = WayPointListCache.Get();
			try
			{
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 57 }))
				{
					AddWayNode(tsymbol, 0);
					Expect(tsymbol, 57);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.CopyFrom(temp);
				if (CheckLAToken(tsymbol, new int[] { 342 }))
				{
					AddWayNode(tsymbol, 1);
					Expect(tsymbol, 342);
					temp2.AddFrom(tsymbol);
				}
				tsymbol.MoveFrom(temp2);
			}
			finally
			{
				WayPointListCache.Put(temp2);
			}
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
	/// <summary>
	/// Optional pair: once the lookahead is 218, both 218 and then 2 are required. The skip path is
	/// marked when the lookahead is 220.
	/// </summary>
	protected void ParseOptionalAliasSuffix(WayPointList tsymbol)
	{
		if (tsymbol.Count == 0)
			return;

		WayPointList temp = WayPointListCache.Get();
		try
		{
			temp.CopyFrom(tsymbol);

			if (CheckLAToken(temp, new int[] { 220 }))
			{
				AddWayNode(temp, 0);
			}
			if (CheckLAToken(tsymbol, new int[] { 218 }))
			{
				AddWayNode(tsymbol, 1);
				Expect(tsymbol, 218);
				Expect(tsymbol, 2);
			}
			tsymbol.AddFrom(temp);
		}
		finally
		{
			WayPointListCache.Put(temp);
		}
	}
}
}
