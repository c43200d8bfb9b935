/*
 * Rules for lists, optional parts and choices of a parser that does not follow a single path: each
 * rule receives a whole WayPointList of bounds and hands back, through the same list, the bounds
 * reached after it. Every rule returns at once on an empty list, borrows scratch lists from
 * Helpers.WayPointListCache and returns them in finally blocks. A choice saves its input, restores
 * it before each alternative, runs every alternative whose lookahead check passes, marks it with
 * AddWayNode and the alternative's index, and gathers all results, so overlapping lookahead sets
 * lead into more than one branch. An optional part merges a skip copy of the input with the result
 * of the present path, and a repetition loops until oBounds is empty while collecting an exit
 * after each item through ListAddWithWayNode. Warning 219, a local that is assigned but never
 * read, is silenced for the whole class.
 */
#pragma warning disable 219
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{


internal partial class WayPointParser2 : BaseParser
{
	/// <summary>
	/// Choice between token 106 and token 371, each taken alone. The input is moved into
	/// _oTempBounds so both alternatives start from the same saved bounds; if neither token is
	/// next, nothing is added to _oConditionalBounds.
	/// </summary>
	protected void ParseLeadingModifiers(WayPointList oBounds)
	{
		
		// An empty list means no path reached this rule, so there is nothing to extend; the same
		// guard opens every rule below, so callers can chain rules without checking.
		if (oBounds.Count == 0)
			return;


		// Pooled scratch list; the finally below hands it back even when a nested call throws, and
		// the inner list is handed back before this one.
		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.MoveFrom(oBounds);

			WayPointList _oConditionalBounds = Helpers.WayPointListCache.Get();
			try
			{

				// Restore the saved input before each alternative, because the previous branch's
				// AddWayNode and Expect calls changed oBounds.
				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 106 })) 
				{
						// The second argument is the alternative's index within this rule, so the
						// recorded way node tells which branch these bounds took.
						AddWayNode(oBounds, 0);
						Expect(oBounds, 106);

					// AddFrom accumulates rather than replaces, so when more than one alternative
					// passes its check, the bounds from all of them reach the caller.
					_oConditionalBounds.AddFrom(oBounds);
				}

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 371 })) 
				{
						AddWayNode(oBounds, 1);
						Expect(oBounds, 371);
						
					_oConditionalBounds.AddFrom(oBounds);
				}
                
				oBounds.MoveFrom(_oConditionalBounds);
				
			}
			finally
			{
				Helpers.WayPointListCache.Put(_oConditionalBounds);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Repetition of token 14 followed by ParseCondition. The input copy that serves as the exit is
	/// marked 0 only when token 490 is next; it is kept in the result either way.
	/// </summary>
	protected void ParseDelimitedList(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			// _oTempBounds collects every point where the list may end: first the input itself,
			// then the bounds after each further item.
			_oTempBounds.CopyFrom(oBounds);
			if (CheckLAToken(_oTempBounds, new int[] { 490 }))
				AddWayNode(_oTempBounds, 0);

			// The loop has no exit test of its own: it ends only once oBounds is empty.
			do 
			{
				if (CheckLAToken(oBounds, new int[] { 14 })) 
				{
					AddWayNode(oBounds, 1);
					Expect(oBounds, 14);
					ParseCondition(oBounds);
					// The bounds after this item join the exit set, marked 0, while oBounds goes
					// on to try another item.
					ListAddWithWayNode(_oTempBounds, oBounds, 0);
				}
			}
			while(oBounds.Count != 0);

			// oBounds is empty here, since the loop ends only then, so the collected exits become
			// the whole result.
			oBounds.MoveFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Choice between an empty select list and a list that starts with ParseFunctionCall. The empty
	/// alternative depends on the AllowEmptySelectList setting instead of on the next token.
	/// </summary>
	protected void ParseSelectListOrEmpty(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.MoveFrom(oBounds);

			WayPointList _oConditionalBounds = Helpers.WayPointListCache.Get();
			try
			{

				oBounds.CopyFrom(_oTempBounds);
				if (AllowEmptySelectList) 
				{
						// No token is read: the empty list is accepted with the input bounds
						// changed only by the way node.
						AddWayNode(oBounds, 0);
						
					_oConditionalBounds.AddFrom(oBounds);
				}

				oBounds.CopyFrom(_oTempBounds);
				
				// When AllowEmptySelectList is set and the next token is in this set, both
				// alternatives are kept and both results are returned.
				if (CheckLAToken(oBounds, new int[] { 306, 9, 19, 187, 461, 498, 108, 248, 61, 368, 494, 557, 160, 4, 539, 455, 244, 8, 6, 401, 165, 555, 7, 535, 526, 529, 540, 46, 112, 10, 427, 413, 499, 64, 382, 261, 525, 414, 118, 538, 497, 505, 553, 12, 243, 560, 3, 232, 17, 562, 520, 537, 478, 321, 314, 116, 109, 532, 60, 500, 441, 377, 549, 5, 541, 509, 226, 533, 274, 547, 514, 531, 230, 545, 331, 558, 438, 285, 373, 426, 291, 512, 543, 528, 530, 284, 559, 80, 456, 550, 496, 561, 254, 507, 70, 11, 97, 536, 49, 281, 179, 148, 110, 350, 111, 215, 158, 554, 534, 282, 489, 542, 546, 217, 508, 510, 383, 459, 556, 548, 2, 200, 527, 544 }))
				{
						AddWayNode(oBounds, 1);
						ParseFunctionCall(oBounds);
						ParseCommaSeparatedSelectItems(oBounds);

					_oConditionalBounds.AddFrom(oBounds);
				}
                
				oBounds.MoveFrom(_oConditionalBounds);
				
			}
			finally
			{
				Helpers.WayPointListCache.Put(_oConditionalBounds);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Zero or more repeats of token 14 followed by ParseFunctionCall; ParseSelectListOrEmpty
	/// parses the first item before calling this.
	/// </summary>
	protected void ParseCommaSeparatedSelectItems(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.CopyFrom(oBounds);
			// The exit is recorded without a lookahead check, so zero repeats is always accepted;
			// with two repeats, exits are collected at three places: the input, after the first
			// repeat and after the second.
			AddWayNode(_oTempBounds, 0);

			do 
			{
				if (CheckLAToken(oBounds, new int[] { 14 })) 
				{
					AddWayNode(oBounds, 1);
					Expect(oBounds, 14);
					ParseFunctionCall(oBounds);
					ListAddWithWayNode(_oTempBounds, oBounds, 0);
				}
			}
			while(oBounds.Count != 0);

			oBounds.MoveFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Three alternatives: token 494 alone, ParseComparisonTail closed by token 495, or
	/// ParseCondition with ParseOptionalTail. Every token in the second set also appears in the
	/// third, so for those tokens both the second and third branches are followed.
	/// </summary>
	protected void ParseAliasedOrDerivedItems(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.MoveFrom(oBounds);

			WayPointList _oConditionalBounds = Helpers.WayPointListCache.Get();
			try
			{

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 494 })) 
				{
						AddWayNode(oBounds, 0);
						Expect(oBounds, 494);

					_oConditionalBounds.AddFrom(oBounds);
				}

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535 })) 
				{
						AddWayNode(oBounds, 1);
						ParseComparisonTail(oBounds);
						Expect(oBounds, 495);

					_oConditionalBounds.AddFrom(oBounds);
				}

				oBounds.CopyFrom(_oTempBounds);
				
				if (CheckLAToken(oBounds, new int[] { 306, 9, 19, 187, 461, 498, 108, 248, 61, 368, 282, 160, 4, 539, 455, 244, 8, 6, 401, 165, 555, 7, 535, 526, 529, 540, 46, 112, 10, 427, 413, 499, 64, 382, 261, 525, 414, 118, 538, 497, 505, 553, 12, 243, 560, 3, 232, 17, 562, 520, 537, 478, 321, 314, 116, 109, 532, 60, 546, 441, 377, 500, 5, 541, 509, 226, 533, 274, 547, 549, 514, 531, 230, 545, 331, 558, 438, 285, 373, 158, 291, 557, 512, 543, 528, 530, 284, 559, 80, 456, 550, 496, 561, 254, 507, 70, 11, 97, 536, 49, 281, 179, 148, 110, 350, 111, 215, 554, 534, 426, 489, 542, 217, 508, 510, 383, 459, 556, 548, 2, 200, 527, 544 }))
				{
						AddWayNode(oBounds, 2);
						ParseCondition(oBounds);
						ParseOptionalTail(oBounds);

					_oConditionalBounds.AddFrom(oBounds);
				}
                
				oBounds.MoveFrom(_oConditionalBounds);
				
			}
			finally
			{
				Helpers.WayPointListCache.Put(_oConditionalBounds);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Choice whose first alternative is always taken: index 0 reads nothing, so the input always
	/// comes back as a possible end, together with the bounds after ParseOptionalKeywordSuffix and
	/// ParseSelectItemList when the next token is in the set.
	/// </summary>
	protected void ParseOptionalTail(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.MoveFrom(oBounds);

			WayPointList _oConditionalBounds = Helpers.WayPointListCache.Get();
			try
			{

				oBounds.CopyFrom(_oTempBounds);
				// No lookahead check here, unlike the other alternative.
				AddWayNode(oBounds, 0);
				_oConditionalBounds.AddFrom(oBounds);

				oBounds.CopyFrom(_oTempBounds);
				// This set is the set ParseOptionalKeywordSuffix tests for its skip plus its token
				// 34, so any next token that rule checks for lets this branch run.
				if (CheckLAToken(oBounds, new int[] { 414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 34, 4, 544, 545, 537, 97, 535 }))
				{
						AddWayNode(oBounds, 1);
						ParseOptionalKeywordSuffix(oBounds);
						ParseSelectItemList(oBounds);

					_oConditionalBounds.AddFrom(oBounds);
				}
                
				oBounds.MoveFrom(_oConditionalBounds);
				
			}
			finally
			{
				Helpers.WayPointListCache.Put(_oConditionalBounds);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Optional token 34. The skip copy in _oTempBounds is merged back in every case but gets way
	/// node 0 only when the next token is in the set; the present branch works on oBounds itself.
	/// </summary>
	protected void ParseOptionalKeywordSuffix(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.CopyFrom(oBounds);
			if (CheckLAToken(_oTempBounds, new int[] { 414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535 }))
				AddWayNode(_oTempBounds, 0);

			if (CheckLAToken(oBounds, new int[] { 34 })) 
			{
					AddWayNode(oBounds, 1);
					Expect(oBounds, 34);
			}

			// When token 34 is not next, oBounds is still the input here, and the skip copy is
			// added to it.
			oBounds.AddFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Optional ParseExpressionList closed by token 13. The skip mark and the present branch test
	/// the same token set, so when it matches, both the skip path and the full branch end up in the
	/// result.
	/// </summary>
	protected void ParseOptionalColumnAndTerminator(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.CopyFrom(oBounds);
			if (CheckLAToken(_oTempBounds, new int[] { 414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535 }))
				AddWayNode(_oTempBounds, 0);

			if (CheckLAToken(oBounds, new int[] { 414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535 })) 
			{
					AddWayNode(oBounds, 1);
					ParseExpressionList(oBounds);
					Expect(oBounds, 13);
			}

			oBounds.AddFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Repetition of ParseNullOperand with no separator token between items; the exit marked 0 is
	/// recorded without a lookahead check.
	/// </summary>
	protected void ParseItemList(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.CopyFrom(oBounds);
			AddWayNode(_oTempBounds, 0);

			do 
			{
				// The same set is tested before ParseNullOperand in ParseDefaultClauseSuffix and
				// ParseTrailingItemList.
				if (CheckLAToken(oBounds, new int[] { 177, 14, 204, 220, 229, 101, 366 })) 
				{
					AddWayNode(oBounds, 1);
					ParseNullOperand(oBounds);
					ListAddWithWayNode(_oTempBounds, oBounds, 0);
				}
			}
			while(oBounds.Count != 0);

			oBounds.MoveFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Three alternatives: token 489 with ParseParenthesizedGroup, or ParseComparisonTail followed
	/// either by a 489 … 490 section with ParseOptionalOrderClause or by ParseOptionalSuffixClause.
	/// The second and third branches test the same set, so both are followed and
	/// ParseComparisonTail runs twice on the same restored input, once per branch.
	/// </summary>
	protected void ParseSetOperationsBody(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.MoveFrom(oBounds);

			WayPointList _oConditionalBounds = Helpers.WayPointListCache.Get();
			try
			{

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 489 })) 
				{
						AddWayNode(oBounds, 0);
						Expect(oBounds, 489);
						ParseParenthesizedGroup(oBounds);

					_oConditionalBounds.AddFrom(oBounds);
				}

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535 })) 
				{
						AddWayNode(oBounds, 1);
						ParseComparisonTail(oBounds);
						Expect(oBounds, 489);
						ParseBetweenTail(oBounds);
						Expect(oBounds, 490);
						ParseOptionalOrderClause(oBounds);

					_oConditionalBounds.AddFrom(oBounds);
				}

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535 })) 
				{
						AddWayNode(oBounds, 2);
						ParseComparisonTail(oBounds);
						ParseOptionalSuffixClause(oBounds);

					_oConditionalBounds.AddFrom(oBounds);
				}
                
				oBounds.MoveFrom(_oConditionalBounds);
				
			}
			finally
			{
				Helpers.WayPointListCache.Put(_oConditionalBounds);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Two alternatives that both accept token 489: ParseArithmeticTail closed by 490, or
	/// ParseJoinedTables closed by 490 with two optional parts after it. When 489 is next, both
	/// branches start from the same saved input.
	/// </summary>
	protected void ParseParenthesizedGroup(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.MoveFrom(oBounds);

			WayPointList _oConditionalBounds = Helpers.WayPointListCache.Get();
			try
			{

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 489, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535 })) 
				{
						AddWayNode(oBounds, 0);
						ParseArithmeticTail(oBounds);
						Expect(oBounds, 490);

					_oConditionalBounds.AddFrom(oBounds);
				}

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 489, 381, 380 })) 
				{
						AddWayNode(oBounds, 1);
						ParseJoinedTables(oBounds);
						Expect(oBounds, 490);
						// ParseOptionalTrailingClause and ParseBracketedGroup both record their
						// skip without a lookahead check, so this branch does not need either part
						// to be present.
						ParseOptionalTrailingClause(oBounds);
						ParseBracketedGroup(oBounds);

					_oConditionalBounds.AddFrom(oBounds);
				}
                
				oBounds.MoveFrom(_oConditionalBounds);
				
			}
			finally
			{
				Helpers.WayPointListCache.Put(_oConditionalBounds);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Optional ParseLikeTail. Unlike ParseOptionalKeywordSuffix, the skip copy is marked 0 before
	/// any lookahead check, so skipping is always possible. ParseOptionalOrderClause and
	/// ParseOptionalSuffixClause have the same body, so a change meant for all three must be made
	/// in each.
	/// </summary>
	protected void ParseOptionalTrailingClause(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.CopyFrom(oBounds);
			AddWayNode(_oTempBounds, 0);

			// The set tested in several rules above, plus token 34.
			if (CheckLAToken(oBounds, new int[] { 414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 34, 4, 544, 545, 537, 97, 535 })) 
			{
					AddWayNode(oBounds, 1);
					ParseLikeTail(oBounds);
			}

			oBounds.AddFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Optional section of token 489, ParseSelectItemsTail and token 490, with a skip recorded
	/// without a lookahead check.
	/// </summary>
	protected void ParseBracketedGroup(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.CopyFrom(oBounds);
			AddWayNode(_oTempBounds, 0);

			if (CheckLAToken(oBounds, new int[] { 489 })) 
			{
					AddWayNode(oBounds, 1);
					Expect(oBounds, 489);
					ParseSelectItemsTail(oBounds);
					Expect(oBounds, 490);
			}

			oBounds.AddFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Same tokens, calls and way-node indices as ParseOptionalTrailingClause.
	/// </summary>
	protected void ParseOptionalOrderClause(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.CopyFrom(oBounds);
			AddWayNode(_oTempBounds, 0);

			if (CheckLAToken(oBounds, new int[] { 414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 34, 4, 544, 545, 537, 97, 535 })) 
			{
					AddWayNode(oBounds, 1);
					ParseLikeTail(oBounds);
			}

			oBounds.AddFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	protected void ParseOptionalSuffixClause(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.CopyFrom(oBounds);
			AddWayNode(_oTempBounds, 0);

			if (CheckLAToken(oBounds, new int[] { 414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 34, 4, 544, 545, 537, 97, 535 })) 
			{
					AddWayNode(oBounds, 1);
					ParseLikeTail(oBounds);
			}

			oBounds.AddFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Three alternatives: token 14 then ParseUnaryOperand; tokens 101 and 220 then
	/// ParseUnaryOperand; or a type specification, token 220, ParseUnaryOperand, an optional
	/// default suffix, token 296 and ParseBooleanTerm. Token 220 is in the third set because
	/// ParseTypeSpecification has an alternative that reads nothing on 220, leaving that token to
	/// the Expect that follows.
	/// </summary>
	protected void ParseTypedIdentifierList(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.MoveFrom(oBounds);

			WayPointList _oConditionalBounds = Helpers.WayPointListCache.Get();
			try
			{

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 14 })) 
				{
						AddWayNode(oBounds, 0);
						Expect(oBounds, 14);
						ParseUnaryOperand(oBounds);

					_oConditionalBounds.AddFrom(oBounds);
				}

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 101 })) 
				{
						AddWayNode(oBounds, 1);
						Expect(oBounds, 101);
						Expect(oBounds, 220);
						ParseUnaryOperand(oBounds);

					_oConditionalBounds.AddFrom(oBounds);
				}

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 177, 204, 366, 220, 229 })) 
				{
						AddWayNode(oBounds, 2);
						ParseTypeSpecification(oBounds);
						Expect(oBounds, 220);
						ParseUnaryOperand(oBounds);
						ParseDefaultClauseSuffix(oBounds);
						Expect(oBounds, 296);
						ParseBooleanTerm(oBounds);

					_oConditionalBounds.AddFrom(oBounds);
				}
                
				oBounds.MoveFrom(_oConditionalBounds);
				
			}
			finally
			{
				Helpers.WayPointListCache.Put(_oConditionalBounds);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Either ParseOptionalSizeClause, or, when token 220 is next, nothing at all: alternative 1
	/// records its way node without reading a token, so the caller's own Expect for 220 reads it.
	/// </summary>
	protected void ParseTypeSpecification(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.MoveFrom(oBounds);

			WayPointList _oConditionalBounds = Helpers.WayPointListCache.Get();
			try
			{

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 177, 204, 366, 229 })) 
				{
						AddWayNode(oBounds, 0);
						ParseOptionalSizeClause(oBounds);

					_oConditionalBounds.AddFrom(oBounds);
				}

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 220 })) 
				{
						AddWayNode(oBounds, 1);
						
					_oConditionalBounds.AddFrom(oBounds);
				}
                
				oBounds.MoveFrom(_oConditionalBounds);
				
			}
			finally
			{
				Helpers.WayPointListCache.Put(_oConditionalBounds);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Token 204 alone, or ParseSortDirectionKeyword followed by ParseOptionalNullsClause. The two
	/// lookahead sets share no token, so at most one branch is gathered.
	/// </summary>
	protected void ParseOptionalSizeClause(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.MoveFrom(oBounds);

			WayPointList _oConditionalBounds = Helpers.WayPointListCache.Get();
			try
			{

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 204 })) 
				{
						AddWayNode(oBounds, 0);
						Expect(oBounds, 204);

					_oConditionalBounds.AddFrom(oBounds);
				}

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 177, 366, 229 })) 
				{
						AddWayNode(oBounds, 1);
						ParseSortDirectionKeyword(oBounds);
						ParseOptionalNullsClause(oBounds);

					_oConditionalBounds.AddFrom(oBounds);
				}
                
				oBounds.MoveFrom(_oConditionalBounds);
				
			}
			finally
			{
				Helpers.WayPointListCache.Put(_oConditionalBounds);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// One of tokens 229, 366 and 177. Each set holds a single distinct token, so at most one
	/// branch is gathered, and none when another token is next.
	/// </summary>
	protected void ParseSortDirectionKeyword(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.MoveFrom(oBounds);

			WayPointList _oConditionalBounds = Helpers.WayPointListCache.Get();
			try
			{

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 229 })) 
				{
						AddWayNode(oBounds, 0);
						Expect(oBounds, 229);

					_oConditionalBounds.AddFrom(oBounds);
				}

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 366 })) 
				{
						AddWayNode(oBounds, 1);
						Expect(oBounds, 366);

					_oConditionalBounds.AddFrom(oBounds);
				}

				oBounds.CopyFrom(_oTempBounds);
				if (CheckLAToken(oBounds, new int[] { 177 })) 
				{
						AddWayNode(oBounds, 2);
						Expect(oBounds, 177);

					_oConditionalBounds.AddFrom(oBounds);
				}
                
				oBounds.MoveFrom(_oConditionalBounds);
				
			}
			finally
			{
				Helpers.WayPointListCache.Put(_oConditionalBounds);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Optional token 304. The skip copy is marked 0 only when token 220 is next, the token
	/// ParseTypedIdentifierList expects after ParseTypeSpecification, through which this rule is
	/// reached.
	/// </summary>
	protected void ParseOptionalNullsClause(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.CopyFrom(oBounds);
			if (CheckLAToken(_oTempBounds, new int[] { 220 }))
				AddWayNode(_oTempBounds, 0);

			if (CheckLAToken(oBounds, new int[] { 304 })) 
			{
					AddWayNode(oBounds, 1);
					Expect(oBounds, 304);
			}

			oBounds.AddFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Optional ParseNullOperand plus ParseTrailingItemList. The skip copy is marked 0 only when
	/// token 296 is next, the token ParseTypedIdentifierList expects right after this call.
	/// </summary>
	protected void ParseDefaultClauseSuffix(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.CopyFrom(oBounds);
			if (CheckLAToken(_oTempBounds, new int[] { 296 }))
				AddWayNode(_oTempBounds, 0);

			if (CheckLAToken(oBounds, new int[] { 177, 14, 204, 220, 229, 101, 366 })) 
			{
					AddWayNode(oBounds, 1);
					ParseNullOperand(oBounds);
					ParseTrailingItemList(oBounds);
			}

			oBounds.AddFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Repetition of ParseNullOperand whose starting exit is marked 0 only when token 296 is next,
	/// whereas ParseItemList records that exit without a check; the exits after each item are
	/// recorded without a check.
	/// </summary>
	protected void ParseTrailingItemList(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.CopyFrom(oBounds);
			if (CheckLAToken(_oTempBounds, new int[] { 296 }))
				AddWayNode(_oTempBounds, 0);

			do 
			{
				if (CheckLAToken(oBounds, new int[] { 177, 14, 204, 220, 229, 101, 366 })) 
				{
					AddWayNode(oBounds, 1);
					ParseNullOperand(oBounds);
					ListAddWithWayNode(_oTempBounds, oBounds, 0);
				}
			}
			while(oBounds.Count != 0);

			oBounds.MoveFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Same shape, token sets and way-node indices as ParseOptionalKeywordSuffix.
	/// </summary>
	protected void ParseOptionalClauseEnd(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.CopyFrom(oBounds);
			if (CheckLAToken(_oTempBounds, new int[] { 414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535 }))
				AddWayNode(_oTempBounds, 0);

			if (CheckLAToken(oBounds, new int[] { 34 })) 
			{
					AddWayNode(oBounds, 1);
					Expect(oBounds, 34);
			}

			oBounds.AddFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Optional condition list: a skip marked 0 without any lookahead check, or ParseCondition
	/// followed by ParseCommaList when the next token is in the set.
	/// </summary>
	protected void ParseOptionalExpressionList(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.CopyFrom(oBounds);
			AddWayNode(_oTempBounds, 0);

			if (CheckLAToken(oBounds, new int[] { 306, 9, 19, 187, 461, 498, 108, 248, 61, 368, 282, 160, 4, 539, 455, 244, 8, 6, 401, 165, 555, 7, 535, 526, 529, 540, 46, 112, 10, 427, 413, 499, 64, 382, 261, 525, 414, 118, 538, 497, 505, 553, 12, 243, 560, 3, 232, 17, 562, 520, 537, 478, 321, 314, 116, 109, 532, 60, 546, 441, 377, 500, 5, 541, 509, 226, 533, 274, 547, 549, 514, 531, 230, 545, 331, 558, 438, 285, 373, 158, 291, 557, 512, 543, 528, 530, 284, 559, 80, 456, 550, 496, 561, 254, 507, 70, 11, 97, 536, 49, 281, 179, 148, 110, 350, 111, 215, 554, 534, 426, 489, 542, 217, 508, 510, 383, 459, 556, 548, 2, 200, 527, 544 })) 
			{
					AddWayNode(oBounds, 1);
					ParseCondition(oBounds);
					ParseCommaList(oBounds);
			}

			oBounds.AddFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Zero or more repeats of token 14 and ParseCondition after a condition the caller has already
	/// parsed, with an exit recorded without a lookahead check.
	/// </summary>
	protected void ParseCommaList(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.CopyFrom(oBounds);
			AddWayNode(_oTempBounds, 0);

			do 
			{
				if (CheckLAToken(oBounds, new int[] { 14 })) 
				{
					AddWayNode(oBounds, 1);
					Expect(oBounds, 14);
					ParseCondition(oBounds);
					ListAddWithWayNode(_oTempBounds, oBounds, 0);
				}
			}
			while(oBounds.Count != 0);

			oBounds.MoveFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}

	/// <summary>
	/// Identical to ParseCommaList in tokens, calls and way-node indices.
	/// </summary>
	protected void ParseCommaListRepeat(WayPointList oBounds)
	{
		
		if (oBounds.Count == 0)
			return;


		WayPointList _oTempBounds = Helpers.WayPointListCache.Get();
		try
		{
			_oTempBounds.CopyFrom(oBounds);
			AddWayNode(_oTempBounds, 0);

			do 
			{
				if (CheckLAToken(oBounds, new int[] { 14 })) 
				{
					AddWayNode(oBounds, 1);
					Expect(oBounds, 14);
					ParseCondition(oBounds);
					ListAddWithWayNode(_oTempBounds, oBounds, 0);
				}
			}
			while(oBounds.Count != 0);

			oBounds.MoveFrom(_oTempBounds);
		}
		finally
		{
			Helpers.WayPointListCache.Put(_oTempBounds);
		}
	}
}
#pragma warning restore 219
}
