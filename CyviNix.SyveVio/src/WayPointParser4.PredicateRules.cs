/*
 * Grammar rules for predicates, operands and their optional suffixes, run over a set of parse
 * paths at once rather than one input position. Each rule takes the WayPointList of live paths and
 * returns at once if it is empty. For each alternative whose lookahead set fits, it restarts from
 * a saved copy of the incoming paths, tags them with AddWayNode using the alternative's zero-based
 * index, and advances them through Expect and nested rules. Results from every matching
 * alternative are pooled, so overlapping alternatives are all followed. Optional rules keep an
 * extra copy tagged 0 for the empty choice, ParseConcatenation loops over repetitions, and scratch
 * lists are borrowed from WayPointListCache and returned in finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser4 : BaseParser
{
	#region Grammar rules
	
	/// <summary>
	/// Chooses between a term and the single token 275; both productions start from the same
	/// incoming paths, and paths continue through each production whose lookahead set admits them.
	/// </summary>
	protected void ParseUnaryOperand(WayPointList Ways)
	{
		//	ParseUnaryOperand
		//		: ParseTerm
		//		| <275>
		//		;
		
		
		// This is of no use to us!
		if (Ways.Count == 0)
			return;
		
		// TmpWays holds the incoming paths so every production can start again from them, even
		// after an earlier production has advanced Ways.
		WayPointList TmpWays = WayPointListCache.Get();
		
		try
		{
			TmpWays.MoveFrom(Ways);
			// RuleWays collects the paths produced by each production; it is kept apart from Ways
			// because Ways is reset before every alternative.
			WayPointList RuleWays = WayPointListCache.Get();
			
			try
			{
				// Production rule 1.
				Ways.CopyFrom(TmpWays);
				// Lookahead set for a term; 275 is not in it, so with these sets a single token
				// enters at most one of the two productions here.
				if (CheckLAToken(Ways, new int[]{149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358}))
				{
					// The path is tagged with alternative 0 before ParseTerm advances it, so the
					// recorded route shows which production was taken.
					AddWayNode(Ways, 0);
					ParseTerm(Ways);
					
					// AddFrom appends rather than replaces, so paths from later productions join
					// the ones already collected.
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 1.
				
				// Production rule 2.
				Ways.CopyFrom(TmpWays);
				if (CheckLAToken(Ways, new int[]{275}))
				{
					// Alternative 1 is recorded, and no further rule is called in this branch.
					AddWayNode(Ways, 1);

					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 2.
				
				Ways.MoveFrom(RuleWays);
			}
			finally
			{
				// RuleWays goes back to the pool in finally, so an exception in a nested rule does
				// not keep the list; it is released before TmpWays because it was taken later.
				WayPointListCache.Put(RuleWays);
			}
		}
		finally
		{
			// The outer finally returns TmpWays whether the productions completed or threw.
			WayPointListCache.Put(TmpWays);
		}
	}

	/// <summary>
	/// Same two productions and the same lookahead sets as ParseUnaryOperand, so both methods give
	/// the same result for the same paths; an edit to one does not carry over to the other.
	/// </summary>
	protected void ParseUnaryExpression(WayPointList Ways)
	{
		//	ParseUnaryExpression
		//		: ParseTerm
		//		| <275>
		//		;
		
		// This is of no use to us!
		if (Ways.Count == 0)
			return;
		
		// Saved copy of the incoming paths, reused as the starting point for both productions.
		WayPointList TmpWays = WayPointListCache.Get();
		
		try
		{
			TmpWays.MoveFrom(Ways);
			// Accumulates the outcome of each production until it is moved back into Ways.
			WayPointList RuleWays = WayPointListCache.Get();
			
			try
			{
				// Production rule 1.
				Ways.CopyFrom(TmpWays);
				// Same term set as in ParseUnaryOperand; it does not include 275.
				if (CheckLAToken(Ways, new int[]{149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358}))
				{
					AddWayNode(Ways, 0);
					// ParseTerm receives paths that already carry node 0, so its own nodes follow
					// that tag.
					ParseTerm(Ways);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 1.
				
				// Production rule 2.
				Ways.CopyFrom(TmpWays);
				if (CheckLAToken(Ways, new int[]{275}))
				{
					// Records alternative 1 for token 275, with nothing else called in this
					// branch.
					AddWayNode(Ways, 1);

					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 2.
				
				Ways.MoveFrom(RuleWays);
			}
			finally
			{
				// Released in finally so the pooled list is returned even when a nested parse
				// throws.
				WayPointListCache.Put(RuleWays);
			}
		}
		finally
		{
			WayPointListCache.Put(TmpWays);
		}
	}

	/// <summary>
	/// Nine single-token alternatives. The node index is the token's position in the grammar list:
	/// for example, token 346 is the fourth production, so it is tagged 3 before Expect consumes
	/// it.
	/// </summary>
	protected void ParseComparisonOperator2(WayPointList Ways) 
	{
		//	ParseComparisonOperator2
		//		: <243>
		//		| <344>
		//		| <345>
		//		| <346>
		//		| <347>
		//		| <348>
		//		| <349>
		//		| <350>
		//		| <351>
		//		;
		
		
		// This is of no use to us!
		if (Ways.Count == 0)
			return;
		
		// Incoming paths are parked here so each of the nine checks starts from the same state.
		WayPointList TmpWays = WayPointListCache.Get();
		
		try
		{
			TmpWays.MoveFrom(Ways);
			// Gathers the paths of every production that matches; with disjoint one-token sets, at
			// most one adds paths for a given token.
			WayPointList RuleWays = WayPointListCache.Get();
			
			try
			{
				// Production rule 1.
				Ways.CopyFrom(TmpWays);
				// The lookahead check and Expect name the same token: CheckLAToken picks the
				// branch and Expect then consumes the token.
				if (CheckLAToken(Ways, new int[]{243}))
				{
					AddWayNode(Ways, 0);
					Expect(Ways, 243);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 1.
				
				// Production rule 2.
				Ways.CopyFrom(TmpWays);
				if (CheckLAToken(Ways, new int[]{344}))
				{
					// Tag index 1 marks the second alternative, token 344.
					AddWayNode(Ways, 1);
					Expect(Ways, 344);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 2.
				
				// Production rule 3.
				Ways.CopyFrom(TmpWays);
				if (CheckLAToken(Ways, new int[]{345}))
				{
					// Index 2, token 345.
					AddWayNode(Ways, 2);
					Expect(Ways, 345);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 3.
				
				// Production rule 4.
				Ways.CopyFrom(TmpWays);
				if (CheckLAToken(Ways, new int[]{346}))
				{
					// Index 3, token 346.
					AddWayNode(Ways, 3);
					Expect(Ways, 346);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 4.
				
				// Production rule 5.
				Ways.CopyFrom(TmpWays);
				if (CheckLAToken(Ways, new int[]{347}))
				{
					// Index 4, token 347.
					AddWayNode(Ways, 4);
					Expect(Ways, 347);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 5.
				
				// Production rule 6.
				Ways.CopyFrom(TmpWays);
				if (CheckLAToken(Ways, new int[]{348}))
				{
					// Index 5, token 348.
					AddWayNode(Ways, 5);
					Expect(Ways, 348);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 6.
				
				// Production rule 7.
				Ways.CopyFrom(TmpWays);
				if (CheckLAToken(Ways, new int[]{349}))
				{
					// Index 6, token 349.
					AddWayNode(Ways, 6);
					Expect(Ways, 349);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 7.
				
				// Production rule 8.
				Ways.CopyFrom(TmpWays);
				if (CheckLAToken(Ways, new int[]{350}))
				{
					// Index 7, token 350.
					AddWayNode(Ways, 7);
					Expect(Ways, 350);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 8.
				
				// Production rule 9.
				Ways.CopyFrom(TmpWays);
				if (CheckLAToken(Ways, new int[]{351}))
				{
					// Index 8, token 351, the last alternative.
					AddWayNode(Ways, 8);
					Expect(Ways, 351);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 9.
				
				Ways.MoveFrom(RuleWays);
			}
			finally
			{
				// Returned to the pool before TmpWays, matching the nesting of the try blocks.
				WayPointListCache.Put(RuleWays);
			}
		}
		finally
		{
			WayPointListCache.Put(TmpWays);
		}
		
	}
	

	/// <summary>
	/// Zero or more set clauses, with the grammar's left recursion turned into a loop. Each time a
	/// clause is parsed, the surviving paths are also stored as a possible end point, so the result
	/// holds a path for every repetition count that was reached.
	/// </summary>
	protected void ParseConcatenation(WayPointList Ways) 
	{
		//	ParseConcatenation
		//		: empty
		//		| ParseConcatenation ParseSetClause
		//		;
		
		
		// This is of no use to us!
		if (Ways.Count == 0)
			return;
		
		// TmpWays collects finished paths rather than serving as a restart copy, unlike the
		// multi-production rules.
		WayPointList TmpWays = WayPointListCache.Get();
		
		try
		{
			// TmpWays starts as a copy of the input tagged 0: the empty production, zero clauses.
			TmpWays.CopyFrom(Ways);
			AddWayNode(TmpWays, 0);
			
			do
			{
				// The loop ends only once Ways is empty, so it depends on CheckLAToken or
				// ParseSetClause dropping paths that can take no further clause.
				if (CheckLAToken(Ways, new int[]{167, 99, 226, 121, 112, 118, 224, 218, 125, 353, 59}))
				{
					// Node 1 marks one more repetition on each path that continues.
					AddWayNode(Ways, 1);
					ParseSetClause(Ways);
					// The current paths go into TmpWays with node 0 as finished candidates, while
					// Ways goes round again for another clause. For example, after two clauses
					// TmpWays holds paths ending after zero, one and two clauses.
					ListAddWithWayNode(TmpWays, Ways, 0);
				}
			}
			while (Ways.Count != 0);

			// Ways is empty when the loop exits, so its final content is exactly the collected end
			// points.
			Ways.MoveFrom(TmpWays);
		}
		finally
		{
			// The pooled list is returned in finally even if ParseSetClause throws mid-loop.
			WayPointListCache.Put(TmpWays);
		}
	}
	

	/// <summary>
	/// Either a plain predicate or token 138 followed by a bracketed inner list and a prefix
	/// operand; each production starts from the same saved paths.
	/// </summary>
	protected void ParseInPredicate(WayPointList Ways) 
	{
		//	ParseInPredicate
		//		: ParsePredicate
		//		| <138> <219> ParseInnerList <220> ParsePrefixOperand
		//		;
		
		
		// This is of no use to us!
		if (Ways.Count == 0)
			return;
		
		WayPointList TmpWays = WayPointListCache.Get();

		try
		{
			// The incoming paths are parked so both productions test the same starting state.
			TmpWays.MoveFrom(Ways);
			
			// Collects the output of both productions before it replaces Ways.
			WayPointList RuleWays = WayPointListCache.Get();
			
			try
			{
				// Production rule 1.
				Ways.CopyFrom(TmpWays);
				// Lookahead set for ParsePredicate. It covers the identifier-start tokens plus
				// 219, 55, 97, 352 and 275, which open its other productions. 138 is absent, so
				// token 138 goes only to production 2.
				if (CheckLAToken(Ways, new int[]{149, 428, 338, 372, 334, 390, 418, 250, 402, 420, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 97, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 55, 404, 275, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 352, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 219, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358}))
				{
					AddWayNode(Ways, 0);
					ParsePredicate(Ways);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 1.
				
				// Production rule 2.
				Ways.CopyFrom(TmpWays);
				if (CheckLAToken(Ways, new int[]{138}))
				{
					// Node 1 comes first, then the fixed sequence 138, 219, inner list, 220 and
					// prefix operand in grammar order; each call acts on the paths left by the one
					// before.
					AddWayNode(Ways, 1);
					Expect(Ways, 138);
					Expect(Ways, 219);
					ParseInnerList(Ways);
					Expect(Ways, 220);
					ParsePrefixOperand(Ways);
					
					// Only paths that came through the whole sequence are added to the collected
					// result.
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 2.
				
				Ways.MoveFrom(RuleWays);
			}
			finally
			{
				// Returned to the pool in finally, inner list first.
				WayPointListCache.Put(RuleWays);
			}
		}
		finally
		{
			WayPointListCache.Put(TmpWays);
		}
		
	}
	

	/// <summary>
	/// Five productions. Productions 2 and 3 share an identical lookahead set, so an
	/// identifier-start token sends paths down both, and both outcomes are pooled in RuleWays; the
	/// steps after ParseIdentifierWithTail determine which paths continue.
	/// </summary>
	protected void ParsePredicate(WayPointList Ways) 
	{
		//	ParsePredicate
		//		: <219> ParseSubqueryOrList
		//		| ParseIdentifierWithTail <219> ParseInnerList <220> ParseOrderSuffix ParseGroupSuffix
		//		| ParseIdentifierWithTail ParseTermSuffix2 ParseCastSuffix
		//		| ParseNotPrefix <219> ParseIdentifierWithTail <218> ParseTrailingAlternatives <218> ParseDataType ParseOptionalArrowSuffix <220> ParseOperandList
		//		| <352> ParseIdentifierWithTail <219> ParseInnerList <220> ParseSignedOperand
		//		;

		// This is of no use to us!
		if (Ways.Count == 0)
			return;
		
		// Saved incoming paths, the restart point for all five productions.
		WayPointList TmpWays = WayPointListCache.Get();
		
		try
		{
			TmpWays.MoveFrom(Ways);
			
			// Collects each production's outcome in turn, production 1 first.
			WayPointList RuleWays = WayPointListCache.Get();
			
			try
			{
				// Production rule 1.
				Ways.CopyFrom(TmpWays);
				// Production 1 is chosen by 219 alone; 219 is not in the shared set of productions
				// 2 and 3.
				if (CheckLAToken(Ways, new int[]{219}))
				{
					AddWayNode(Ways, 0);
					Expect(Ways, 219);
					ParseSubqueryOrList(Ways);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 1.
				
				// Production rule 2.
				Ways.CopyFrom(TmpWays);
				if (CheckLAToken(Ways, new int[]{149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 275, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358}))
				{
					AddWayNode(Ways, 1);
					// The identifier is parsed before the bracketed inner list and the two
					// optional suffixes.
					ParseIdentifierWithTail(Ways);
					Expect(Ways, 219);
					ParseInnerList(Ways);
					Expect(Ways, 220);
					// Both suffixes are optional, so each can return extra paths that carry its
					// empty-choice tag.
					ParseOrderSuffix(Ways);
					ParseGroupSuffix(Ways);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 2.
				
				// Production rule 3.
				Ways.CopyFrom(TmpWays);
				// Same set as production 2, so an identifier start is followed through both
				// productions at once.
				if (CheckLAToken(Ways, new int[]{149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 275, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358}))
				{
					AddWayNode(Ways, 2);
					ParseIdentifierWithTail(Ways);
					// Two optional suffixes follow the identifier with no required token between
					// them.
					ParseTermSuffix2(Ways);
					ParseCastSuffix(Ways);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 3.
				
				// Production rule 4.
				Ways.CopyFrom(TmpWays);
				// Production 4 opens with either token accepted by ParseNotPrefix, so its set is
				// exactly {97, 55}.
				if (CheckLAToken(Ways, new int[]{97, 55}))
				{
					AddWayNode(Ways, 3);
					// The prefix is parsed as its own rule, which tags 55 or 97, before the long
					// fixed sequence in grammar order.
					ParseNotPrefix(Ways);
					Expect(Ways, 219);
					ParseIdentifierWithTail(Ways);
					// Token 218 appears twice in this production, once after the identifier and
					// once after ParseTrailingAlternatives.
					Expect(Ways, 218);
					ParseTrailingAlternatives(Ways);
					Expect(Ways, 218);
					ParseDataType(Ways);
					ParseOptionalArrowSuffix(Ways);
					Expect(Ways, 220);
					ParseOperandList(Ways);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 4.
				
				// Production rule 5.
				Ways.CopyFrom(TmpWays);
				// Production 5 is the only one opened by 352, which Expect consumes before the
				// identifier.
				if (CheckLAToken(Ways, new int[]{352}))
				{
					AddWayNode(Ways, 4);
					Expect(Ways, 352);
					ParseIdentifierWithTail(Ways);
					Expect(Ways, 219);
					ParseInnerList(Ways);
					Expect(Ways, 220);
					ParseSignedOperand(Ways);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 5.
				
				Ways.MoveFrom(RuleWays);
			}
			finally
			{
				// Returned in finally before TmpWays is released in the outer block.
				WayPointListCache.Put(RuleWays);
			}
		}
		finally
		{
			WayPointListCache.Put(TmpWays);
		}
		
	}
	

	/// <summary>
	/// Either an assign list closed by 220, or from-items closed by 220 followed by two optional
	/// suffixes. Token 219 is in both lookahead sets, so it is followed down both productions.
	/// </summary>
	protected void ParseSubqueryOrList(WayPointList Ways) 
	{
		//	ParseSubqueryOrList
		//		: ParseAssignList <220>
		//		| ParseFromItems <220> ParseOptionalSuffix2 ParseFunctionCallTail
		//		;
		
		
		// This is of no use to us!
		if (Ways.Count == 0)
			return;
		
		WayPointList TmpWays = WayPointListCache.Get();
		
		try
		{
			// The incoming paths are parked so each production starts from them.
			TmpWays.MoveFrom(Ways);
			WayPointList RuleWays = WayPointListCache.Get();
			
			try
			{
				// Production rule 1.
				Ways.CopyFrom(TmpWays);
				// Set for ParseAssignList; unlike the predicate sets it also contains 138, and it
				// contains 219, which production 2 accepts as well.
				if (CheckLAToken(Ways, new int[]{149, 428, 338, 372, 334, 390, 418, 250, 402, 420, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 138, 4, 289, 417, 245, 355, 97, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 55, 404, 275, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 352, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 219, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358}))
				{
					AddWayNode(Ways, 0);
					// The closing 220 is expected only after the whole assign list has been parsed
					// on each path.
					ParseAssignList(Ways);
					Expect(Ways, 220);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 1.
				
				// Production rule 2.
				Ways.CopyFrom(TmpWays);
				// Production 2 is entered on 219 or 175.
				if (CheckLAToken(Ways, new int[]{219, 175}))
				{
					AddWayNode(Ways, 1);
					// ParseFromItems runs before the closing 220 and the two optional suffixes;
					// each suffix may add its own empty-choice paths.
					ParseFromItems(Ways);
					Expect(Ways, 220);
					ParseOptionalSuffix2(Ways);
					ParseFunctionCallTail(Ways);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 2.
				
				Ways.MoveFrom(RuleWays);
			}
			finally
			{
				// Pooled list returned in finally.
				WayPointListCache.Put(RuleWays);
			}
		}
		finally
		{
			WayPointListCache.Put(TmpWays);
		}
	}
	

	/// <summary>
	/// Optional group clause: the result mixes paths that skipped it (node 0) with paths that
	/// parsed it (node 1).
	/// </summary>
	protected void ParseOptionalSuffix2(WayPointList Ways) 
	{
		//	ParseOptionalSuffix2
		//		: empty
		//		| ParseGroupClause
		//		;
		
		
		// This is of no use to us!
		if (Ways.Count == 0)
			return;
		
		// TmpWays holds the empty-choice paths.
		WayPointList TmpWays = WayPointListCache.Get();
		
		try
		{
			// Copied rather than moved, because Ways is still needed to test and parse the
			// non-empty choice; the copy tagged 0 stands for the empty choice.
			TmpWays.CopyFrom(Ways);
			AddWayNode(TmpWays, 0);
			
			// Set for ParseGroupClause; it includes 32, which the term sets in this file do not.
			if (CheckLAToken(Ways, new int[]{149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 32, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358}))
			{
				// Node 1 is added only on the branch that parses the clause, after the
				// empty-choice copy was taken.
				AddWayNode(Ways, 1);
				ParseGroupClause(Ways);
			}
			
			// The empty-choice paths are appended after whatever the group clause produced, so
			// callers see both.
			Ways.AddFrom(TmpWays);
		}
		finally
		{
			// Pooled list returned in finally.
			WayPointListCache.Put(TmpWays);
		}
		
	}
	

	/// <summary>
	/// Optional bracketed condition group: either nothing (node 0), or 219, ParseConditionGroup and
	/// 220 (node 1).
	/// </summary>
	protected void ParseFunctionCallTail(WayPointList Ways) 
	{
		//	ParseFunctionCallTail
		//		: empty
		//		| <219> ParseConditionGroup <220>
		//		;
		
		
		// This is of no use to us!
		if (Ways.Count == 0)
			return;
		
		WayPointList TmpWays = WayPointListCache.Get();
		
		try
		{
			// The copy is taken before any token is consumed, so it keeps the original position
			// for the empty choice.
			TmpWays.CopyFrom(Ways);
			AddWayNode(TmpWays, 0);
			
			// Only 219 opens the bracketed form.
			if (CheckLAToken(Ways, new int[]{219}))
			{
				AddWayNode(Ways, 1);
				Expect(Ways, 219);
				ParseConditionGroup(Ways);
				Expect(Ways, 220);
			}
			
			// Merges the empty-choice paths with the bracketed ones.
			Ways.AddFrom(TmpWays);
		}
		finally
		{
			WayPointListCache.Put(TmpWays);
		}
		
	}
	

	/// <summary>
	/// Same grammar and lookahead set as ParseOptionalSuffix2 and ParseTermSuffix2: an optional
	/// group clause.
	/// </summary>
	protected void ParseOrderSuffix(WayPointList Ways) 
	{
		//	ParseOrderSuffix
		//		: empty
		//		| ParseGroupClause
		//		;
		
		
		// This is of no use to us!
		if (Ways.Count == 0)
			return;
		
		WayPointList TmpWays = WayPointListCache.Get();
		
		try
		{
			// Empty-choice copy, tagged 0 on the next call.
			TmpWays.CopyFrom(Ways);
			AddWayNode(TmpWays, 0);
			
			if (CheckLAToken(Ways, new int[]{149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 32, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358}))
			{
				// Node 1 marks the paths that go on to parse the group clause.
				AddWayNode(Ways, 1);
				ParseGroupClause(Ways);
			}
			
			// Both choices are returned together in Ways.
			Ways.AddFrom(TmpWays);
		}
		finally
		{
			WayPointListCache.Put(TmpWays);
		}
		
	}
	

	/// <summary>
	/// Same shape as ParseFunctionCallTail: nothing, or 219, a condition group and 220.
	/// </summary>
	protected void ParseGroupSuffix(WayPointList Ways) 
	{
		//	ParseGroupSuffix
		//		: empty
		//		| <219> ParseConditionGroup <220>
		//		;
		
		
		// This is of no use to us!
		if (Ways.Count == 0)
			return;
		
		WayPointList TmpWays = WayPointListCache.Get();
		
		try
		{
			// Copy for the empty choice, taken before Expect advances Ways.
			TmpWays.CopyFrom(Ways);
			AddWayNode(TmpWays, 0);
			
			if (CheckLAToken(Ways, new int[]{219}))
			{
				// Node 1 precedes the bracketed tokens on each path.
				AddWayNode(Ways, 1);
				Expect(Ways, 219);
				ParseConditionGroup(Ways);
				Expect(Ways, 220);
			}
			
			// Empty-choice paths are appended after the bracketed ones.
			Ways.AddFrom(TmpWays);
		}
		finally
		{
			WayPointListCache.Put(TmpWays);
		}
		
	}
	

	/// <summary>
	/// Optional group clause after an identifier, with the same set as ParseOrderSuffix.
	/// </summary>
	protected void ParseTermSuffix2(WayPointList Ways) 
	{
		//	ParseTermSuffix2
		//		: empty
		//		| ParseGroupClause
		//		;
		
		
		// This is of no use to us!
		if (Ways.Count == 0)
			return;
		
		WayPointList TmpWays = WayPointListCache.Get();
		
		try
		{
			// Empty-choice copy of the paths, tagged 0 next.
			TmpWays.CopyFrom(Ways);
			AddWayNode(TmpWays, 0);
			
			if (CheckLAToken(Ways, new int[]{149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 32, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358}))
			{
				// Node 1 marks paths that parse the group clause.
				AddWayNode(Ways, 1);
				ParseGroupClause(Ways);
			}
			
			// Result holds both the skipped and the parsed choice.
			Ways.AddFrom(TmpWays);
		}
		finally
		{
			WayPointListCache.Put(TmpWays);
		}
		
	}
	

	/// <summary>
	/// Optional having clause, entered on 206 or 219; otherwise only the empty choice contributes
	/// new paths.
	/// </summary>
	protected void ParseCastSuffix(WayPointList Ways) 
	{
		//	ParseCastSuffix
		//		: empty
		//		| ParseHavingClause
		//		;
		
		
		// This is of no use to us!
		if (Ways.Count == 0)
			return;
		
		WayPointList TmpWays = WayPointListCache.Get();
		
		try
		{
			// Copy for the empty choice, tagged 0 next.
			TmpWays.CopyFrom(Ways);
			AddWayNode(TmpWays, 0);
			
			if (CheckLAToken(Ways, new int[]{206, 219}))
			{
				// Node 1 marks the paths that parse the having clause.
				AddWayNode(Ways, 1);
				ParseHavingClause(Ways);
			}
			
			// Merges the empty-choice paths into the result.
			Ways.AddFrom(TmpWays);
		}
		finally
		{
			WayPointListCache.Put(TmpWays);
		}
		
	}
	

	/// <summary>
	/// Exactly one of tokens 55 or 97. The node index follows grammar order, so 55 is tagged 0 and
	/// 97 is tagged 1.
	/// </summary>
	protected void ParseNotPrefix(WayPointList Ways) 
	{
		//	ParseNotPrefix
		//		: <55>
		//		| <97>
		//		;
		
		
		// This is of no use to us!
		if (Ways.Count == 0)
			return;
		
		WayPointList TmpWays = WayPointListCache.Get();
		
		try
		{
			// Incoming paths are parked so both checks test the same state.
			TmpWays.MoveFrom(Ways);
			WayPointList RuleWays = WayPointListCache.Get();
			
			try
			{
				// Production rule 1.
				Ways.CopyFrom(TmpWays);
				// With one-token sets, at most one of the two productions adds paths for a given
				// token.
				if (CheckLAToken(Ways, new int[]{55}))
				{
					AddWayNode(Ways, 0);
					Expect(Ways, 55);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 1.
				
				// Production rule 2.
				Ways.CopyFrom(TmpWays);
				// Token 97 is the second alternative, tagged 1.
				if (CheckLAToken(Ways, new int[]{97}))
				{
					AddWayNode(Ways, 1);
					Expect(Ways, 97);
					
					RuleWays.AddFrom(Ways);
				}
				// End of Production rule 2.
				
				Ways.MoveFrom(RuleWays);
			}
			finally
			{
				// Pooled lists are returned in finally, inner one first.
				WayPointListCache.Put(RuleWays);
			}
		}
		finally
		{
			WayPointListCache.Put(TmpWays);
		}
		
	}
	#endregion
}
}
