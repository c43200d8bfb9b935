/*
 * Extends sets of partial parse paths (WayPointList) through a fixed grammar: each method takes
 * the paths that have reached one rule and leaves in the same list the paths that got past it.
 * Three shapes recur: optional clauses, do/while repetitions and multi-branch choices. Each rule
 * is tested with CheckLAToken against a lookahead token set, and each branch taken is tagged with
 * AddWayNode. Scratch lists come from WayPointListCache and go back in finally blocks. Methods
 * call one another through the shared _wpl, so the path set a caller passes in is the one its
 * sub-rules extend.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{

internal partial class UniversalExpressionParser : BaseParser
{
	/// <summary>
	/// Adds no state of its own; the scanner and context go straight to BaseParser.
	/// </summary>
	public UniversalExpressionParser(BaseScanner scanner, BaseSQLContext context)
		: base(scanner, context)
	{
	}

	/// <summary>
	/// Optional token 22: tags the skip branch 0 on a second list and the taken branch 1 on _wpl,
	/// then merges both, so paths that lack the token still survive.
	/// </summary>
	protected void ParseOptional22Clause(WayPointList _wpl)
	{
		// An empty set has no paths to extend, so the method returns before taking a pooled list;
		// every method here starts with this guard.
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			// The skip branch is tagged before the lookahead test, so it is kept whether or not
			// token 22 follows.
			AddWayNode(_wpl2, 0);

			// Only the paths in _wpl go through the taken branch; _wpl2 is not touched by Expect.
			if (CheckLAToken(_wpl, new int[] {22}))
			{
				AddWayNode(_wpl, 1);
				Expect(_wpl, 22);
			}

// Merges the skip paths back in, so _wpl ends holding both alternatives.
_wpl.AddFrom(_wpl2);
		}
		finally
		{
			// Put sits in finally, so the scratch list goes back to the pool on every exit,
			// including an exception thrown from Expect or a nested parse.
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Same optional shape as ParseOptional22Clause, but the taken branch on token 23 hands off to
	/// ParseCommaSeparatedList.
	/// </summary>
	protected void ParseOptional23Clause(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			if (CheckLAToken(_wpl, new int[] {23}))
			{
				AddWayNode(_wpl, 1);
				ParseCommaSeparatedList(_wpl);
			}

_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Takes the same steps as ParseOptional22Clause: skip branch 0, taken branch 1 on token 22.
	/// </summary>
	protected void ParseOptionalSetClause22(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			if (CheckLAToken(_wpl, new int[] {22}))
			{
				AddWayNode(_wpl, 1);
				Expect(_wpl, 22);
			}

_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Zero or more repetitions: _wpl2 gathers the exit paths, starting with zero rounds as branch
	/// 0, while _wpl carries the paths still looping.
	/// </summary>
	protected void ParseRepeatedClauseGroup(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			// The loop runs until the calls inside it leave _wpl empty; each round needs lookahead
			// 27, 28 or 29 to go on.
			do
			{
				if (CheckLAToken(_wpl, new int[] {28, 29, 27}))
				{
					AddWayNode(_wpl, 1);
					ParseOneOfThreeKeywords(_wpl);
					ParseOptionalPrefixAnd30(_wpl);
					ParseSelectBase(_wpl);
					// Adds the paths that finished this round to the exit set, tagged 0, so a path
					// can stop after any number of rounds.
					ListAddWithWayNode(_wpl2, _wpl, 0);
				}
			}
			while (_wpl.Count != 0);

// The exit set becomes the result, replacing whatever is left in _wpl.
_wpl.MoveFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Three-way choice: each branch restarts from the saved input in _wpl2, and the branches that
	/// match are gathered in _wpl3.
	/// </summary>
	protected void ParseOneOfThreeKeywords(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
// Saves the input aside, so _wpl can be refilled for each branch.
_wpl2.MoveFrom(_wpl);

			WayPointList _wpl3 = WayPointListCache.Get();
			try
			{
// Branch 0 on token 27; if no branch matches, _wpl3 stays empty and so does the result.
_wpl.CopyFrom(_wpl2);

				if (CheckLAToken(_wpl, new int[] {27}))
				{
					AddWayNode(_wpl, 0);
					Expect(_wpl, 27);
_wpl3.AddFrom(_wpl);
				}

// Restarting from _wpl2 keeps branch 1 from seeing the paths branch 0 has already advanced.
_wpl.CopyFrom(_wpl2);

				if (CheckLAToken(_wpl, new int[] {28}))
				{
					AddWayNode(_wpl, 1);
					Expect(_wpl, 28);
_wpl3.AddFrom(_wpl);
				}

_wpl.CopyFrom(_wpl2);

				if (CheckLAToken(_wpl, new int[] {29}))
				{
					AddWayNode(_wpl, 2);
					Expect(_wpl, 29);
_wpl3.AddFrom(_wpl);
				}

// The gathered branch results are handed back through _wpl.
_wpl.MoveFrom(_wpl3);
			}
			finally
			{
				WayPointListCache.Put(_wpl3);
			}
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Optional token 30, but the skip branch is only tagged when CheckLAToken on _wpl2 accepts 31
	/// or 35; _wpl2 is merged at the end either way.
	/// </summary>
	protected void ParseOptionalPrefixAnd30(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			if (CheckLAToken(_wpl2, new int[] {31, 35}))
			{
				AddWayNode(_wpl2, 0);
			}

			if (CheckLAToken(_wpl, new int[] {30}))
			{
				AddWayNode(_wpl, 1);
				Expect(_wpl, 30);
			}

// Adds the skip paths to the paths that consumed token 30.
_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Repeats token 11 followed by ParseSelectTail, with the same exit-set loop as
	/// ParseRepeatedClauseGroup.
	/// </summary>
	protected void ParseRepeatedElement11(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			do
			{
				if (CheckLAToken(_wpl, new int[] {11}))
				{
					AddWayNode(_wpl, 1);
					Expect(_wpl, 11);
					ParseSelectTail(_wpl);
					ListAddWithWayNode(_wpl2, _wpl, 0);
				}
			}
			while (_wpl.Count != 0);

_wpl.MoveFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Takes the same steps as ParseOptional23Clause: optional ParseCommaSeparatedList on lookahead
	/// 23.
	/// </summary>
	protected void ParseOptionalDtdClause(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			if (CheckLAToken(_wpl, new int[] {23}))
			{
				AddWayNode(_wpl, 1);
				ParseCommaSeparatedList(_wpl);
			}

_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Optional ParseEitherOf25Or26; either 25 or 26 as lookahead opens the taken branch.
	/// </summary>
	protected void ParseOptionalPairClause(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			if (CheckLAToken(_wpl, new int[] {26, 25}))
			{
				AddWayNode(_wpl, 1);
				ParseEitherOf25Or26(_wpl);
			}

_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Two-way choice, branch 0 on token 25 and branch 1 on token 26, each restarted from the saved
	/// input.
	/// </summary>
	protected void ParseEitherOf25Or26(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.MoveFrom(_wpl);

			WayPointList _wpl3 = WayPointListCache.Get();
			try
			{
_wpl.CopyFrom(_wpl2);

				if (CheckLAToken(_wpl, new int[] {25}))
				{
					AddWayNode(_wpl, 0);
					Expect(_wpl, 25);
_wpl3.AddFrom(_wpl);
				}

_wpl.CopyFrom(_wpl2);

				if (CheckLAToken(_wpl, new int[] {26}))
				{
					AddWayNode(_wpl, 1);
					Expect(_wpl, 26);
_wpl3.AddFrom(_wpl);
				}

_wpl.MoveFrom(_wpl3);
			}
			finally
			{
				WayPointListCache.Put(_wpl3);
			}
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Two-way choice: token 35 starts a ParseJoinChain branch, and token 31 starts ParseUnionTerm
	/// closed by token 32.
	/// </summary>
	protected void ParseOptionalBracketedGroup(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.MoveFrom(_wpl);

			WayPointList _wpl3 = WayPointListCache.Get();
			try
			{
_wpl.CopyFrom(_wpl2);

				if (CheckLAToken(_wpl, new int[] {35}))
				{
					AddWayNode(_wpl, 0);
					ParseJoinChain(_wpl);
_wpl3.AddFrom(_wpl);
				}

_wpl.CopyFrom(_wpl2);

				if (CheckLAToken(_wpl, new int[] {31}))
				{
					AddWayNode(_wpl, 1);
					Expect(_wpl, 31);
					// Between tokens 31 and 32, so ParseUnionTerm must leave the path just before
					// 32 for Expect to match.
					ParseUnionTerm(_wpl);
					Expect(_wpl, 32);
_wpl3.AddFrom(_wpl);
				}

_wpl.MoveFrom(_wpl3);
			}
			finally
			{
				WayPointListCache.Put(_wpl3);
			}
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Optional ParseBracketedList, taken when the lookahead is 42.
	/// </summary>
	protected void ParseOptional42Clause(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			if (CheckLAToken(_wpl, new int[] {42}))
			{
				AddWayNode(_wpl, 1);
				ParseBracketedList(_wpl);
			}

_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Optional: token 33 followed by ParseTableSource.
	/// </summary>
	protected void ParseOptional33Clause(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			if (CheckLAToken(_wpl, new int[] {33}))
			{
				AddWayNode(_wpl, 1);
				Expect(_wpl, 33);
				ParseTableSource(_wpl);
			}

_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Optional ParseOptionalAlias2, entered on lookahead 37; no token is consumed here first.
	/// </summary>
	protected void ParseOptional37Clause(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			if (CheckLAToken(_wpl, new int[] {37}))
			{
				AddWayNode(_wpl, 1);
				ParseOptionalAlias2(_wpl);
			}

_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Optional: token 34 followed by ParseTableSource, the same shape as ParseOptional33Clause.
	/// </summary>
	protected void ParseOptional34Clause(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			if (CheckLAToken(_wpl, new int[] {34}))
			{
				AddWayNode(_wpl, 1);
				Expect(_wpl, 34);
				ParseTableSource(_wpl);
			}

_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Three-way choice whose branch 0 has no test and no token, so the input paths always survive
	/// as an empty alternative beside 30 and 36.
	/// </summary>
	protected void ParseEitherOf30Or36(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.MoveFrom(_wpl);

			WayPointList _wpl3 = WayPointListCache.Get();
			try
			{
_wpl.CopyFrom(_wpl2);
				// Tagged without a lookahead check: this is the empty branch.
				AddWayNode(_wpl, 0);
_wpl3.AddFrom(_wpl);

_wpl.CopyFrom(_wpl2);

				if (CheckLAToken(_wpl, new int[] {30}))
				{
					AddWayNode(_wpl, 1);
					Expect(_wpl, 30);
_wpl3.AddFrom(_wpl);
				}

_wpl.CopyFrom(_wpl2);

				if (CheckLAToken(_wpl, new int[] {36}))
				{
					AddWayNode(_wpl, 2);
					Expect(_wpl, 36);
_wpl3.AddFrom(_wpl);
				}

_wpl.MoveFrom(_wpl3);
			}
			finally
			{
				WayPointListCache.Put(_wpl3);
			}
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Optional ParseArithmetic, entered when the lookahead is in the twelve-token set.
	/// </summary>
	protected void ParseOptionalOperandSet(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			if (CheckLAToken(_wpl, new int[] {14, 55, 15, 6, 4, 7, 12, 54, 16, 13, 31, 5}))
			{
				AddWayNode(_wpl, 1);
				ParseArithmetic(_wpl);
			}

_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Repeats token 51 followed by ParseNumericExpression, with the exit-set loop.
	/// </summary>
	protected void ParseRepeatedClause51(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			do
			{
				if (CheckLAToken(_wpl, new int[] {51}))
				{
					AddWayNode(_wpl, 1);
					Expect(_wpl, 51);
					ParseNumericExpression(_wpl);
					ListAddWithWayNode(_wpl2, _wpl, 0);
				}
			}
			while (_wpl.Count != 0);

_wpl.MoveFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Repeats token 11 followed by ParseTableReference, with the exit-set loop.
	/// </summary>
	protected void ParseRepeatedElement11Alt(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			do
			{
				if (CheckLAToken(_wpl, new int[] {11}))
				{
					AddWayNode(_wpl, 1);
					Expect(_wpl, 11);
					ParseTableReference(_wpl);
					ListAddWithWayNode(_wpl2, _wpl, 0);
				}
			}
			while (_wpl.Count != 0);

_wpl.MoveFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Optional ParseCondition followed by any number of further conditions, each led by token 11.
	/// </summary>
	protected void ParseOptionalExpression(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			if (CheckLAToken(_wpl, new int[] {115, 5, 119, 74, 120, 121, 111, 38, 122, 105, 113, 109, 16, 6, 62, 125, 1, 72, 67, 46, 47, 110, 69, 12, 106, 7, 63, 76, 112, 116, 71, 126, 117, 73, 4, 15, 57, 9, 2, 75, 54, 3, 31, 13, 127, 123, 8, 107, 55, 68, 14, 124, 118, 70, 114}))
			{
				AddWayNode(_wpl, 1);
				ParseCondition(_wpl);
				ParseRepeatedElement11Tail(_wpl);
			}

_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Repeats token 11 followed by ParseCondition; a path with no token 11 leaves with zero
	/// rounds.
	/// </summary>
	protected void ParseRepeatedElement11Tail(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			do
			{
				if (CheckLAToken(_wpl, new int[] {11}))
				{
					AddWayNode(_wpl, 1);
					Expect(_wpl, 11);
					ParseCondition(_wpl);
					ListAddWithWayNode(_wpl2, _wpl, 0);
				}
			}
			while (_wpl.Count != 0);

_wpl.MoveFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Four-way choice, each branch restarted from the saved input. The token sets overlap, so more
	/// than one branch can hold: lookahead 14 matches branches 1, 2 and 3, and all three go into
	/// _wpl3.
	/// </summary>
	protected void ParseSelectClauseGroup(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.MoveFrom(_wpl);

			WayPointList _wpl3 = WayPointListCache.Get();
			try
			{
_wpl.CopyFrom(_wpl2);

				if (CheckLAToken(_wpl, new int[] {38}))
				{
					AddWayNode(_wpl, 0);
					Expect(_wpl, 38);
_wpl3.AddFrom(_wpl);
				}

_wpl.CopyFrom(_wpl2);

				// Branch 1: ParsePredicate2, then token 39, then ParseTableReference.
				if (CheckLAToken(_wpl, new int[] {14, 55, 15, 6, 4, 7, 12, 9, 54, 13, 16, 5}))
				{
					AddWayNode(_wpl, 1);
					ParsePredicate2(_wpl);
					Expect(_wpl, 39);
					ParseTableReference(_wpl);
_wpl3.AddFrom(_wpl);
				}

_wpl.CopyFrom(_wpl2);

				// Branch 2 has the same set as branch 1 minus token 9: ParseComparison, then token
				// 40.
				if (CheckLAToken(_wpl, new int[] {14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5}))
				{
					AddWayNode(_wpl, 2);
					ParseComparison(_wpl);
					Expect(_wpl, 40);
_wpl3.AddFrom(_wpl);
				}

_wpl.CopyFrom(_wpl2);

				// Branch 3 takes the widest set, which also holds token 38 of branch 0, so
				// lookahead 38 leads into both.
				if (CheckLAToken(_wpl, new int[] {115, 5, 119, 74, 120, 121, 111, 122, 105, 113, 109, 16, 6, 62, 125, 1, 72, 14, 67, 46, 47, 69, 12, 106, 7, 63, 76, 112, 116, 71, 126, 117, 73, 4, 15, 57, 9, 2, 75, 54, 3, 31, 13, 127, 123, 110, 107, 55, 68, 8, 124, 118, 70, 114}))
				{
					AddWayNode(_wpl, 3);
					ParseTableReference(_wpl);
					ParseOptionalListTail(_wpl);
_wpl3.AddFrom(_wpl);
				}

_wpl.MoveFrom(_wpl3);
			}
			finally
			{
				WayPointListCache.Put(_wpl3);
			}
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Optional ParseOptionalAlias followed by ParsePredicate2; token 41 is in the set as well, as
	/// it can start the alias.
	/// </summary>
	protected void ParseOptionalListTail(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			if (CheckLAToken(_wpl, new int[] {14, 55, 15, 6, 4, 7, 12, 9, 54, 13, 16, 41, 5}))
			{
				AddWayNode(_wpl, 1);
				ParseOptionalAlias(_wpl);
				ParsePredicate2(_wpl);
			}

_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Optional token 41, with the skip branch tagged only when the lookahead on _wpl2 is in the
	/// twelve-token set.
	/// </summary>
	protected void ParseOptionalAlias(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			if (CheckLAToken(_wpl2, new int[] {14, 55, 15, 6, 4, 7, 12, 9, 54, 13, 16, 5}))
			{
				AddWayNode(_wpl2, 0);
			}

			if (CheckLAToken(_wpl, new int[] {41}))
			{
				AddWayNode(_wpl, 1);
				Expect(_wpl, 41);
			}

_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Two-way choice: ParseCastOperand on the eleven-token set, or ParseTerminator on token 9.
	/// </summary>
	protected void ParseOptionalSortOrder(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.MoveFrom(_wpl);

			WayPointList _wpl3 = WayPointListCache.Get();
			try
			{
_wpl.CopyFrom(_wpl2);

				if (CheckLAToken(_wpl, new int[] {14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5}))
				{
					AddWayNode(_wpl, 0);
					ParseCastOperand(_wpl);
_wpl3.AddFrom(_wpl);
				}

_wpl.CopyFrom(_wpl2);

				if (CheckLAToken(_wpl, new int[] {9}))
				{
					AddWayNode(_wpl, 1);
					ParseTerminator(_wpl);
_wpl3.AddFrom(_wpl);
				}

_wpl.MoveFrom(_wpl3);
			}
			finally
			{
				WayPointListCache.Put(_wpl3);
			}
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Up to three nested operand-then-10 groups: this level calls ParseOptionalTrailerRecursive,
	/// which calls ParseOptionalTrailerNested, so when every level is taken the input reads operand
	/// 10 operand 10 operand 10, with the innermost pair first.
	/// </summary>
	protected void ParseOptionalTrailer(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			if (CheckLAToken(_wpl2, new int[] {14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5}))
			{
				AddWayNode(_wpl2, 0);
			}

			if (CheckLAToken(_wpl, new int[] {14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5}))
			{
				AddWayNode(_wpl, 1);
				// Inner groups come before this level's own ParseCastOperand and token 10.
				ParseOptionalTrailerRecursive(_wpl);
				ParseCastOperand(_wpl);
				Expect(_wpl, 10);
			}

_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Middle level of the trailer nesting; it has the same gated skip branch as
	/// ParseOptionalTrailer.
	/// </summary>
	protected void ParseOptionalTrailerRecursive(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			if (CheckLAToken(_wpl2, new int[] {14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5}))
			{
				AddWayNode(_wpl2, 0);
			}

			if (CheckLAToken(_wpl, new int[] {14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5}))
			{
				AddWayNode(_wpl, 1);
				ParseOptionalTrailerNested(_wpl);
				ParseCastOperand(_wpl);
				Expect(_wpl, 10);
			}

_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Innermost level: no further nesting, only ParseCastOperand and token 10, which bounds the
	/// depth at three.
	/// </summary>
	protected void ParseOptionalTrailerNested(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			if (CheckLAToken(_wpl2, new int[] {14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5}))
			{
				AddWayNode(_wpl2, 0);
			}

			if (CheckLAToken(_wpl, new int[] {14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5}))
			{
				AddWayNode(_wpl, 1);
				ParseCastOperand(_wpl);
				Expect(_wpl, 10);
			}

_wpl.AddFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}

	/// <summary>
	/// Repeats ParseUnaryOperand while the lookahead is in the seven-token set, with the exit-set
	/// loop.
	/// </summary>
	protected void ParseRepeatedSetItems(WayPointList _wpl)
	{
		if (_wpl.Count == 0)
		{
			return;
		}

		WayPointList _wpl2 = WayPointListCache.Get();
		try
		{
_wpl2.CopyFrom(_wpl);

			AddWayNode(_wpl2, 0);

			do
			{
				// Token 11 is in this set, but no token is consumed here before ParseUnaryOperand.
				if (CheckLAToken(_wpl, new int[] {46, 43, 48, 44, 11, 47, 45}))
				{
					AddWayNode(_wpl, 1);
					ParseUnaryOperand(_wpl);
					ListAddWithWayNode(_wpl2, _wpl, 0);
				}
			}
			while (_wpl.Count != 0);

_wpl.MoveFrom(_wpl2);
		}
		finally
		{
			WayPointListCache.Put(_wpl2);
		}
	}
}
}
