/*
 * Parses a group of grammar rules by carrying a set of parallel parse positions (a WayPointList)
 * through each rule instead of a single cursor. Every rule returns at once on an empty list.
 * Otherwise it replaces the list's contents with the positions reachable after the rule.
 * Alternatives are tried one at a time from a saved copy of the input, each branch is tagged with
 * its alternative index through AddWayNode, and the branches that survive are merged into the
 * output. Optional parts keep an untouched copy of the input as the skip branch, and repetitions
 * loop until no position is left to continue. Scratch lists are borrowed from WayPointListCache
 * and handed back in finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{


internal partial class QueryParser : BaseParser
{
	/// <summary>
	/// Repetition rule: the output holds the unchanged input as the zero-pass branch plus the
	/// positions after each pass of separator and join spec. The do loop ends only when tmp_wp is
	/// empty, so it depends on the lookahead check and the nested rules removing positions that
	/// cannot continue.
	/// </summary>
	protected void ParseTableReferences(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		// tmp_wp2 accumulates the result and starts as a copy of the input, so zero passes is a
		// valid outcome.
		WayPointList tmp_wp2 = WayPointListCache.Get();
		try
		{
			tmp_wp2.CopyFrom(tmp_wp);
			this.AddWayNode(tmp_wp2, 0);
			do
			{
				if (CheckLAToken(tmp_wp, new int[]
				{
					271,
					31
				}))
				{
					// Tag 1 marks a position that enters another pass; it must start with 271 or
					// 31.
					this.AddWayNode(tmp_wp, 1);
					ParseTableSeparator(tmp_wp);
					ParseJoinSpec(tmp_wp);
					// Adds the positions reached in this pass to the result with tag 0; the next
					// iteration continues from tmp_wp.
					ListAddWithWayNode(tmp_wp2, tmp_wp, 0);
				}
			}
			while (tmp_wp.Count != 0);
			// The caller receives the accumulated result; tmp_wp is empty at this point because
			// the loop only exits on Count == 0.
			tmp_wp.MoveFrom(tmp_wp2);
		}
		finally
		{
			// Returned in finally so the pooled list goes back to the cache even if a nested rule
			// throws.
			WayPointListCache.Put(tmp_wp2);
		}
	}

	/// <summary>
	/// Required choice between two single tokens: 31 as alternative 0 and 271 as alternative 1.
	/// There is no empty branch, so a position matching neither token is left out of the output.
	/// </summary>
	protected void ParseTableSeparator(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			// The input moves into tmp_wp1 so every alternative restarts from the same positions.
			// Each branch re-copies it because parsing a branch consumes tmp_wp.
			tmp_wp1.MoveFrom(tmp_wp);
			WayPointList tmp_wp0 = WayPointListCache.Get();
			try
			{
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					31
				}))
				{
					this.AddWayNode(tmp_wp, 0);
					Expect(tmp_wp, 31);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					271
				}))
				{
					this.AddWayNode(tmp_wp, 1);
					Expect(tmp_wp, 271);
					tmp_wp0.AddFrom(tmp_wp);
				}
				// Only branches added to tmp_wp0 survive; if neither token matched, the caller
				// gets an empty list and the rules after it return immediately.
				tmp_wp.MoveFrom(tmp_wp0);
			}
			finally
			{
				WayPointListCache.Put(tmp_wp0);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Alternative 0 needs two tokens of lookahead: the first must be 150 and the second none of
	/// 130, 36, 105, 182 or 172, after which a join spec follows. Alternative 1 has no guard and
	/// always runs ParseUsingClause, so its positions are added even when alternative 0 also
	/// matched.
	/// </summary>
	protected void ParseAliasedTableFactor(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.MoveFrom(tmp_wp);
			WayPointList tmp_wp0 = WayPointListCache.Get();
			try
			{
				tmp_wp.CopyFrom(tmp_wp1);
				// Example: 150 followed by 36 fails this test, so for that position only
				// alternative 1 is tried.
				if (CheckLA2NotToken(tmp_wp, new int[]
				{
					130,
					36,
					105,
					182,
					172
				}) && CheckLAToken(tmp_wp, new int[]
				{
					150
				}))
				{
					this.AddWayNode(tmp_wp, 0);
					Expect(tmp_wp, 150);
					ParseJoinSpec(tmp_wp);
					tmp_wp0.AddFrom(tmp_wp);
				}
				// Restarts from the saved input, so alternative 1 does not see what alternative 0
				// consumed.
				tmp_wp.CopyFrom(tmp_wp1);
				this.AddWayNode(tmp_wp, 1);
				ParseUsingClause(tmp_wp);
				tmp_wp0.AddFrom(tmp_wp);
				tmp_wp.MoveFrom(tmp_wp0);
			}
			finally
			{
				WayPointListCache.Put(tmp_wp0);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Alternative 0 is an optional operand followed by an expression suffix and has no lookahead
	/// guard. Alternative 1 starts with 84 and requires 256, a way-point sequence, then 257. Both
	/// run from the same input and their results are merged.
	/// </summary>
	protected void ParseSelectItem2(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.MoveFrom(tmp_wp);
			WayPointList tmp_wp0 = WayPointListCache.Get();
			try
			{
				tmp_wp.CopyFrom(tmp_wp1);
				this.AddWayNode(tmp_wp, 0);
				ParseOptionalStrictOperand(tmp_wp);
				ParseExpressionSuffix(tmp_wp);
				tmp_wp0.AddFrom(tmp_wp);
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					84
				}))
				{
					this.AddWayNode(tmp_wp, 1);
					Expect(tmp_wp, 84);
					Expect(tmp_wp, 256);
					ParseWayPointSequence(tmp_wp);
					Expect(tmp_wp, 257);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.MoveFrom(tmp_wp0);
			}
			finally
			{
				WayPointListCache.Put(tmp_wp0);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// The empty alternative 0 exists only when fStrictLogicalExpressions is false. Alternative 1
	/// needs a lookahead from the listed set and then a window clause. Example: with the flag false
	/// and lookahead 2, the output holds both the unchanged position and the positions after the
	/// window clause; with the flag true, only the latter.
	/// </summary>
	protected void ParseOptionalStrictOperand(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.MoveFrom(tmp_wp);
			WayPointList tmp_wp0 = WayPointListCache.Get();
			try
			{
				tmp_wp.CopyFrom(tmp_wp1);
				if (!fStrictLogicalExpressions)
				{
					// Alternative 0 consumes nothing: the copied input is tagged and kept as it
					// is.
					this.AddWayNode(tmp_wp, 0);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					294,
					54,
					16,
					317,
					14,
					380,
					323,
					333,
					359,
					247,
					241,
					375,
					225,
					11,
					302,
					304,
					298,
					293,
					397,
					305,
					327,
					292,
					322,
					377,
					320,
					383,
					363,
					299,
					249,
					373,
					129,
					387,
					389,
					361,
					87,
					358,
					396,
					214,
					318,
					295,
					368,
					311,
					306,
					342,
					243,
					256,
					15,
					316,
					224,
					19,
					300,
					372,
					324,
					381,
					17,
					181,
					245,
					24,
					330,
					4,
					140,
					310,
					325,
					328,
					378,
					75,
					319,
					147,
					314,
					152,
					3,
					334,
					364,
					18,
					384,
					309,
					296,
					7,
					25,
					246,
					44,
					10,
					360,
					248,
					242,
					335,
					315,
					331,
					370,
					21,
					42,
					321,
					385,
					307,
					332,
					374,
					13,
					376,
					394,
					371,
					244,
					313,
					407,
					20,
					369,
					226,
					12,
					391,
					390,
					388,
					5,
					22,
					6,
					9,
					301,
					303,
					386,
					297,
					8,
					367,
					365,
					341,
					366,
					393,
					392,
					337,
					312,
					26,
					382,
					379,
					357,
					362,
					326,
					124,
					23,
					329,
					2,
					308,
					119,
					336,
					339,
					395,
					291,
					281,
					282,
					176
				}))
				{
					this.AddWayNode(tmp_wp, 1);
					ParseWindowClause(tmp_wp);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.MoveFrom(tmp_wp0);
			}
			finally
			{
				WayPointListCache.Put(tmp_wp0);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Offers eight alternatives, tagged 0 to 7, all tried from the same saved input. Alternative 0
	/// is empty and always kept, which makes the suffix optional. The other alternatives are
	/// guarded by their first tokens. Lookahead 272 can enter alternative 1 (only when
	/// fStrictLogicalExpressions is false) and alternative 2, and 150 can enter alternatives 4 to
	/// 7, so one input position may yield several output branches.
	/// </summary>
	protected void ParseExpressionSuffix(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.MoveFrom(tmp_wp);
			WayPointList tmp_wp0 = WayPointListCache.Get();
			try
			{
				tmp_wp.CopyFrom(tmp_wp1);
				this.AddWayNode(tmp_wp, 0);
				tmp_wp0.AddFrom(tmp_wp);
				tmp_wp.CopyFrom(tmp_wp1);
				// In strict mode, 272 can only reach alternative 2.
				if (!fStrictLogicalExpressions && CheckLAToken(tmp_wp, new int[]
				{
					272
				}))
				{
					this.AddWayNode(tmp_wp, 1);
					Expect(tmp_wp, 272);
					ParseSortDirection2(tmp_wp);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				// These ten tokens are exactly the ones ParseComparisonOperator accepts.
				if (CheckLAToken(tmp_wp, new int[]
				{
					401,
					272,
					405,
					398,
					406,
					402,
					399,
					404,
					400,
					403
				}))
				{
					this.AddWayNode(tmp_wp, 2);
					ParseOverClause(tmp_wp);
					ParseTrailingClause(tmp_wp);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				// Requires 121, an optional 150, then 152. The 152 is also the token
				// ParseOptionalAlias2 looks for when tagging its skip branch.
				if (CheckLAToken(tmp_wp, new int[]
				{
					121
				}))
				{
					this.AddWayNode(tmp_wp, 3);
					Expect(tmp_wp, 121);
					ParseOptionalAlias2(tmp_wp);
					Expect(tmp_wp, 152);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				// 150 is allowed in the guard because ParseOptionalNameAndAlias may consume one
				// 150 first. After it, 130 is required, followed by a window clause and an
				// optional 273 suffix.
				if (CheckLAToken(tmp_wp, new int[]
				{
					150,
					130
				}))
				{
					this.AddWayNode(tmp_wp, 4);
					ParseOptionalNameAndAlias(tmp_wp);
					Expect(tmp_wp, 130);
					ParseWindowClause(tmp_wp);
					ParseOptionalSuffix2(tmp_wp);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				// After an optional 150, exactly one of 182 or 172 is required, because
				// ParseOptionalOperatorKeyword has no empty branch.
				if (CheckLAToken(tmp_wp, new int[]
				{
					172,
					150,
					182
				}))
				{
					this.AddWayNode(tmp_wp, 5);
					ParseOptionalBoolOperator(tmp_wp);
					ParseOptionalOperatorKeyword(tmp_wp);
					ParseWindowClause(tmp_wp);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				// An optional 150, then 36, a window clause, 31, and a second window clause.
				if (CheckLAToken(tmp_wp, new int[]
				{
					150,
					36
				}))
				{
					this.AddWayNode(tmp_wp, 6);
					ParseOptionalCountKeyword(tmp_wp);
					Expect(tmp_wp, 36);
					ParseWindowClause(tmp_wp);
					Expect(tmp_wp, 31);
					ParseWindowClause(tmp_wp);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				// An optional 150, then 105, then 256, a set-list entry, and 257.
				if (CheckLAToken(tmp_wp, new int[]
				{
					105,
					150
				}))
				{
					this.AddWayNode(tmp_wp, 7);
					ParseOptionalIntoKeyword(tmp_wp);
					Expect(tmp_wp, 105);
					Expect(tmp_wp, 256);
					ParseSetListEntry(tmp_wp);
					Expect(tmp_wp, 257);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.MoveFrom(tmp_wp0);
			}
			finally
			{
				WayPointListCache.Put(tmp_wp0);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Required choice of 214 (tag 0) or 87 (tag 1). After 272 in ParseExpressionSuffix, one of
	/// these two tokens must follow or the position is dropped.
	/// </summary>
	protected void ParseSortDirection2(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.MoveFrom(tmp_wp);
			WayPointList tmp_wp0 = WayPointListCache.Get();
			try
			{
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					214
				}))
				{
					this.AddWayNode(tmp_wp, 0);
					Expect(tmp_wp, 214);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					87
				}))
				{
					this.AddWayNode(tmp_wp, 1);
					Expect(tmp_wp, 87);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.MoveFrom(tmp_wp0);
			}
			finally
			{
				WayPointListCache.Put(tmp_wp0);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Alternative 0 parses a window clause when the lookahead is in the same large token set used
	/// by ParseOptionalStrictOperand. Alternative 1 parses an aliased column after 280, 28 or 279,
	/// which are the three tokens ParseUnaryOperator accepts. There is no empty branch.
	/// </summary>
	protected void ParseTrailingClause(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.MoveFrom(tmp_wp);
			WayPointList tmp_wp0 = WayPointListCache.Get();
			try
			{
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					294,
					54,
					16,
					317,
					14,
					380,
					323,
					333,
					359,
					247,
					241,
					375,
					225,
					11,
					302,
					304,
					298,
					293,
					397,
					305,
					327,
					292,
					322,
					377,
					320,
					383,
					363,
					299,
					249,
					373,
					129,
					387,
					389,
					361,
					87,
					358,
					396,
					214,
					318,
					295,
					368,
					311,
					306,
					342,
					243,
					256,
					15,
					316,
					224,
					19,
					300,
					372,
					324,
					381,
					17,
					181,
					245,
					24,
					330,
					4,
					140,
					310,
					325,
					328,
					378,
					75,
					319,
					147,
					314,
					152,
					3,
					334,
					364,
					18,
					384,
					309,
					296,
					7,
					25,
					246,
					44,
					10,
					360,
					248,
					242,
					335,
					315,
					331,
					370,
					21,
					42,
					321,
					385,
					307,
					332,
					374,
					13,
					376,
					394,
					371,
					244,
					313,
					407,
					20,
					369,
					226,
					12,
					391,
					390,
					388,
					5,
					22,
					6,
					9,
					301,
					303,
					386,
					297,
					8,
					367,
					365,
					341,
					366,
					393,
					392,
					337,
					312,
					26,
					382,
					379,
					357,
					362,
					326,
					124,
					23,
					329,
					2,
					308,
					119,
					336,
					339,
					395,
					291,
					281,
					282,
					176
				}))
				{
					this.AddWayNode(tmp_wp, 0);
					ParseWindowClause(tmp_wp);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					280,
					28,
					279
				}))
				{
					this.AddWayNode(tmp_wp, 1);
					ParseAliasedColumn(tmp_wp);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.MoveFrom(tmp_wp0);
			}
			finally
			{
				WayPointListCache.Put(tmp_wp0);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Optional single token 150. tmp_wp1 copies the input before anything is consumed and is
	/// merged back at the end as the skip branch. It is tagged 0 only when the lookahead is 152;
	/// the branch that takes 150 is tagged 1.
	/// </summary>
	protected void ParseOptionalAlias2(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			// This is a copy, not a move, because tmp_wp must still hold the input for the branch
			// that takes 150.
			tmp_wp1.CopyFrom(tmp_wp);
			if (CheckLAToken(tmp_wp1, new int[]
			{
				152
			}))
			{
				this.AddWayNode(tmp_wp1, 0);
			}
			if (CheckLAToken(tmp_wp, new int[]
			{
				150
			}))
			{
				this.AddWayNode(tmp_wp, 1);
				Expect(tmp_wp, 150);
			}
			// Merges the skip branch into the taken branch; when 150 was absent, tmp_wp still
			// holds the input at this point.
			tmp_wp.AddFrom(tmp_wp1);
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Same shape as ParseOptionalAlias2: an optional 150, with the skip branch tagged 0 when the
	/// lookahead is 130. ParseExpressionSuffix requires 130 right after this rule.
	/// </summary>
	protected void ParseOptionalNameAndAlias(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.CopyFrom(tmp_wp);
			if (CheckLAToken(tmp_wp1, new int[]
			{
				130
			}))
			{
				this.AddWayNode(tmp_wp1, 0);
			}
			if (CheckLAToken(tmp_wp, new int[]
			{
				150
			}))
			{
				this.AddWayNode(tmp_wp, 1);
				Expect(tmp_wp, 150);
			}
			tmp_wp.AddFrom(tmp_wp1);
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Optional 273 followed by a window clause. Unlike the neighbouring optional rules, the skip
	/// branch is tagged 0 without any lookahead test.
	/// </summary>
	protected void ParseOptionalSuffix2(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.CopyFrom(tmp_wp);
			this.AddWayNode(tmp_wp1, 0);
			if (CheckLAToken(tmp_wp, new int[]
			{
				273
			}))
			{
				this.AddWayNode(tmp_wp, 1);
				Expect(tmp_wp, 273);
				ParseWindowClause(tmp_wp);
			}
			tmp_wp.AddFrom(tmp_wp1);
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Optional 150 ahead of the required 182 or 172; the skip branch is tagged 0 when one of those
	/// two tokens comes next.
	/// </summary>
	protected void ParseOptionalBoolOperator(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.CopyFrom(tmp_wp);
			if (CheckLAToken(tmp_wp1, new int[]
			{
				182,
				172
			}))
			{
				this.AddWayNode(tmp_wp1, 0);
			}
			if (CheckLAToken(tmp_wp, new int[]
			{
				150
			}))
			{
				this.AddWayNode(tmp_wp, 1);
				Expect(tmp_wp, 150);
			}
			tmp_wp.AddFrom(tmp_wp1);
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Required choice of 182 (tag 0) or 172 (tag 1), each tried from the saved input. A position
	/// with neither token is dropped.
	/// </summary>
	protected void ParseOptionalOperatorKeyword(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.MoveFrom(tmp_wp);
			WayPointList tmp_wp0 = WayPointListCache.Get();
			try
			{
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					182
				}))
				{
					this.AddWayNode(tmp_wp, 0);
					Expect(tmp_wp, 182);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					172
				}))
				{
					this.AddWayNode(tmp_wp, 1);
					Expect(tmp_wp, 172);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.MoveFrom(tmp_wp0);
			}
			finally
			{
				WayPointListCache.Put(tmp_wp0);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Optional 150 ahead of 36; the skip branch is tagged 0 when the lookahead is 36, the token
	/// ParseExpressionSuffix expects next.
	/// </summary>
	protected void ParseOptionalCountKeyword(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.CopyFrom(tmp_wp);
			if (CheckLAToken(tmp_wp1, new int[]
			{
				36
			}))
			{
				this.AddWayNode(tmp_wp1, 0);
			}
			if (CheckLAToken(tmp_wp, new int[]
			{
				150
			}))
			{
				this.AddWayNode(tmp_wp, 1);
				Expect(tmp_wp, 150);
			}
			tmp_wp.AddFrom(tmp_wp1);
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Optional 150 ahead of 105; the skip branch is tagged 0 when the lookahead is 105.
	/// </summary>
	protected void ParseOptionalIntoKeyword(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.CopyFrom(tmp_wp);
			if (CheckLAToken(tmp_wp1, new int[]
			{
				105
			}))
			{
				this.AddWayNode(tmp_wp1, 0);
			}
			if (CheckLAToken(tmp_wp, new int[]
			{
				150
			}))
			{
				this.AddWayNode(tmp_wp, 1);
				Expect(tmp_wp, 150);
			}
			tmp_wp.AddFrom(tmp_wp1);
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Alternative 0 parses a way-point sequence when the lookahead is 235, 256 or 186. Alternative
	/// 1 parses an on-clause when the lookahead is in the large window-clause set extended with 150
	/// and 84. Token 256 appears in both guards, so such a position is tried both ways and both
	/// results are kept.
	/// </summary>
	protected void ParseSetListEntry(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.MoveFrom(tmp_wp);
			WayPointList tmp_wp0 = WayPointListCache.Get();
			try
			{
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					235,
					256,
					186
				}))
				{
					this.AddWayNode(tmp_wp, 0);
					ParseWayPointSequence(tmp_wp);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					294,
					54,
					150,
					16,
					317,
					14,
					380,
					323,
					333,
					359,
					247,
					241,
					375,
					225,
					11,
					302,
					304,
					298,
					293,
					397,
					305,
					327,
					292,
					322,
					377,
					320,
					383,
					363,
					299,
					249,
					373,
					129,
					387,
					389,
					361,
					87,
					358,
					396,
					214,
					318,
					295,
					368,
					311,
					306,
					342,
					243,
					256,
					15,
					316,
					224,
					19,
					300,
					372,
					324,
					381,
					17,
					181,
					245,
					24,
					330,
					4,
					140,
					310,
					325,
					328,
					378,
					75,
					319,
					147,
					314,
					152,
					3,
					334,
					364,
					18,
					384,
					84,
					309,
					296,
					7,
					25,
					246,
					44,
					10,
					360,
					248,
					242,
					335,
					315,
					331,
					370,
					21,
					42,
					321,
					385,
					307,
					332,
					374,
					13,
					376,
					394,
					371,
					244,
					313,
					407,
					20,
					369,
					226,
					12,
					391,
					390,
					388,
					5,
					22,
					6,
					9,
					301,
					303,
					386,
					297,
					8,
					367,
					365,
					341,
					366,
					393,
					392,
					337,
					312,
					26,
					382,
					379,
					357,
					362,
					326,
					124,
					23,
					329,
					2,
					308,
					119,
					336,
					339,
					395,
					291,
					281,
					282,
					176
				}))
				{
					this.AddWayNode(tmp_wp, 1);
					ParseOnClause(tmp_wp);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.MoveFrom(tmp_wp0);
			}
			finally
			{
				WayPointListCache.Put(tmp_wp0);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Ten single-token alternatives, tagged in this order: 272 as 0, then 398 through 406 as 1
	/// through 9. Example: lookahead 403 passes only the seventh test, so that position comes back
	/// tagged 6 with 403 consumed. A token outside the ten yields no output.
	/// </summary>
	protected void ParseComparisonOperator(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.MoveFrom(tmp_wp);
			WayPointList tmp_wp0 = WayPointListCache.Get();
			try
			{
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					272
				}))
				{
					this.AddWayNode(tmp_wp, 0);
					Expect(tmp_wp, 272);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					398
				}))
				{
					this.AddWayNode(tmp_wp, 1);
					Expect(tmp_wp, 398);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					399
				}))
				{
					this.AddWayNode(tmp_wp, 2);
					Expect(tmp_wp, 399);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					400
				}))
				{
					this.AddWayNode(tmp_wp, 3);
					Expect(tmp_wp, 400);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					401
				}))
				{
					this.AddWayNode(tmp_wp, 4);
					Expect(tmp_wp, 401);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					402
				}))
				{
					this.AddWayNode(tmp_wp, 5);
					Expect(tmp_wp, 402);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					403
				}))
				{
					this.AddWayNode(tmp_wp, 6);
					Expect(tmp_wp, 403);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					404
				}))
				{
					this.AddWayNode(tmp_wp, 7);
					Expect(tmp_wp, 404);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					405
				}))
				{
					this.AddWayNode(tmp_wp, 8);
					Expect(tmp_wp, 405);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					406
				}))
				{
					this.AddWayNode(tmp_wp, 9);
					Expect(tmp_wp, 406);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.MoveFrom(tmp_wp0);
			}
			finally
			{
				WayPointListCache.Put(tmp_wp0);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Required choice of 28 (tag 0), 279 (tag 1) or 280 (tag 2), each tried from the saved input.
	/// </summary>
	protected void ParseUnaryOperator(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.MoveFrom(tmp_wp);
			WayPointList tmp_wp0 = WayPointListCache.Get();
			try
			{
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					28
				}))
				{
					this.AddWayNode(tmp_wp, 0);
					Expect(tmp_wp, 28);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					279
				}))
				{
					this.AddWayNode(tmp_wp, 1);
					Expect(tmp_wp, 279);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					280
				}))
				{
					this.AddWayNode(tmp_wp, 2);
					Expect(tmp_wp, 280);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.MoveFrom(tmp_wp0);
			}
			finally
			{
				WayPointListCache.Put(tmp_wp0);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Zero or more passes, each consisting of a value row followed by token 254. tmp_wp1 keeps the
	/// input as the zero-pass branch, tagged 0 only when the lookahead is in the same set that
	/// guards a pass. Example: input followed by two complete rows yields positions after zero, one
	/// and two rows.
	/// </summary>
	protected void ParseIdentifierList(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.CopyFrom(tmp_wp);
			if (CheckLAToken(tmp_wp1, new int[]
			{
				241,
				75,
				298,
				309,
				147,
				14,
				303,
				242,
				13,
				310,
				26,
				311,
				4,
				317,
				176,
				42,
				245,
				16,
				18,
				339,
				296,
				313,
				307,
				243,
				17,
				301,
				292,
				19,
				314,
				312,
				318,
				24,
				322,
				297,
				306,
				248,
				124,
				329,
				325,
				15,
				299,
				328,
				305,
				334,
				332,
				22,
				12,
				326,
				11,
				320,
				87,
				327,
				336,
				315,
				323,
				337,
				319,
				321,
				20,
				249,
				304,
				25,
				341,
				357,
				295,
				330,
				316,
				331,
				300,
				246,
				358,
				302,
				333,
				244,
				247,
				21,
				5,
				214,
				324,
				23,
				308
			}))
			{
				this.AddWayNode(tmp_wp1, 0);
			}
			// This loop stops only when tmp_wp is empty, as in ParseTableReferences.
			do
			{
				if (CheckLAToken(tmp_wp, new int[]
				{
					241,
					75,
					298,
					309,
					147,
					14,
					303,
					242,
					13,
					310,
					26,
					311,
					4,
					317,
					176,
					42,
					245,
					16,
					18,
					339,
					296,
					313,
					307,
					243,
					17,
					301,
					292,
					19,
					314,
					312,
					318,
					24,
					322,
					297,
					306,
					248,
					124,
					329,
					325,
					15,
					299,
					328,
					305,
					334,
					332,
					22,
					12,
					326,
					11,
					320,
					87,
					327,
					336,
					315,
					323,
					337,
					319,
					321,
					20,
					249,
					304,
					25,
					341,
					357,
					295,
					330,
					316,
					331,
					300,
					246,
					358,
					302,
					333,
					244,
					247,
					21,
					5,
					214,
					324,
					23,
					308
				}))
				{
					this.AddWayNode(tmp_wp, 1);
					ParseValueRow(tmp_wp);
					Expect(tmp_wp, 254);
					// Each completed row adds its positions to the result with tag 0.
					ListAddWithWayNode(tmp_wp1, tmp_wp, 0);
				}
			}
			while (tmp_wp.Count != 0);
			tmp_wp.MoveFrom(tmp_wp1);
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// An optional interval or unit entered on 105 or 235. The skip branch is tagged 0 when the
	/// lookahead is 257.
	/// </summary>
	protected void ParseOptionalTrailingTerm(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.CopyFrom(tmp_wp);
			if (CheckLAToken(tmp_wp1, new int[]
			{
				257
			}))
			{
				this.AddWayNode(tmp_wp1, 0);
			}
			if (CheckLAToken(tmp_wp, new int[]
			{
				105,
				235
			}))
			{
				this.AddWayNode(tmp_wp, 1);
				ParseIntervalOrUnit(tmp_wp);
			}
			tmp_wp.AddFrom(tmp_wp1);
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Zero or more passes of a set operator followed by a column list. The skip branch is tagged 0
	/// without any lookahead test, and each pass is added back with tag 0.
	/// </summary>
	protected void ParseSetOperatorList(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.CopyFrom(tmp_wp);
			this.AddWayNode(tmp_wp1, 0);
			do
			{
				// The guard lists 281, 283 and 282. ParseSetOperator tags each token by its own
				// order, so 283 is tagged 2 there.
				if (CheckLAToken(tmp_wp, new int[]
				{
					281,
					283,
					282
				}))
				{
					this.AddWayNode(tmp_wp, 1);
					ParseSetOperator(tmp_wp);
					ParseColumnList(tmp_wp);
					ListAddWithWayNode(tmp_wp1, tmp_wp, 0);
				}
			}
			while (tmp_wp.Count != 0);
			tmp_wp.MoveFrom(tmp_wp1);
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}

	/// <summary>
	/// Required choice of 281 (tag 0), 282 (tag 1) or 283 (tag 2). A position with none of these
	/// tokens is dropped.
	/// </summary>
	protected void ParseSetOperator(WayPointList tmp_wp)
	{
		if (tmp_wp.Count == 0)
		{
			return;
		}
		WayPointList tmp_wp1 = WayPointListCache.Get();
		try
		{
			tmp_wp1.MoveFrom(tmp_wp);
			WayPointList tmp_wp0 = WayPointListCache.Get();
			try
			{
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					281
				}))
				{
					this.AddWayNode(tmp_wp, 0);
					Expect(tmp_wp, 281);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					282
				}))
				{
					this.AddWayNode(tmp_wp, 1);
					Expect(tmp_wp, 282);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.CopyFrom(tmp_wp1);
				if (CheckLAToken(tmp_wp, new int[]
				{
					283
				}))
				{
					this.AddWayNode(tmp_wp, 2);
					Expect(tmp_wp, 283);
					tmp_wp0.AddFrom(tmp_wp);
				}
				tmp_wp.MoveFrom(tmp_wp0);
			}
			finally
			{
				WayPointListCache.Put(tmp_wp0);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_wp1);
		}
	}
}
}
