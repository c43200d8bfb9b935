/*
 * Grammar rules for one part of the parser work on a WayPointList of parse paths rather than on
 * one position, so every alternative the lookahead allows is followed side by side. Each method
 * returns at once on an empty list. Otherwise it does one of three things: it forks the list into
 * one copy per alternative and merges what survives, it keeps a skip copy beside an optional
 * branch, or it loops over a separator token. AddWayNode tags each path with the index of the
 * branch it took, so later stages can tell which way it went. Working lists are borrowed from
 * WayPointListCache and handed back in finally blocks, so each method must leave its result in
 * caller before it returns.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser2 : BaseParser
{
	#region Grammar implementation

	/// <summary>
	/// Parses zero or more repetitions of token 13 followed by a table source, in the same looping
	/// shape as the other list rules here. Paths that stop are collected in local_list with tag 0.
	/// Each pass that takes another separator adds its surviving paths to that exit set. With two
	/// separators ahead, local_list ends with the paths that took no repetition, one repetition and
	/// two repetitions.
	/// </summary>
	protected void ParseSelectItemList(WayPointList caller)
	{
		// An empty set means no path reached this rule, so there is nothing to extend.
		if (caller.Count == 0) return;
		// The pooled list is returned in the finally block even when a nested rule throws.
		var local_list = WayPointListCache.Get();
		try
		{
			// Starting from a copy of caller keeps the paths that take no repetition at all.
			local_list.CopyFrom(caller);

			// Tag 0 marks the exit branch of the loop on those copies.
			AddWayNode(local_list, 0);	

		    do
			{
				// Only paths whose next token is 13 take another repetition; the loop stops only
				// when caller has no paths left.
				if (CheckLAToken(caller, new [] 
				{ 
					13, 
				})) 
				{
					// Tag 1 records that this path took one more repetition.
					AddWayNode(caller, 1);	
					Expect(caller, 13);	
					ParseTableSource(caller);
					// Each pass folds its surviving paths into the exit set, so a path may end
					// after any number of repetitions.
					ListAddWithWayNode(local_list, caller, 0);
				}
			}
			while (caller.Count != 0);

			// The result is the exit set, not the last pass, because the last pass may hold no
			// paths.
			caller.MoveFrom(local_list);
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}



	/// <summary>
	/// Two alternatives run from the same starting paths: an expression term, or token 523, an
	/// expression term, a trailing comma list and token 524. Token 523 is in the first lookahead
	/// set as well, so on 523 both alternatives are tried and both results are kept.
	/// </summary>
	protected void ParseParenthesizedGroup(WayPointList caller)
	{
		if (caller.Count == 0) return;
		WayPointList local_list = WayPointListCache.Get();
		try
		{
			// local_list keeps the starting paths so that each alternative restarts from them.
			local_list.MoveFrom(caller);
			// local_list2 gathers the paths produced by every alternative.
			var local_list2 = WayPointListCache.Get();
			try
			{
				caller.CopyFrom(local_list);

				if (CheckLAToken(caller, new [] 
				{ 
					166, 379, 158, 250, 289, 450, 169, 349, 126, 402, 577, 481, 167, 76, 495, 112, 332, 37, 401, 100,
					87, 237, 208, 508, 454, 25, 437, 93, 318, 355, 195, 71, 137, 384, 235, 274, 201, 434, 173, 504,
					393, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294,
					390, 224, 372, 441, 206, 110, 147, 421, 396, 397, 489, 365, 326, 376, 46, 438, 374, 109, 361, 269,
					5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 185, 174, 69, 198, 387, 233, 492, 82,
					113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353,
					405, 125, 422, 120, 264, 107, 354, 3, 98, 151, 197, 272, 544, 155, 425, 238, 403, 191, 27, 413,
					432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 220, 382, 105, 101, 247, 62, 466, 227, 193, 547,
					152, 36, 138, 416, 302, 275, 11, 232, 470, 477, 142, 360, 357, 286, 88, 377, 307, 145, 410, 371,
					537, 47, 499, 253, 210, 244, 94, 370, 330, 178, 283, 181, 446, 48, 270, 81, 391, 134, 177, 389,
					463, 319, 86, 542, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50,
					92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 129, 168, 103, 408, 78, 317, 30, 315, 263, 196,
					251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 240, 35, 351, 89, 223, 316, 218, 84, 543,
					249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 111, 266, 348, 108, 398, 95, 188, 60, 18, 468,
					503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 268,
					40, 412, 119, 160, 72, 6, 44, 506, 56, 9, 284, 143, 52, 523, 385, 183, 400, 420, 184, 509,
					345, 380, 417, 149, 538, 301, 341, 299, 271, 445, 395, 207, 1, 51, 364, 507, 418, 292, 293, 310,
					8, 439, 451, 24, 17, 343, 369, 444, 327, 256, 99, 230, 276, 96, 64, 300, 298, 456, 115, 267,
					324, 460, 127, 83, 21, 199, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73,
					165, 182, 375, 436, 29, 159, 252, 352, 186, 447, 70, 131, 202, 43, 431, 154, 49, 16, 79, 124,
					462, 366, 214, 359, 245, 259, 41, 279, 483, 502, 339, 65, 323, 226, 453, 225, 10, 424, 91, 118,
					228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 54, 130, 128, 314, 187, 304, 265,
					57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303,
					419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356,
					59, 234, 2, 546, 423, 308, 176, 461, 383, 440, 150, 217, 163, 490, 67, 442, 313, 190, 28, 430,
					261, 85, 148, 281, 455, 58, 476, 459, 494, 280, 
				})) 
				{
					// Tag 0 marks the expression-term alternative.
					AddWayNode(caller, 0);	
					ParseExpressionTerm(caller);
					local_list2.AddFrom(caller);
				}
		
				// Resetting caller stops the tokens consumed by the first alternative from
				// carrying into the second.
				caller.CopyFrom(local_list);

					if (CheckLAToken(caller, new [] 
					{ 
						523, 
					})) 
					{
						// Tag 1 marks the bracketed alternative.
						AddWayNode(caller, 1);	
						Expect(caller, 523);	
						ParseExpressionTerm(caller);
						// ParseTrailingCommaList keeps its exit copy only when the next token is
						// 524, which is what the next line expects.
						ParseTrailingCommaList(caller);
						Expect(caller, 524);	
						local_list2.AddFrom(caller);
					}

				// caller becomes the union of all alternatives; if no lookahead check passed,
				// caller ends empty and those paths stop here.
				caller.MoveFrom(local_list2);
			}
			finally
			{
				// The second borrowed list goes back first, the reverse of the order in which the
				// lists were borrowed.
				WayPointListCache.Put(local_list2);
			}
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}

	/// <summary>
	/// Parses zero or more repetitions of token 13 and an expression term, ending before the token
	/// 524 that ParseParenthesizedGroup expects next.
	/// </summary>
	protected void ParseTrailingCommaList(WayPointList caller)
	{
		if (caller.Count == 0) return;
		var local_list = WayPointListCache.Get();
		try
		{
			local_list.CopyFrom(caller);

					// The copy that stops is tagged 0 only when token 524 follows; unlike
					// ParseItemCommaList, the exit tag depends on what comes next.
					if (CheckLAToken(local_list, new [] 
					{ 
						524, 
					})) 
					{
						AddWayNode(local_list, 0);	
					}

		    do
			{
				if (CheckLAToken(caller, new [] 
				{ 
					13, 
				})) 
				{
					AddWayNode(caller, 1);	
					Expect(caller, 13);	
					// Each item parsed after a separator is an expression term.
					ParseExpressionTerm(caller);
					ListAddWithWayNode(local_list, caller, 0);
				}
			}
			while (caller.Count != 0);

			// caller ends with every exit point gathered in local_list.
			caller.MoveFrom(local_list);
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}



	/// <summary>
	/// An optional part made of token 523, a condition and token 524. The skip copies are tagged 0
	/// only when the next token is 49.
	/// </summary>
	protected void ParseOptionalPrefixedItem(WayPointList caller)
	{
		if (caller.Count == 0) return;
		WayPointList local_list = WayPointListCache.Get();
		try
		{
			local_list.CopyFrom(caller);

				if (CheckLAToken(local_list, new [] 
				{ 
					49, 
				})) 
				{
					AddWayNode(local_list, 0);	
				}

				// The bracketed branch is tried on caller itself, and local_list keeps the copies
				// that skip it.
				if (CheckLAToken(caller, new [] 
				{ 
					523, 
				})) 
				{
					AddWayNode(caller, 1);	
					Expect(caller, 523);	
					ParseCondition(caller);
					Expect(caller, 524);	
				}
		
			// caller ends with the paths that took the bracketed condition and also the skip
			// copies.
			caller.AddFrom(local_list);
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}

	/// <summary>
	/// Zero or more repetitions of token 13 followed by a value, with the exit copy always tagged
	/// 0.
	/// </summary>
	protected void ParseExpressionCommaList(WayPointList caller)
	{
		if (caller.Count == 0) return;
		var local_list = WayPointListCache.Get();
		try
		{
			local_list.CopyFrom(caller);

			AddWayNode(local_list, 0);	

		    do
			{
				if (CheckLAToken(caller, new [] 
				{ 
					13, 
				})) 
				{
					AddWayNode(caller, 1);	
					Expect(caller, 13);	
					ParseValue(caller);
					ListAddWithWayNode(local_list, caller, 0);
				}
			}
			while (caller.Count != 0);

			caller.MoveFrom(local_list);
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}



	/// <summary>
	/// Three alternatives run from the same starting paths and are tagged 0, 1 and 2: token 4,
	/// token 5, or a having item chosen by a large lookahead set.
	/// </summary>
	protected void ParseOperatorChoice(WayPointList caller)
	{
		if (caller.Count == 0) return;
		WayPointList local_list = WayPointListCache.Get();
		try
		{
			// The starting paths move into local_list; every branch below reloads caller from
			// there.
			local_list.MoveFrom(caller);
			var local_list2 = WayPointListCache.Get();
			try
			{
				caller.CopyFrom(local_list);

				if (CheckLAToken(caller, new [] 
				{ 
					4, 
				})) 
				{
					AddWayNode(caller, 0);	
					Expect(caller, 4);	
					local_list2.AddFrom(caller);
				}
		
				caller.CopyFrom(local_list);

				if (CheckLAToken(caller, new [] 
				{ 
					5, 
				})) 
				{
					AddWayNode(caller, 1);	
					Expect(caller, 5);	
					local_list2.AddFrom(caller);
				}
		
				caller.CopyFrom(local_list);

				if (CheckLAToken(caller, new [] 
				{ 
					166, 401, 158, 250, 289, 450, 169, 349, 126, 402, 481, 167, 76, 495, 112, 332, 37, 150, 87, 237,
					208, 508, 454, 25, 437, 93, 318, 355, 195, 148, 71, 137, 384, 235, 274, 201, 434, 173, 504, 14,
					378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224,
					372, 441, 206, 147, 421, 396, 397, 489, 365, 326, 376, 46, 438, 374, 109, 361, 269, 231, 90, 474,
					243, 505, 102, 433, 258, 545, 486, 388, 185, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74,
					288, 164, 257, 325, 287, 449, 179, 122, 506, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120,
					264, 107, 354, 98, 151, 197, 272, 155, 403, 191, 27, 432, 255, 55, 211, 475, 209, 309, 221, 335,
					296, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 416, 302, 275, 413, 232, 470, 477, 142, 360,
					357, 286, 393, 377, 307, 145, 410, 371, 47, 499, 253, 210, 244, 370, 330, 178, 283, 181, 446, 48,
					270, 81, 134, 177, 389, 463, 319, 86, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493,
					106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 382, 168, 103, 78, 317, 30,
					315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 35, 351, 89, 223, 316, 218,
					84, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 266, 348, 108, 398, 95, 88, 60, 18, 468,
					503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 40,
					412, 119, 160, 72, 23, 44, 56, 284, 184, 143, 52, 385, 183, 400, 420, 130, 509, 345, 380, 417,
					149, 301, 341, 299, 271, 445, 395, 207, 425, 51, 364, 507, 418, 292, 293, 310, 75, 439, 451, 24,
					17, 343, 369, 444, 327, 256, 268, 230, 276, 96, 64, 300, 298, 456, 115, 267, 460, 127, 83, 21,
					199, 488, 414, 277, 42, 38, 473, 464, 347, 363, 501, 452, 73, 165, 182, 375, 436, 391, 159, 252,
					352, 186, 129, 447, 70, 131, 202, 43, 431, 154, 49, 16, 379, 79, 124, 462, 366, 214, 359, 259,
					41, 279, 483, 502, 65, 323, 226, 453, 225, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478,
					297, 484, 260, 443, 496, 29, 54, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219,
					212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480,
					19, 406, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 546, 423, 308, 176, 461, 383, 440,
					217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 138, 281, 455, 58, 476, 459, 494, 280, 
				})) 
				{
					// Tag 2 marks the having-item alternative; ParseHavingItem parses the input
					// from the current token.
					AddWayNode(caller, 2);	
					ParseHavingItem(caller);
					local_list2.AddFrom(caller);
				}
		
			// Only the paths whose branch check passed come back to caller.
			caller.MoveFrom(local_list2);
			}
			finally
			{
				WayPointListCache.Put(local_list2);
			}
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}	

	/// <summary>
	/// An optional sign: the skip copies get tag 0, and the sign branch runs only when the next
	/// token is 525 or 526. Those are the two tokens ParseSignChoice accepts.
	/// </summary>
	protected void ParseOptionalSignedTerm(WayPointList caller)
	{
		if (caller.Count == 0) return;
		var local_list = WayPointListCache.Get();
		try
		{
			local_list.CopyFrom(caller);

			AddWayNode(local_list, 0);	

				if (CheckLAToken(caller, new [] 
				{ 
					526, 525, 
				})) 
				{
					AddWayNode(caller, 1);	
					ParseSignChoice(caller);
				}
		
			// Merging keeps both the signed paths and the unsigned copies, so whatever follows is
			// parsed from either position.
			caller.AddFrom(local_list);
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}

	/// <summary>
	/// Two single-token alternatives, 525 tagged 0 and 526 tagged 1, each tried from the same
	/// starting paths.
	/// </summary>
	protected void ParseSignChoice(WayPointList caller)
	{
		if (caller.Count == 0) return;
		WayPointList local_list = WayPointListCache.Get();
		try
		{
			local_list.MoveFrom(caller);
			var local_list2 = WayPointListCache.Get();
			try
			{
				caller.CopyFrom(local_list);

				if (CheckLAToken(caller, new [] 
				{ 
					525, 
				})) 
				{
					AddWayNode(caller, 0);	
					Expect(caller, 525);	
					local_list2.AddFrom(caller);
				}
		
				caller.CopyFrom(local_list);

				if (CheckLAToken(caller, new [] 
				{ 
					526, 
				})) 
				{
					AddWayNode(caller, 1);	
					Expect(caller, 526);	
					local_list2.AddFrom(caller);
				}
		
			// A path whose next token is neither 525 nor 526 is not carried into the result.
			caller.MoveFrom(local_list2);
			}
			finally
			{
				WayPointListCache.Put(local_list2);
			}
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}

	/// <summary>
	/// Optional token 262 followed by one of the two keywords that ParseAlternativeKeywordPair
	/// accepts; the skip copies carry tag 0.
	/// </summary>
	protected void ParseOptionalKeywordClause(WayPointList caller)
	{
		if (caller.Count == 0) return;
		var local_list = WayPointListCache.Get();
		try
		{
			local_list.CopyFrom(caller);

			AddWayNode(local_list, 0);	

				if (CheckLAToken(caller, new [] 
				{ 
					262, 
				})) 
				{
					AddWayNode(caller, 1);	
					Expect(caller, 262);	
					ParseAlternativeKeywordPair(caller);
				}
		
			caller.AddFrom(local_list);
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}

	/// <summary>
	/// Two single-token alternatives, 527 tagged 0 and 528 tagged 1.
	/// </summary>
	protected void ParseAlternativeKeywordPair(WayPointList caller)
	{
		if (caller.Count == 0) return;
		WayPointList local_list = WayPointListCache.Get();
		try
		{
			local_list.MoveFrom(caller);
			var local_list2 = WayPointListCache.Get();
			try
			{
				caller.CopyFrom(local_list);

				if (CheckLAToken(caller, new [] 
				{ 
					527, 
				})) 
				{
					AddWayNode(caller, 0);	
					Expect(caller, 527);	
					local_list2.AddFrom(caller);
				}
		
				caller.CopyFrom(local_list);

				if (CheckLAToken(caller, new [] 
				{ 
					528, 
				})) 
				{
					AddWayNode(caller, 1);	
					Expect(caller, 528);	
					local_list2.AddFrom(caller);
				}
		
			caller.MoveFrom(local_list2);
			}
			finally
			{
				WayPointListCache.Put(local_list2);
			}
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}	

	/// <summary>
	/// Two alternatives: a subquery predicate when the next token is 343, or token 523, select
	/// items and token 524. Token 343 is checked here but not consumed, so ParseSubqueryPredicate
	/// receives the paths still positioned on it.
	/// </summary>
	protected void ParseAlternativeClauses(WayPointList caller)
	{
		if (caller.Count == 0) return;
		WayPointList local_list = WayPointListCache.Get();
		try
		{
			local_list.MoveFrom(caller);
			var local_list2 = WayPointListCache.Get();
			try
			{
				caller.CopyFrom(local_list);

				if (CheckLAToken(caller, new [] 
				{ 
					343, 
				})) 
				{
					AddWayNode(caller, 0);	
					ParseSubqueryPredicate(caller);
					local_list2.AddFrom(caller);
				}
		
				caller.CopyFrom(local_list);

				if (CheckLAToken(caller, new [] 
				{ 
					523, 
				})) 
				{
					AddWayNode(caller, 1);	
					Expect(caller, 523);	
					// The bracketed alternative parses its contents with ParseSelectItems2 between
					// the two expected tokens.
					ParseSelectItems2(caller);
					Expect(caller, 524);	
					local_list2.AddFrom(caller);
				}
		
			caller.MoveFrom(local_list2);
			}
			finally
			{
				WayPointListCache.Put(local_list2);
			}
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}

	/// <summary>
	/// Optional token 401 followed by an identifier path; the skip copies carry tag 0.
	/// </summary>
	protected void ParseOptionalClauseA(WayPointList caller)
	{
		if (caller.Count == 0) return;
		var local_list = WayPointListCache.Get();
		try
		{
			local_list.CopyFrom(caller);

			AddWayNode(local_list, 0);	

				if (CheckLAToken(caller, new [] 
				{ 
					401, 
				})) 
				{
					AddWayNode(caller, 1);	
					Expect(caller, 401);	
					ParseIdentifierPath(caller);
				}
		
			caller.AddFrom(local_list);
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}

	/// <summary>
	/// Optional search condition guarded by token 181. The token is not consumed here, so
	/// ParseSearchCondition starts on it.
	/// </summary>
	protected void ParseClauseB(WayPointList caller)
	{
		if (caller.Count == 0) return;
		var local_list = WayPointListCache.Get();
		try
		{
			local_list.CopyFrom(caller);

			AddWayNode(local_list, 0);	

				if (CheckLAToken(caller, new [] 
				{ 
					181, 
				})) 
				{
					AddWayNode(caller, 1);	
					ParseSearchCondition(caller);
				}
		
			caller.AddFrom(local_list);
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}

	/// <summary>
	/// Optional token 185 followed by an identifier path; the skip copies carry tag 0.
	/// </summary>
	protected void ParseClauseC(WayPointList caller)
	{
		if (caller.Count == 0) return;
		var local_list = WayPointListCache.Get();
		try
		{
			local_list.CopyFrom(caller);

			AddWayNode(local_list, 0);	

				if (CheckLAToken(caller, new [] 
				{ 
					185, 
				})) 
				{
					AddWayNode(caller, 1);	
					Expect(caller, 185);	
					ParseIdentifierPath(caller);
				}
		
			caller.AddFrom(local_list);
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}

	/// <summary>
	/// Optional comparison guarded by token 163, which is left for ParseComparison to consume.
	/// </summary>
	protected void ParseClauseD(WayPointList caller)
	{
		if (caller.Count == 0) return;
		var local_list = WayPointListCache.Get();
		try
		{
			local_list.CopyFrom(caller);

			AddWayNode(local_list, 0);	

				if (CheckLAToken(caller, new [] 
				{ 
					163, 
				})) 
				{
					AddWayNode(caller, 1);	
					ParseComparison(caller);
				}
		
			caller.AddFrom(local_list);
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}

	/// <summary>
	/// Three alternatives: an empty one tagged 0, token 43 tagged 1, and token 133 tagged 2. If the
	/// next token is 43, caller ends with the tag-0 paths and the tag-1 paths that consumed 43. If
	/// the next token is neither 43 nor 133, only the tag-0 paths remain.
	/// </summary>
	protected void ParseChoiceWithDefault(WayPointList caller)
	{
		if (caller.Count == 0) return;
		WayPointList local_list = WayPointListCache.Get();
		try
		{
			local_list.MoveFrom(caller);
			var local_list2 = WayPointListCache.Get();
			try
			{
				caller.CopyFrom(local_list);

				// This branch has no lookahead check, so every starting path survives it unchanged
				// apart from the tag.
				AddWayNode(caller, 0);	
				local_list2.AddFrom(caller);
		
				caller.CopyFrom(local_list);

				if (CheckLAToken(caller, new [] 
				{ 
					43, 
				})) 
				{
					AddWayNode(caller, 1);	
					Expect(caller, 43);	
					local_list2.AddFrom(caller);
				}
		
				caller.CopyFrom(local_list);

				if (CheckLAToken(caller, new [] 
				{ 
					133, 
				})) 
				{
					AddWayNode(caller, 2);	
					Expect(caller, 133);	
					local_list2.AddFrom(caller);
				}
		
			caller.MoveFrom(local_list2);
			}
			finally
			{
				WayPointListCache.Put(local_list2);
			}
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}

	/// <summary>
	/// Optional date literal, taken when the next token is in a large lookahead set; the skip
	/// copies carry tag 0.
	/// </summary>
	protected void ParseOptionalJoinOrAlias(WayPointList caller)
	{
		if (caller.Count == 0) return;
		var local_list = WayPointListCache.Get();
		try
		{
			local_list.CopyFrom(caller);

			AddWayNode(local_list, 0);	


				// The set includes token 523, so bracketed input also starts the ParseDateLiteral
				// branch, while the skip copies remain as well.
				if (CheckLAToken(caller, new [] 
				{ 
					166, 401, 158, 250, 289, 450, 169, 349, 126, 402, 481, 167, 76, 495, 112, 476, 332, 37, 150, 87,
					237, 208, 508, 454, 25, 437, 93, 318, 355, 195, 148, 71, 137, 384, 235, 274, 201, 434, 173, 504,
					14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390,
					224, 372, 441, 206, 147, 421, 396, 397, 489, 365, 326, 376, 46, 438, 374, 109, 361, 269, 5, 231,
					90, 474, 176, 505, 102, 433, 258, 545, 486, 388, 185, 174, 69, 198, 387, 233, 492, 82, 113, 172,
					306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 44, 467, 116, 285, 353, 405, 125,
					422, 120, 264, 107, 354, 98, 151, 197, 272, 155, 403, 191, 470, 27, 432, 255, 55, 211, 475, 209,
					309, 221, 335, 296, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 416, 302, 275, 413, 232, 243,
					477, 142, 360, 357, 286, 393, 377, 307, 145, 410, 371, 47, 499, 253, 210, 244, 370, 330, 178, 283,
					181, 446, 48, 270, 81, 134, 177, 389, 463, 319, 86, 411, 328, 295, 358, 482, 242, 123, 448, 215,
					61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 382, 168, 103,
					78, 317, 30, 315, 263, 196, 251, 427, 429, 26, 15, 334, 68, 273, 114, 104, 333, 35, 351, 89,
					316, 218, 84, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 266, 348, 108, 398, 95, 88, 60,
					18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399,
					132, 40, 412, 119, 160, 72, 6, 506, 56, 9, 284, 143, 52, 523, 385, 183, 400, 420, 184, 509,
					345, 380, 417, 149, 301, 341, 299, 271, 445, 395, 207, 425, 51, 364, 507, 418, 292, 293, 310, 8,
					439, 451, 24, 17, 343, 369, 444, 327, 256, 268, 230, 276, 96, 64, 300, 298, 456, 115, 267, 460,
					127, 83, 21, 199, 136, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73, 165,
					182, 375, 436, 391, 159, 252, 352, 186, 129, 447, 70, 131, 202, 43, 431, 154, 49, 16, 379, 79,
					124, 462, 366, 214, 259, 41, 279, 483, 502, 65, 323, 226, 453, 225, 424, 91, 118, 228, 121, 80,
					39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 29, 54, 130, 128, 314, 187, 304, 265, 57, 153,
					367, 329, 415, 322, 180, 219, 212, 192, 359, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338,
					497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234,
					546, 423, 308, 223, 461, 383, 440, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 138, 281,
					455, 58, 426, 459, 494, 280, 
				})) 
				{
					AddWayNode(caller, 1);	
					ParseDateLiteral(caller);
				}

			// caller ends with both the literal branch and the skip branch.
			caller.AddFrom(local_list);
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}

	/// <summary>
	/// Zero or more repetitions of token 273 followed by a table name, using the same exit-set loop
	/// as ParseSelectItemList.
	/// </summary>
	protected void ParseRepeatedMarkedItems(WayPointList caller)
	{
		if (caller.Count == 0) return;
		var local_list = WayPointListCache.Get();
		try
		{
			local_list.CopyFrom(caller);

			AddWayNode(local_list, 0);	

		    do
			{
				if (CheckLAToken(caller, new [] 
				{ 
					273, 
				})) 
				{
					AddWayNode(caller, 1);	
					Expect(caller, 273);	
					ParseTableName(caller);
					ListAddWithWayNode(local_list, caller, 0);
				}
			}
			while (caller.Count != 0);

			caller.MoveFrom(local_list);
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}

	/// <summary>
	/// Zero or more repetitions of token 13 followed by an expression term. The exit copy is always
	/// tagged 0, so a path may also stop before any separator.
	/// </summary>
	protected void ParseItemCommaList(WayPointList caller)
	{
		if (caller.Count == 0) return;
		var local_list = WayPointListCache.Get();
		try
		{
			local_list.CopyFrom(caller);

			AddWayNode(local_list, 0);	

		    do
			{
				if (CheckLAToken(caller, new [] 
				{ 
					13, 
				})) 
				{
					AddWayNode(caller, 1);	
					Expect(caller, 13);	
					ParseExpressionTerm(caller);
					ListAddWithWayNode(local_list, caller, 0);
				}
			}
			while (caller.Count != 0);

			caller.MoveFrom(local_list);
		}
		finally
		{
			WayPointListCache.Put(local_list);
		}
	}

	#endregion
}
