internal partial class WayPointParser : CyviNix.SyveVio.BaseParser {
/// <summary>
/// Runs up to three alternatives against the same incoming paths and returns the union of the paths
/// each matching branch produces. Several lookahead sets can accept the same token, so more than
/// one branch may contribute. The result is a set of parallel parse paths, not a single choice.
/// </summary>
protected void ParseLeadingAlternatives(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	// The incoming paths are moved into wayC so that each alternative below can start from an
	// identical copy. A branch that consumes tokens in a therefore does not affect the input seen
	// by the next branch.
	CyviNix.SyveVio.WayPointList wayC=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
		wayC.MoveFrom(a);
		
		CyviNix.SyveVio.WayPointList newWay=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			a.CopyFrom(wayC);
			// AddWayNode records this branch's index on the paths: 0, 1 and 2 here, in source
			// order. Because the index follows the order of the branches, reordering them changes
			// the recorded indexes.
			if (CheckLAToken(a, new int[]{3}))
			{
				AddWayNode(a, 0);
				Expect(a, 3);
				newWay.AddFrom(a);
			}
			
			a.CopyFrom(wayC);
			if (CheckLAToken(a, new int[]{4}))
			{
				AddWayNode(a, 1);
				Expect(a, 4);
				newWay.AddFrom(a);
			}
			
			a.CopyFrom(wayC);
			// This branch does not consume its lookahead token itself. It hands the paths to
			// ParseWayPointRun, which starts at one of the listed tokens.
			if (CheckLAToken(a, new int[]{18, 17, 191, 16, 14, 13, 12, 54, 11, 87, 19, 233, 15, 171}))
			{
				AddWayNode(a, 2);
				ParseWayPointRun(a);
				newWay.AddFrom(a);
			}
			
			// a is refilled from newWay, so the caller receives only paths produced by branches
			// whose lookahead matched.
			a.MoveFrom(newWay);
		}
		finally 
		{
			// Both pooled lists go back to WayPointListCache in finally blocks, so an exception
			// from Expect or a nested parse still returns them. The nested try blocks release
			// newWay before wayC.
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(newWay);
		}
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayC);
	}
}
/// <summary>
/// Parses zero or more repetitions of token 309 followed by a ParseWayPointTerm. Every repetition
/// count reached is kept as a separate path in the result.
/// </summary>
protected void ParseLoopOf309(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList newWay=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
	 	newWay.CopyFrom(a);
		
		// newWay starts with a copy of the input marked with node 0. This is the path that takes
		// no repetition at all.
		AddWayNode(newWay, 0);
		// The loop ends only when a has no paths left. It therefore depends on CheckLAToken,
		// Expect or ParseWayPointTerm dropping the paths that cannot continue. For "309 t 309 t
		// x", newWay gathers the paths after zero, one and two repetitions before a runs dry.
		do {
			if (CheckLAToken(a, new int[]{309}))
			{
				AddWayNode(a, 1);
				Expect(a, 309);
				ParseWayPointTerm(a);
						// Each completed repetition is added to newWay with node 0, while a keeps
						// going to try another repetition from where this one stopped.
						ListAddWithWayNode(newWay, a, 0);
			}
		} while(!(a.Count==0));
		a.MoveFrom(newWay);
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(newWay);
	}
}
/// <summary>
/// Same repetition scheme as ParseLoopOf309, with token 28 as the separator and ParseWayPointStep
/// as the item. Again, the paths after zero, one, two and more repetitions are all kept.
/// </summary>
protected void ParseLoopOf28(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList newWay=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
	 	newWay.CopyFrom(a);
		
		AddWayNode(newWay, 0);
		do {
			if (CheckLAToken(a, new int[]{28}))
			{
				AddWayNode(a, 1);
				Expect(a, 28);
				ParseWayPointStep(a);
						ListAddWithWayNode(newWay, a, 0);
			}
		} while(!(a.Count==0));
		a.MoveFrom(newWay);
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(newWay);
	}
}
/// <summary>
/// Two alternatives over the same saved input. Branch 0 is token 194 followed by ParseWayPointStep.
/// Branch 1 hands the paths to ParseWayPointSlot.
/// </summary>
protected void ParseNegatableAlternatives(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList wayB=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
	    wayB.MoveFrom(a);
		
		CyviNix.SyveVio.WayPointList newWay=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			a.CopyFrom(wayB);
			// Branch 0 is tried only if CheckLA2NotToken passes for 173, 39 and 147, and only then
			// is the 194 lookahead tested.
			if (CheckLA2NotToken(a, new int[]{173, 39, 147}))
			{
				if (CheckLAToken(a, new int[]{194}))
				{
					AddWayNode(a, 0);
					Expect(a, 194);
					ParseWayPointStep(a);
					newWay.AddFrom(a);
				}
			}
			
			a.CopyFrom(wayB);
			// This set also contains 194, so an input that passes branch 0 can reach branch 1 too,
			// and both sets of paths are kept.
			if (CheckLAToken(a, new int[]{140, 398, 132, 224, 263, 142, 346, 100, 399, 123, 53, 85, 332, 18, 124, 65, 217, 182, 276, 71, 293, 352, 168, 122, 48, 110, 381, 215, 194, 175, 8, 145, 39, 375, 74, 43, 317, 343, 119, 337, 296, 15, 400, 13, 167, 91, 280, 149, 9, 268, 387, 201, 369, 180, 121, 415, 393, 394, 362, 300, 373, 22, 371, 84, 358, 245, 173, 211, 68, 150, 77, 427, 232, 385, 159, 146, 46, 172, 384, 213, 60, 86, 144, 281, 51, 262, 138, 231, 299, 261, 153, 96, 164, 131, 20, 90, 259, 350, 401, 99, 416, 94, 239, 82, 351, 75, 125, 170, 247, 129, 240, 163, 7, 426, 229, 31, 185, 183, 284, 198, 335, 270, 80, 76, 221, 38, 207, 166, 126, 17, 410, 277, 249, 407, 212, 219, 115, 357, 354, 260, 390, 374, 282, 118, 404, 368, 23, 227, 184, 220, 367, 330, 152, 257, 155, 24, 246, 59, 107, 151, 386, 294, 64, 405, 303, 269, 355, 218, 97, 189, 37, 12, 81, 359, 228, 26, 70, 199, 222, 331, 108, 391, 336, 130, 136, 379, 141, 78, 56, 292, 11, 290, 238, 169, 225, 421, 423, 120, 147, 334, 45, 248, 88, 79, 333, 16, 348, 67, 291, 195, 62, 223, 216, 365, 190, 112, 341, 117, 178, 135, 340, 242, 345, 83, 395, 72, 66, 36, 1, 55, 378, 179, 370, 143, 40, 422, 21, 237, 389, 396, 106, 171, 406, 93, 134, 49, 319, 32, 322, 258, 158, 116, 28, 382, 157, 397, 414, 104, 342, 377, 411, 275, 339, 273, 318, 392, 181, 419, 27, 361, 412, 266, 267, 285, 321, 193, 323, 310, 366, 301, 230, 244, 210, 250, 73, 41, 274, 272, 89, 243, 101, 61, 6, 174, 109, 302, 408, 251, 54, 19, 344, 360, 52, 50, 139, 156, 372, 10, 388, 133, 226, 349, 160, 103, 47, 105, 176, 191, 425, 128, 25, 324, 376, 57, 98, 363, 188, 234, 233, 253, 42, 298, 205, 204, 418, 69, 92, 208, 95, 58, 87, 177, 286, 113, 271, 235, 4, 30, 102, 289, 161, 279, 241, 33, 127, 364, 304, 409, 297, 154, 197, 186, 165, 356, 295, 29, 265, 252, 196, 403, 287, 278, 413, 338, 264, 209, 256, 2, 402, 320, 187, 114, 14, 5, 347, 383, 353, 35, 214, 417, 283, 200, 380, 192, 137, 44, 288, 162, 3, 424, 236, 63, 111, 255, 34, 420, 254}))
			{
				AddWayNode(a, 1);
				ParseWayPointSlot(a);
				newWay.AddFrom(a);
			}
			
			a.MoveFrom(newWay);
		}
		finally 
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(newWay);
		}
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayB);
	}
}
/// <summary>
/// Two alternatives. Branch 0 is ParseWayPointMarker. Branch 1 is ParseWayPointBlock followed by an
/// optional ParseWayPointMarker through ParseOptionalTail.
/// </summary>
protected void ParseComparisonAlternatives(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList wayB=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
	    wayB.MoveFrom(a);
		
		CyviNix.SyveVio.WayPointList newWay=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			a.CopyFrom(wayB);
			// The unbraced nested if means branch 0 is skipped entirely when
			// fStrictLogicalExpressions is set. In that case only branch 1 can produce paths.
			if (!fStrictLogicalExpressions)
			if (CheckLAToken(a, new int[]{319, 321, 164, 147, 318, 322, 194, 173, 320, 39, 317}))
			{
				AddWayNode(a, 0);
				ParseWayPointMarker(a);
				newWay.AddFrom(a);
			}
			
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{140, 398, 132, 224, 263, 142, 346, 100, 399, 123, 53, 85, 332, 18, 124, 65, 217, 182, 276, 71, 293, 352, 168, 122, 48, 110, 381, 215, 194, 175, 8, 145, 39, 375, 74, 43, 343, 119, 337, 296, 15, 400, 13, 167, 91, 280, 149, 9, 268, 387, 201, 369, 180, 121, 415, 393, 394, 362, 300, 373, 22, 371, 84, 358, 245, 173, 211, 68, 219, 77, 427, 232, 385, 159, 146, 46, 172, 384, 213, 60, 86, 144, 281, 51, 262, 138, 231, 299, 261, 153, 96, 164, 131, 109, 90, 259, 350, 401, 99, 416, 94, 239, 82, 351, 75, 125, 170, 247, 129, 240, 163, 7, 426, 229, 31, 185, 183, 284, 198, 335, 270, 80, 76, 221, 38, 207, 166, 126, 17, 410, 277, 249, 407, 212, 115, 357, 354, 260, 390, 374, 282, 118, 404, 368, 23, 227, 184, 220, 367, 330, 152, 257, 155, 24, 246, 59, 107, 151, 386, 294, 64, 405, 303, 269, 355, 218, 97, 189, 37, 12, 81, 359, 228, 26, 70, 199, 222, 331, 108, 391, 336, 130, 136, 379, 141, 78, 56, 292, 11, 290, 238, 169, 225, 421, 423, 420, 334, 45, 248, 88, 79, 333, 16, 348, 67, 200, 291, 195, 62, 223, 216, 365, 190, 112, 341, 117, 178, 135, 340, 242, 345, 83, 395, 72, 66, 36, 1, 55, 378, 179, 370, 143, 40, 422, 21, 237, 389, 396, 106, 171, 406, 93, 134, 49, 302, 20, 32, 258, 158, 116, 28, 382, 157, 397, 414, 104, 342, 377, 411, 275, 339, 273, 191, 392, 181, 419, 27, 361, 412, 266, 267, 285, 52, 193, 323, 310, 366, 301, 230, 244, 210, 250, 73, 41, 274, 272, 89, 243, 101, 61, 6, 174, 408, 251, 54, 19, 344, 360, 50, 139, 156, 372, 10, 388, 133, 226, 349, 160, 103, 47, 105, 176, 425, 128, 25, 324, 376, 57, 98, 363, 188, 356, 234, 233, 253, 42, 298, 205, 204, 418, 69, 92, 208, 95, 58, 87, 177, 286, 113, 271, 235, 4, 30, 102, 289, 161, 279, 241, 33, 127, 364, 304, 409, 297, 154, 197, 186, 165, 120, 295, 29, 265, 252, 196, 403, 287, 278, 413, 338, 264, 209, 256, 2, 402, 187, 114, 14, 5, 347, 383, 353, 35, 214, 417, 283, 150, 380, 192, 137, 44, 288, 162, 3, 424, 236, 63, 111, 255, 34, 254}))
			{
				AddWayNode(a, 1);
				ParseWayPointBlock(a);
				// After the block, ParseOptionalTail keeps both the paths that took a trailing
				// marker and those that did not.
				ParseOptionalTail(a);
				newWay.AddFrom(a);
			}
			
			a.MoveFrom(newWay);
		}
		finally 
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(newWay);
		}
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayB);
	}
}
/// <summary>
/// Optional ParseWayPointMarker. The paths without the marker and the paths with it are both
/// returned in a.
/// </summary>
protected void ParseOptionalTail(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList newWay=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
	 	newWay.CopyFrom(a);
		
		// newWay holds the skip path, marked 0, taken before a is consumed, so it survives
		// whatever happens to a next.
		AddWayNode(newWay, 0);
		if (CheckLAToken(a, new int[]{319, 321, 164, 147, 318, 322, 194, 173, 320, 39, 317}))
		{
			AddWayNode(a, 1);
			ParseWayPointMarker(a);
		}

		// AddFrom appends the skip paths to whatever a holds after the optional branch, rather
		// than replacing them.
		a.AddFrom(newWay);
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(newWay);
	}
}
/// <summary>
/// Five alternatives, indexed 0 to 4, over the same saved input. Lookahead 194 opens branches 2, 3
/// and 4, so an input starting with 194 can follow all three at once.
/// </summary>
protected void ParseKeywordPredicateAlternatives(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList wayB=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
	    wayB.MoveFrom(a);
		
		CyviNix.SyveVio.WayPointList newWay=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{318, 319, 317, 321, 320, 322}))
			{
				AddWayNode(a, 0);
				ParseWayPointTrailer(a);
				ParseWayPointSlot(a);
				newWay.AddFrom(a);
			}
			
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{164}))
			{
				AddWayNode(a, 1);
				Expect(a, 164);
				// Between the required 164 and 196 there is an optional 194, handled by
				// ParseOptional196Suffix.
				ParseOptional196Suffix(a);
				Expect(a, 196);
				newWay.AddFrom(a);
			}
			
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{194, 173}))
			{
				AddWayNode(a, 2);
				// Branch 2 is an optional 194, a required 173, a ParseWayPointBlock, and an
				// optional "111 block" tail.
				ParseOptional173Prefix(a);
				Expect(a, 173);
				ParseWayPointBlock(a);
				ParseOptional111Tail(a);
				newWay.AddFrom(a);
			}
			
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{39, 194}))
			{
				AddWayNode(a, 3);
				// Branch 3 is an optional 194, then 39, a block, the token 28, and a second block.
				ParseOptional39Prefix(a);
				Expect(a, 39);
				ParseWayPointBlock(a);
				Expect(a, 28);
				ParseWayPointBlock(a);
				newWay.AddFrom(a);
			}
			
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{194, 147}))
			{
				AddWayNode(a, 4);
				// Branch 4 is an optional 194, then 147, and then ParseBetweenOperands enclosed by
				// tokens 310 and 311.
				ParseOptional147Prefix(a);
				Expect(a, 147);
				Expect(a, 310);
				ParseBetweenOperands(a);
				Expect(a, 311);
				newWay.AddFrom(a);
			}
			
			a.MoveFrom(newWay);
		}
		finally 
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(newWay);
		}
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayB);
	}
}
/// <summary>
/// Optional token 194, used inside branch 1 of ParseKeywordPredicateAlternatives. The skip path and
/// the taken path are both kept.
/// </summary>
protected void ParseOptional196Suffix(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList wayB=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
	 	wayB.CopyFrom(a);

		// The skip path is tested on the copy in wayB against 196, the token that must follow. It
		// gets node 0 only if that check passes.
		if (CheckLAToken(wayB, new int[]{196}))
		{
		 	AddWayNode(wayB, 0);
		}
		if (CheckLAToken(a, new int[]{194}))
		{
			AddWayNode(a, 1);
			Expect(a, 194);
		}
		
		// The skip paths in wayB are appended after a has tried to consume 194.
		a.AddFrom(wayB);
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayB);
	}
}
/// <summary>
/// Same pattern as ParseOptional196Suffix, but the skip branch tests 173, the token branch 2
/// requires after the optional 194.
/// </summary>
protected void ParseOptional173Prefix(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList wayB=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
	 	wayB.CopyFrom(a);

		if (CheckLAToken(wayB, new int[]{173}))
		{
		 	AddWayNode(wayB, 0);
		}
		if (CheckLAToken(a, new int[]{194}))
		{
			AddWayNode(a, 1);
			Expect(a, 194);
		}
		
		a.AddFrom(wayB);
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayB);
	}
}
/// <summary>
/// Optional "111 ParseWayPointBlock" tail. Unlike the prefix helpers, the skip path is marked 0
/// without any lookahead test, so it is kept unconditionally.
/// </summary>
protected void ParseOptional111Tail(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList wayB=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
	 	wayB.CopyFrom(a);
		
		AddWayNode(wayB, 0);
		if (CheckLAToken(a, new int[]{111}))
		{
			AddWayNode(a, 1);
			Expect(a, 111);
			ParseWayPointBlock(a);
		}

		a.AddFrom(wayB);
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayB);
	}
}
/// <summary>
/// Optional 194 before token 39. The skip branch tests 39 on the copy.
/// </summary>
protected void ParseOptional39Prefix(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList wayB=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
	 	wayB.CopyFrom(a);

		if (CheckLAToken(wayB, new int[]{39}))
		{
		 	AddWayNode(wayB, 0);
		}
		if (CheckLAToken(a, new int[]{194}))
		{
			AddWayNode(a, 1);
			Expect(a, 194);
		}
		
		a.AddFrom(wayB);
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayB);
	}
}
/// <summary>
/// Optional 194 before token 147. The skip branch tests 147 on the copy.
/// </summary>
protected void ParseOptional147Prefix(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList wayB=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
	 	wayB.CopyFrom(a);

		if (CheckLAToken(wayB, new int[]{147}))
		{
		 	AddWayNode(wayB, 0);
		}
		if (CheckLAToken(a, new int[]{194}))
		{
			AddWayNode(a, 1);
			Expect(a, 194);
		}
		
		a.AddFrom(wayB);
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayB);
	}
}
/// <summary>
/// Two alternatives inside the 310/311 pair of branch 4. Branch 0 is ParseWayPointSuffix, entered
/// on 310 or 240. Branch 1 is ParseWayPointChain. Both 310 and 240 also appear in branch 1's set,
/// so both branches may contribute paths.
/// </summary>
protected void ParseBetweenOperands(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList wayB=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
    	wayB.MoveFrom(a);

		CyviNix.SyveVio.WayPointList newWay=CyviNix.SyveVio.Helpers.WayPointListCache.Get();;
		try
		{
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{310, 240}))
			{
				AddWayNode(a, 0);
				ParseWayPointSuffix(a);
				newWay.AddFrom(a);
			}
		
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{140, 398, 132, 224, 263, 142, 346, 100, 399, 123, 53, 85, 332, 18, 124, 65, 217, 182, 276, 71, 293, 352, 168, 122, 48, 110, 381, 215, 194, 175, 8, 145, 39, 375, 74, 43, 317, 343, 119, 337, 296, 15, 400, 13, 167, 91, 280, 149, 9, 268, 387, 201, 369, 180, 121, 415, 393, 394, 362, 300, 373, 22, 371, 84, 358, 245, 173, 211, 68, 150, 77, 427, 232, 385, 159, 146, 46, 172, 384, 213, 60, 86, 144, 281, 51, 262, 138, 231, 299, 261, 153, 96, 164, 131, 20, 90, 259, 350, 401, 99, 416, 94, 239, 82, 351, 75, 125, 170, 247, 129, 240, 163, 7, 426, 229, 31, 185, 183, 284, 198, 335, 270, 80, 76, 221, 38, 207, 166, 126, 17, 410, 277, 249, 407, 212, 219, 115, 357, 354, 260, 390, 374, 282, 118, 404, 368, 23, 227, 184, 220, 367, 330, 152, 257, 155, 24, 246, 59, 107, 151, 386, 294, 64, 405, 303, 269, 355, 218, 97, 189, 37, 12, 81, 359, 228, 26, 70, 199, 222, 331, 108, 391, 336, 130, 136, 379, 141, 78, 56, 292, 11, 290, 238, 169, 225, 421, 423, 120, 147, 334, 45, 248, 88, 79, 333, 16, 348, 67, 291, 195, 62, 223, 216, 365, 190, 112, 341, 117, 178, 135, 340, 242, 345, 83, 395, 72, 66, 36, 1, 55, 378, 179, 370, 143, 40, 422, 21, 237, 389, 396, 106, 171, 406, 93, 134, 49, 319, 32, 322, 258, 158, 116, 28, 382, 157, 397, 414, 104, 342, 377, 411, 275, 339, 273, 318, 392, 181, 419, 27, 361, 412, 266, 267, 285, 321, 193, 323, 310, 366, 301, 230, 244, 210, 250, 73, 41, 274, 272, 89, 243, 101, 61, 6, 174, 109, 302, 408, 251, 54, 19, 344, 360, 52, 50, 139, 156, 372, 10, 388, 133, 226, 349, 160, 103, 47, 105, 176, 191, 425, 128, 25, 324, 376, 57, 98, 363, 188, 234, 233, 253, 42, 298, 205, 204, 418, 69, 92, 208, 95, 58, 87, 177, 286, 113, 271, 235, 4, 30, 102, 289, 161, 279, 241, 33, 127, 364, 304, 409, 297, 154, 197, 186, 165, 356, 295, 29, 265, 252, 196, 403, 287, 278, 413, 338, 264, 209, 256, 2, 402, 320, 187, 114, 14, 5, 347, 383, 353, 35, 214, 417, 283, 200, 380, 192, 137, 44, 288, 162, 3, 424, 236, 63, 111, 255, 34, 420, 254}))
			{
				AddWayNode(a, 1);
				ParseWayPointChain(a);
				newWay.AddFrom(a);
			}
		
	  	  	a.MoveFrom(newWay);
		}
		finally 
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(newWay);
		}
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayB);
	}
}
/// <summary>
/// Six single-token alternatives for 317 to 322. Each branch index equals the token minus 317, so
/// token 320 is marked with index 3.
/// </summary>
protected void ParseLogicalOperatorAlternatives(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList wayB=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
    	wayB.MoveFrom(a);

		CyviNix.SyveVio.WayPointList newWay=CyviNix.SyveVio.Helpers.WayPointListCache.Get();;
		try
		{
   	 	 	a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{317}))
			{
				AddWayNode(a, 0);
				Expect(a, 317);
				newWay.AddFrom(a);
			}
		
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{318}))
			{
				AddWayNode(a, 1);
				Expect(a, 318);
				newWay.AddFrom(a);
			}
		
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{319}))
			{
				AddWayNode(a, 2);
				Expect(a, 319);
				newWay.AddFrom(a);
			}
		
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{320}))
			{
				AddWayNode(a, 3);
				Expect(a, 320);
				newWay.AddFrom(a);
			}
		
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{321}))
			{
				AddWayNode(a, 4);
				Expect(a, 321);
				newWay.AddFrom(a);
			}
		
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{322}))
			{
				AddWayNode(a, 5);
				Expect(a, 322);
				newWay.AddFrom(a);
			}
		
	  	  	a.MoveFrom(newWay);
		}
		finally 
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(newWay);
		}
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayB);
	}
}
/// <summary>
/// Repeats zero or more times one of tokens 323, 324 or 325 followed by ParseWayPointSegment. It
/// keeps every repetition count as a path, as ParseLoopOf309 does.
/// </summary>
protected void ParseLoopOf325Group(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList newWay=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
	 	newWay.CopyFrom(a);
		
		AddWayNode(newWay, 0);
		do {
			if (CheckLAToken(a, new int[]{325, 323, 324}))
			{
				AddWayNode(a, 1);
				ParseOperatorAlternatives323To325(a);
				ParseWayPointSegment(a);
				ListAddWithWayNode(newWay, a, 0);
			}
		} while(!(a.Count==0));
		a.MoveFrom(newWay);
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(newWay);
	}
}
/// <summary>
/// Consumes exactly one of 323, 324 or 325 and marks it with index 0, 1 or 2 respectively.
/// </summary>
protected void ParseOperatorAlternatives323To325(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList wayB=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
	    wayB.MoveFrom(a);
		
		CyviNix.SyveVio.WayPointList newWay=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{323}))
			{
				AddWayNode(a, 0);
				Expect(a, 323);
				newWay.AddFrom(a);
			}
			
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{324}))
			{
				AddWayNode(a, 1);
				Expect(a, 324);
				newWay.AddFrom(a);
			}
			
			a.CopyFrom(wayB);
			if (CheckLAToken(a, new int[]{325}))
			{
				AddWayNode(a, 2);
				Expect(a, 325);
				newWay.AddFrom(a);
			}
			
			a.MoveFrom(newWay);
		}
		finally 
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(newWay);
		}
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayB);
	}
}
/// <summary>
/// Repeats zero or more times ParseLeadingKeyword followed by ParseWayPointPrimary, entered on
/// tokens 313 or 326 to 329. The loop and collection scheme is the same as in the other loop
/// methods.
/// </summary>
protected void ParseLoopOf313Group(CyviNix.SyveVio.WayPointList a)
{
	if ( a.Count == 0)
		return;

	CyviNix.SyveVio.WayPointList newWay=CyviNix.SyveVio.Helpers.WayPointListCache.Get();
	try
	{
	 	newWay.CopyFrom(a);
		
		AddWayNode(newWay, 0);
		do {
			if (CheckLAToken(a, new int[]{327, 329, 326, 328, 313}))
			{
				AddWayNode(a, 1);
				ParseLeadingKeyword(a);
				ParseWayPointPrimary(a);
				ListAddWithWayNode(newWay, a, 0);
			}
		} while(!(a.Count==0));
		a.MoveFrom(newWay);
	}
	finally 
	{
		CyviNix.SyveVio.Helpers.WayPointListCache.Put(newWay);
	}
}
}
