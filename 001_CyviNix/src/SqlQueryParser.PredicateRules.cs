/*
 * Grammar rules for operands, binary operators, sort items, repeated clauses, optional clauses and
 * predicates. Each rule advances a list of parse states (way points) rather than one position.
 * Alternative rules save the incoming states in _SubRule, restart each branch from a copy of them,
 * and merge into _Alts the outcome of every branch whose lookahead check passes. Optional rules
 * keep a skip path and a taken path and merge both. Repetition rules feed each pass's states into
 * _SubRule until _Results runs empty. AddWayNode records which branch a state took, and every
 * working list is borrowed from WayPointListCache and returned in a finally block.
 */
using CyviNix.SyveVio.Helpers;
using CyviNix.SyveVio;
using CyviNix.SyveVio.ASTNode;

#pragma warning disable 1591
#region Parser
internal partial class SqlQueryParser :
	BaseParser
{
	/// <summary>
	/// Tries seventeen branches against the same saved states, and more than one can run because
	/// their lookahead sets overlap. For example, token 307 passes both branch 0 (307, value
	/// expression, 308) and branch 4 (307, ordered items, 308), so both outcomes land in _Alts and
	/// later tokens are left to tell them apart.
	/// </summary>
	protected void ParseOperand(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			// Saves the incoming states; _Results is rebuilt from this saved set before each
			// branch, so no branch starts from another branch's progress.
			_SubRule.MoveFrom(_Results);
			var _Alts = WayPointListCache.Get();
			try
			{
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 307))
				{
					// The number given to AddWayNode is the branch index within this rule,
					// recorded on the state before the branch's tokens are checked.
					AddWayNode(_Results, 0);
					Expect(_Results, 307);
					ParseValueExpression(_Results);
					Expect(_Results, 308);
					// Collects this branch's outcome before the next CopyFrom overwrites _Results,
					// so this call must stay ahead of it.
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				// These fourteen codes are the same fourteen that open the branches of
				// ParseBinaryOperator.
				if (CheckLAToken(_Results, 171, 67, 2, 265, 64, 8, 1, 7, 253, 62, 6, 205, 254, 63))
				{
					AddWayNode(_Results, 1);
					ParseParameterMarker(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				// Branches 2 and 3 share one lookahead set, so a matching state is carried through
				// both ParseSelectItem6 and ParseFilterClause.
				if (CheckLAToken(_Results, 27, 58, 159, 5, 153, 314, 248, 315, 4))
				{
					AddWayNode(_Results, 2);
					ParseSelectItem6(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 27, 58, 159, 5, 153, 314, 248, 315, 4))
				{
					AddWayNode(_Results, 3);
					ParseFilterClause(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 307))
				{
					AddWayNode(_Results, 4);
					Expect(_Results, 307);
					ParseOrderedItems(_Results);
					Expect(_Results, 308);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				// Branch 5 is offered only when ServerVersion is 15 or higher; below that it is
				// not tried, even with token 287 ahead.
				if (ServerVersion >= 15)
				{
					if (CheckLAToken(_Results, 287))
					{
						AddWayNode(_Results, 5);
						ParseWithinGroup(_Results);
						_Alts.AddFrom(_Results);
					}
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 332))
				{
					AddWayNode(_Results, 6);
					ParseOrderByClause(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 331))
				{
					AddWayNode(_Results, 7);
					ParseBracketedItems(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 327))
				{
					AddWayNode(_Results, 8);
					ParseBracketedTerm(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 334))
				{
					AddWayNode(_Results, 9);
					ParseBracketedSequence(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 325))
				{
					AddWayNode(_Results, 10);
					ParseGroupedExpression(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 326))
				{
					AddWayNode(_Results, 11);
					ParseGroupedTerm(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 323))
				{
					AddWayNode(_Results, 12);
					ParseBracketedAlternatives(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 194))
				{
					AddWayNode(_Results, 13);
					ParseParenthesizedIdentifier(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				// Branches 14 to 16 each take a single token and call no sub-rule.
				if (CheckLAToken(_Results, 9))
				{
					AddWayNode(_Results, 14);
					Expect(_Results, 9);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 10))
				{
					AddWayNode(_Results, 15);
					Expect(_Results, 10);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 11))
				{
					AddWayNode(_Results, 16);
					Expect(_Results, 11);
					_Alts.AddFrom(_Results);
				}
				// Hands the merged outcomes of all passing branches back to the caller; if no
				// branch's check passed, nothing was added to _Alts here.
				_Results.MoveFrom(_Alts);
			}
			finally
			{
				// Returning the pooled lists in finally blocks means an exception from a sub-rule
				// or Expect still gives them back to WayPointListCache.
				WayPointListCache.Put(_Alts);
			}
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}

	/// <summary>
	/// Thirteen branches, each keyed to its own leading token codes; branches 3, 7, 8 and 9
	/// continue into ParseUnaryOperand, and the rest take one token.
	/// </summary>
	protected void ParseBinaryOperator(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			_SubRule.MoveFrom(_Results);
			var _Alts = WayPointListCache.Get();
			try
			{
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 1))
				{
					AddWayNode(_Results, 0);
					Expect(_Results, 1);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 2))
				{
					AddWayNode(_Results, 1);
					Expect(_Results, 2);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 171))
				{
					AddWayNode(_Results, 2);
					Expect(_Results, 171);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				// There is no Expect here, so tokens 7 and 8 are left for ParseUnaryOperand. By
				// contrast, a state facing 253 records way node 7, requires 253 itself, and then
				// parses a unary operand.
				if (CheckLAToken(_Results, 7, 8))
				{
					AddWayNode(_Results, 3);
					ParseUnaryOperand(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 6))
				{
					AddWayNode(_Results, 4);
					Expect(_Results, 6);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 265))
				{
					AddWayNode(_Results, 5);
					Expect(_Results, 265);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 205))
				{
					AddWayNode(_Results, 6);
					Expect(_Results, 205);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 253))
				{
					AddWayNode(_Results, 7);
					Expect(_Results, 253);
					ParseUnaryOperand(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 67))
				{
					AddWayNode(_Results, 8);
					Expect(_Results, 67);
					ParseUnaryOperand(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 254))
				{
					AddWayNode(_Results, 9);
					Expect(_Results, 254);
					ParseUnaryOperand(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 62))
				{
					AddWayNode(_Results, 10);
					Expect(_Results, 62);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 63))
				{
					AddWayNode(_Results, 11);
					Expect(_Results, 63);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 64))
				{
					AddWayNode(_Results, 12);
					Expect(_Results, 64);
					_Alts.AddFrom(_Results);
				}
				_Results.MoveFrom(_Alts);
			}
			finally
			{
				WayPointListCache.Put(_Alts);
			}
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}

	/// <summary>
	/// Either a lone token 320 (branch 0) or a sort item followed by a term (branch 1).
	/// </summary>
	protected void ParseExpression4(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			_SubRule.MoveFrom(_Results);
			var _Alts = WayPointListCache.Get();
			try
			{
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 320))
				{
					AddWayNode(_Results, 0);
					Expect(_Results, 320);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				// This set is ParseSortItem's skip set plus 82 and 17, the codes that start its
				// optional direction, so states ahead of either path are admitted.
				if (CheckLAToken(_Results, 327, 322, 323, 334, 10, 315, 63, 287, 254, 205, 307, 82, 4, 7, 27, 308, 5, 194, 9, 2, 1, 317, 64, 17, 8, 325, 11, 265, 58, 153, 248, 253, 314, 6, 159, 318, 62, 331, 67, 171, 326, 332))
				{
					AddWayNode(_Results, 1);
					ParseSortItem(_Results);
					ParseTerm(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.MoveFrom(_Alts);
			}
			finally
			{
				WayPointListCache.Put(_Alts);
			}
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}

	/// <summary>
	/// Optional sort direction. _SubRule keeps a copy of the incoming states as the skip path,
	/// marked with way node 0 when a follow token is ahead. _Results tries the direction on 82 or
	/// 17 with way node 1. A state facing 82 passes only the option check, and one facing 308
	/// passes only the skip check.
	/// </summary>
	protected void ParseSortItem(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			_SubRule.CopyFrom(_Results);
			if (CheckLAToken(_SubRule, 327, 322, 323, 10, 315, 63, 287, 254, 205, 307, 4, 7, 27, 308, 5, 194, 9, 2, 1, 317, 64, 334, 8, 325, 11, 265, 58, 153, 248, 253, 314, 6, 159, 318, 62, 331, 67, 171, 326, 332))
			{
				AddWayNode(_SubRule, 0);
			}
			if (CheckLAToken(_Results, 82, 17))
			{
				AddWayNode(_Results, 1);
				ParseSortDirection(_Results);
			}
			// Merges the skip path into the taken path so both continue in the caller.
			_Results.AddFrom(_SubRule);
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}

	/// <summary>
	/// Two one-token branches: 17 as way node 0 and 82 as way node 1.
	/// </summary>
	protected void ParseSortDirection(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			_SubRule.MoveFrom(_Results);
			var _Alts = WayPointListCache.Get();
			try
			{
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 17))
				{
					AddWayNode(_Results, 0);
					Expect(_Results, 17);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 82))
				{
					AddWayNode(_Results, 1);
					Expect(_Results, 82);
					_Alts.AddFrom(_Results);
				}
				_Results.MoveFrom(_Alts);
			}
			finally
			{
				WayPointListCache.Put(_Alts);
			}
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}

	/// <summary>
	/// Branch 0 has a leading value expression, then a 276 expression 252 expression clause, then
	/// further such clauses from ParseSequenceList. Branch 1 opens with 276 directly, puts a type
	/// specification rather than an expression before 252, and repeats through
	/// ParseSequenceListWithSuffix.
	/// </summary>
	protected void ParseQualifiedName(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			_SubRule.MoveFrom(_Results);
			var _Alts = WayPointListCache.Get();
			try
			{
				_Results.CopyFrom(_SubRule);
				// This set leaves out 308, which the sort-item sets include, so a state facing 308
				// cannot start branch 0.
				if (CheckLAToken(_Results, 327, 322, 323, 10, 315, 63, 287, 254, 205, 307, 4, 7, 27, 5, 194, 9, 2, 1, 317, 64, 334, 8, 325, 11, 265, 58, 153, 248, 253, 314, 6, 159, 318, 62, 331, 67, 171, 326, 332))
				{
					AddWayNode(_Results, 0);
					ParseValueExpression(_Results);
					Expect(_Results, 276);
					ParseValueExpression(_Results);
					Expect(_Results, 252);
					ParseValueExpression(_Results);
					ParseSequenceList(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 276))
				{
					AddWayNode(_Results, 1);
					Expect(_Results, 276);
					ParseTypeSpecification(_Results);
					Expect(_Results, 252);
					ParseValueExpression(_Results);
					ParseSequenceListWithSuffix(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.MoveFrom(_Alts);
			}
			finally
			{
				WayPointListCache.Put(_Alts);
			}
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}

	/// <summary>
	/// Zero or more 276 expression 252 expression clauses. _SubRule starts as a copy of the
	/// incoming states, which is the zero-repetition path. The loop then repeats the clause while
	/// _Results still holds states.
	/// </summary>
	protected void ParseSequenceList(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			_SubRule.CopyFrom(_Results);
			// Skip-path check: with 89 or 90 ahead, the copy is marked with way node 0.
			if (CheckLAToken(_SubRule, 89, 90))
			{
				AddWayNode(_SubRule, 0);
			}
			do
			{
				if (CheckLAToken(_Results, 276))
				{
					AddWayNode(_Results, 1);
					Expect(_Results, 276);
					ParseValueExpression(_Results);
					Expect(_Results, 252);
					ParseValueExpression(_Results);
					// Passes the states after this clause to _SubRule together with way node 0.
					ListAddWithWayNode(_SubRule, _Results, 0);
				}
			}
			while (_Results.Count != 0);
			// The result is what _SubRule gathered: the skip-path copy plus the outcome of each
			// pass.
			_Results.MoveFrom(_SubRule);
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}

	/// <summary>
	/// Same repetition as ParseSequenceList, except each clause has a type specification between
	/// 276 and 252 instead of a value expression.
	/// </summary>
	protected void ParseSequenceListWithSuffix(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			_SubRule.CopyFrom(_Results);
			if (CheckLAToken(_SubRule, 89, 90))
			{
				AddWayNode(_SubRule, 0);
			}
			do
			{
				if (CheckLAToken(_Results, 276))
				{
					AddWayNode(_Results, 1);
					Expect(_Results, 276);
					ParseTypeSpecification(_Results);
					Expect(_Results, 252);
					ParseValueExpression(_Results);
					ListAddWithWayNode(_SubRule, _Results, 0);
				}
			}
			while (_Results.Count != 0);
			_Results.MoveFrom(_SubRule);
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}

	/// <summary>
	/// Optional 89 followed by a value expression; the skip path is checked against 90, so a state
	/// facing 89 takes the option and one facing 90 skips it.
	/// </summary>
	protected void ParseOptionalComma(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			_SubRule.CopyFrom(_Results);
			if (CheckLAToken(_SubRule, 90))
			{
				AddWayNode(_SubRule, 0);
			}
			if (CheckLAToken(_Results, 89))
			{
				AddWayNode(_Results, 1);
				Expect(_Results, 89);
				ParseValueExpression(_Results);
			}
			_Results.AddFrom(_SubRule);
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}

	/// <summary>
	/// Optional 104 followed by a value expression, skipped when 308 follows;
	/// ParseOptionalTableAlias has the same body.
	/// </summary>
	protected void ParseOptionalColumnAlias(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			_SubRule.CopyFrom(_Results);
			if (CheckLAToken(_SubRule, 308))
			{
				AddWayNode(_SubRule, 0);
			}
			if (CheckLAToken(_Results, 104))
			{
				AddWayNode(_Results, 1);
				Expect(_Results, 104);
				ParseValueExpression(_Results);
			}
			_Results.AddFrom(_SubRule);
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}

	/// <summary>
	/// Branch 0 is a value expression, a named element, 255 and a value expression. Branch 1 starts
	/// on the seven named-element codes and places 306 before each of two expressions, the same
	/// token sequence as branch 1 of ParseBetweenPredicate.
	/// </summary>
	protected void ParseRangePredicate(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			_SubRule.MoveFrom(_Results);
			var _Alts = WayPointListCache.Get();
			try
			{
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 327, 322, 323, 10, 315, 63, 287, 254, 205, 307, 4, 7, 27, 5, 194, 9, 2, 1, 317, 64, 334, 8, 325, 11, 265, 58, 153, 248, 253, 314, 6, 159, 318, 62, 331, 67, 171, 326, 332))
				{
					AddWayNode(_Results, 0);
					ParseValueExpression(_Results);
					ParseNamedElement(_Results);
					Expect(_Results, 255);
					ParseValueExpression(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 283, 330, 68, 224, 163, 161, 121))
				{
					AddWayNode(_Results, 1);
					ParseNamedElement(_Results);
					Expect(_Results, 306);
					ParseValueExpression(_Results);
					Expect(_Results, 306);
					ParseValueExpression(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.MoveFrom(_Alts);
			}
			finally
			{
				WayPointListCache.Put(_Alts);
			}
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}

	/// <summary>
	/// Both branches gate on the same seven codes and begin with ParseNamedElement, so a matching
	/// state runs through both. After that they differ: 108 expression 255 expression versus 306
	/// expression 306 expression.
	/// </summary>
	protected void ParseBetweenPredicate(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			_SubRule.MoveFrom(_Results);
			var _Alts = WayPointListCache.Get();
			try
			{
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 283, 330, 68, 224, 163, 161, 121))
				{
					AddWayNode(_Results, 0);
					ParseNamedElement(_Results);
					Expect(_Results, 108);
					ParseValueExpression(_Results);
					Expect(_Results, 255);
					ParseValueExpression(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 283, 330, 68, 224, 163, 161, 121))
				{
					AddWayNode(_Results, 1);
					ParseNamedElement(_Results);
					Expect(_Results, 306);
					ParseValueExpression(_Results);
					Expect(_Results, 306);
					ParseValueExpression(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.MoveFrom(_Alts);
			}
			finally
			{
				WayPointListCache.Put(_Alts);
			}
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}

	/// <summary>
	/// Same shape as ParseOptionalColumnAlias: the option opens on 104, and the skip path is
	/// checked against 308.
	/// </summary>
	protected void ParseOptionalTableAlias(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			_SubRule.CopyFrom(_Results);
			if (CheckLAToken(_SubRule, 308))
			{
				AddWayNode(_SubRule, 0);
			}
			if (CheckLAToken(_Results, 104))
			{
				AddWayNode(_Results, 1);
				Expect(_Results, 104);
				ParseValueExpression(_Results);
			}
			_Results.AddFrom(_SubRule);
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}

	/// <summary>
	/// Both branches share one lookahead set and a leading value expression. A matching state is
	/// tried both as expression 124 expression and as expression 306 expression with an optional
	/// escape clause, and both outcomes are merged into _Alts.
	/// </summary>
	protected void ParseLikePredicate(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			_SubRule.MoveFrom(_Results);
			var _Alts = WayPointListCache.Get();
			try
			{
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 327, 322, 323, 10, 315, 63, 287, 254, 205, 307, 4, 7, 27, 5, 194, 9, 2, 1, 317, 64, 334, 8, 325, 11, 265, 58, 153, 248, 253, 314, 6, 159, 318, 62, 331, 67, 171, 326, 332))
				{
					AddWayNode(_Results, 0);
					ParseValueExpression(_Results);
					Expect(_Results, 124);
					ParseValueExpression(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 327, 322, 323, 10, 315, 63, 287, 254, 205, 307, 4, 7, 27, 5, 194, 9, 2, 1, 317, 64, 334, 8, 325, 11, 265, 58, 153, 248, 253, 314, 6, 159, 318, 62, 331, 67, 171, 326, 332))
				{
					AddWayNode(_Results, 1);
					ParseValueExpression(_Results);
					Expect(_Results, 306);
					ParseValueExpression(_Results);
					ParseEscapeClause(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.MoveFrom(_Alts);
			}
			finally
			{
				WayPointListCache.Put(_Alts);
			}
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}

	/// <summary>
	/// Optional 306 followed by a value expression, skipped when 308 follows; as in ParseSortItem,
	/// the skip and taken paths are merged.
	/// </summary>
	protected void ParseEscapeClause(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			_SubRule.CopyFrom(_Results);
			if (CheckLAToken(_SubRule, 308))
			{
				AddWayNode(_SubRule, 0);
			}
			if (CheckLAToken(_Results, 306))
			{
				AddWayNode(_Results, 1);
				Expect(_Results, 306);
				ParseValueExpression(_Results);
			}
			_Results.AddFrom(_SubRule);
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}

	/// <summary>
	/// Together the three branch sets are exactly the seven codes that gate ParseNamedElement calls
	/// in the range and between rules. Five of them lead into ParseJoinedTable, while 224 and 330
	/// are taken as single tokens.
	/// </summary>
	protected void ParseComparisonPredicate(WayPointList _Results)
	{
		if (_Results.Count == 0) // in case the list is empty, there is no need to process it
			return;
		var _SubRule = WayPointListCache.Get();
		try
		{
			_SubRule.MoveFrom(_Results);
			var _Alts = WayPointListCache.Get();
			try
			{
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 283, 68, 163, 161, 121))
				{
					AddWayNode(_Results, 0);
					ParseJoinedTable(_Results);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 224))
				{
					AddWayNode(_Results, 1);
					Expect(_Results, 224);
					_Alts.AddFrom(_Results);
				}
				_Results.CopyFrom(_SubRule);
				if (CheckLAToken(_Results, 330))
				{
					AddWayNode(_Results, 2);
					Expect(_Results, 330);
					_Alts.AddFrom(_Results);
				}
				_Results.MoveFrom(_Alts);
			}
			finally
			{
				WayPointListCache.Put(_Alts);
			}
		}
		finally
		{
			WayPointListCache.Put(_SubRule);
		}
	}
}
#endregion
#pragma warning restore 1591
