/*
 * Grammar rules for a parser that advances a whole set of parse positions at once instead of a
 * single cursor. Every rule takes a WayPointList and returns at once if it is empty. Otherwise it
 * leaves in that same list the positions reachable after the rule. Choice rules take a pooled
 * snapshot of the input, restore it before each alternative, run every alternative whose token set
 * passes CheckLAToken, and merge the results, so overlapping alternatives are all kept. Optional
 * rules run the taken branch in place, then append a copy tagged as skipped. AddWayNode tags
 * positions with the branch index they took, and pooled lists go back to WayPointListCache in
 * finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{
internal partial class SqlQueryParser2 : BaseParser
{
	/// <summary>
	/// Two-way choice. Branch 0 continues into ParseNullCheck and branch 1 into
	/// ParseAdditiveOperands. Branch 1's 26 tokens are exactly the union of the three sets
	/// ParseAdditiveOperands checks, so entering it guarantees at least one of its branches has a
	/// matching set.
	/// </summary>
	protected void ParseComparisonOperands(WayPointList wayPoints)
	{
		// An empty list means no position survived the earlier rules; returning keeps it empty,
		// and the caller's following rules return at once too.
		if (wayPoints.Count == 0)
		{
			return;
		}
		// saved keeps the incoming positions so every alternative can start from the same state;
		// the pooled list avoids allocating one per call.
		WayPointList saved = WayPointListCache.Get();
		try
		{
			// The input is moved into saved. Every branch below refills wayPoints with CopyFrom,
			// so no branch sees positions left by the previous one.
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				// Restoring here is required; without it branch 1 would start from wherever branch
				// 0 stopped.
				wayPoints.CopyFrom(saved);
				// Branch 0 is entered only if CheckLAToken accepts one of these token kinds;
				// AddWayNode then tags the positions with index 0 before parsing.
				if (base.CheckLAToken(wayPoints, new int[] { 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327 }))
				{
					base.AddWayNode(wayPoints, 0);
					this.ParseNullCheck(wayPoints);
					// AddFrom appends, so positions from every matching branch accumulate in
					// merged.
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 173, 140, 116, 267, 182, 212, 268, 141, 144, 210, 32, 34, 171, 86, 48, 46, 51, 85, 174, 33, 292, 82, 245, 96, 232, 35 }))
				{
					base.AddWayNode(wayPoints, 1);
					this.ParseAdditiveOperands(wayPoints);
					merged.AddFrom(wayPoints);
				}
				// The merged set becomes the result. If no check passed, merged is empty and so is
				// wayPoints, which makes every later rule return without work.
				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				// The finally block returns the pooled list even if a branch throws; its contents
				// have already been moved into wayPoints on the normal path.
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Three-way choice: 0 runs ParseSetOperand, 1 runs ParseCaseStart for token 232, and 2 runs
	/// ParseCaseExpression for token 212. Branch 0's set leaves out 232 and 212, so a position
	/// whose lookahead is one of those two reaches only its own branch.
	/// </summary>
	protected void ParseAdditiveOperands(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				// These 24 tokens are exactly the union of the seven sets ParsePostfixOperators
				// checks.
				if (base.CheckLAToken(wayPoints, new int[] { 173, 140, 116, 267, 182, 268, 141, 144, 210, 32, 34, 171, 86, 48, 46, 51, 85, 174, 33, 292, 82, 245, 96, 35 }))
				{
					base.AddWayNode(wayPoints, 0);
					this.ParseSetOperand(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 232 }))
				{
					base.AddWayNode(wayPoints, 1);
					this.ParseCaseStart(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 212 }))
				{
					base.AddWayNode(wayPoints, 2);
					this.ParseCaseExpression(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Seven-way choice. No token appears in two of these sets, and together they make up the 24
	/// tokens of ParseAdditiveOperands' branch 0. Branch 0 chains three rules: the two optional
	/// ones after ParseExistsClause return at once if it left the list empty.
	/// </summary>
	protected void ParsePostfixOperators(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 51, 46, 292, 48 }))
				{
					base.AddWayNode(wayPoints, 0);
					this.ParseExistsClause(wayPoints);
					// The two optional rules each keep both outcomes, so after both run the list
					// can hold up to four variants per position, tagged by the skip or take marks.
					this.ParseOptionalTypeSuffix(wayPoints);
					this.ParseOptionalEscapeClause(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 174, 171, 173 }))
				{
					base.AddWayNode(wayPoints, 1);
					this.ParseLikeClause(wayPoints);
					this.ParseOptionalCollateClause(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 33, 34 }))
				{
					base.AddWayNode(wayPoints, 2);
					this.ParseBetweenClause(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				// This set equals the union of the two sets ParseOptionalPredicateSuffix checks.
				if (base.CheckLAToken(wayPoints, new int[] { 85, 182, 245, 140, 96, 32, 141, 116, 210, 86 }))
				{
					base.AddWayNode(wayPoints, 3);
					this.ParseIsClause(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 35 }))
				{
					base.AddWayNode(wayPoints, 4);
					this.ParseStarTerm(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				// This set equals the union of the three sets ParseSelectItemSuffix2 checks.
				if (base.CheckLAToken(wayPoints, new int[] { 82, 268, 267 }))
				{
					base.AddWayNode(wayPoints, 5);
					this.ParseIntervalStart(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 144 }))
				{
					base.AddWayNode(wayPoints, 6);
					this.ParseCastOperand(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional rule. saved is a copy, not a move, so wayPoints still holds the input for the taken
	/// branch. The taken branch, tagged 1, expects 48 then 243 and then ParseInValueTail. The skip
	/// copy is tagged 0.
	/// </summary>
	protected void ParseOptionalTypeSuffix(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			// Tagging saved with 0 before the check marks these copies as the path that leaves the
			// optional part out.
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 48 }))
			{
				base.AddWayNode(wayPoints, 1);
				// Expect starts with the same token 48 that CheckLAToken looked at, so that token
				// is consumed here rather than inside ParseInValueTail.
				base.Expect(wayPoints, 48);
				base.Expect(wayPoints, 243);
				this.ParseInValueTail(wayPoints);
			}
			// Appending the skip copies after the taken branch leaves both outcomes for the caller
			// to continue from.
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional rule: taken branch 1 on token 54 runs ParseNotInClause; skip branch 0 is the
	/// unchanged copy. The body matches ParseOptionalCollateClause.
	/// </summary>
	protected void ParseOptionalEscapeClause(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 54 }))
			{
				base.AddWayNode(wayPoints, 1);
				this.ParseNotInClause(wayPoints);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Same shape and tokens as ParseOptionalEscapeClause; only the name differs, so a change to
	/// one does not carry over to the other.
	/// </summary>
	protected void ParseOptionalCollateClause(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 54 }))
			{
				base.AddWayNode(wayPoints, 1);
				this.ParseNotInClause(wayPoints);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional rule: on token 236 it runs ParseOptionalPrefix under tag 1, and the skip copy
	/// carries tag 0.
	/// </summary>
	protected void ParseOptionalIsClause(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 236 }))
			{
				base.AddWayNode(wayPoints, 1);
				this.ParseOptionalPrefix(wayPoints);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Six-way choice with overlapping sets. For lookahead 48, branches 0, 2 and 5 all run. For 46,
	/// branches 1, 3 and 5 run. Each keeps its own index in merged, and the later Expect calls and
	/// sub-rules decide which of them still have positions.
	/// </summary>
	protected void ParseMemberAccessSuffix(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 48 }))
				{
					base.AddWayNode(wayPoints, 0);
					base.Expect(wayPoints, 48);
					this.ParseBracketedSuffix(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 46 }))
				{
					base.AddWayNode(wayPoints, 1);
					base.Expect(wayPoints, 46);
					this.ParseParenthesizedSuffix(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				// Shares token 48 with branch 0 but then requires the fixed sequence 293, 306, a
				// number literal, 307, unlike branch 0's optional bracketed suffix.
				if (base.CheckLAToken(wayPoints, new int[] { 48 }))
				{
					base.AddWayNode(wayPoints, 2);
					base.Expect(wayPoints, 48);
					base.Expect(wayPoints, 293);
					base.Expect(wayPoints, 306);
					this.ParseNumberLiteral(wayPoints);
					base.Expect(wayPoints, 307);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 46 }))
				{
					base.AddWayNode(wayPoints, 3);
					base.Expect(wayPoints, 46);
					base.Expect(wayPoints, 293);
					base.Expect(wayPoints, 306);
					this.ParseNumberLiteral(wayPoints);
					base.Expect(wayPoints, 307);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				// Token 292 is checked only here, so this branch is the only one that runs for it.
				if (base.CheckLAToken(wayPoints, new int[] { 292 }))
				{
					base.AddWayNode(wayPoints, 4);
					base.Expect(wayPoints, 292);
					base.Expect(wayPoints, 306);
					this.ParseNumberLiteral(wayPoints);
					base.Expect(wayPoints, 307);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 46, 51, 48 }))
				{
					base.AddWayNode(wayPoints, 5);
					this.ParseStringLiteral(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional rule: on 306 it expects 306, a number literal and 307 under tag 1; tag 0 skips. Its
	/// body matches ParseParenthesizedSuffix and the three ParseOptionalArgumentList rules.
	/// </summary>
	protected void ParseBracketedSuffix(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 306 }))
			{
				base.AddWayNode(wayPoints, 1);
				base.Expect(wayPoints, 306);
				this.ParseNumberLiteral(wayPoints);
				base.Expect(wayPoints, 307);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Same body as ParseBracketedSuffix; it is kept separate so the branch-1 path of
	/// ParseMemberAccessSuffix has its own rule.
	/// </summary>
	protected void ParseParenthesizedSuffix(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 306 }))
			{
				base.AddWayNode(wayPoints, 1);
				base.Expect(wayPoints, 306);
				this.ParseNumberLiteral(wayPoints);
				base.Expect(wayPoints, 307);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Seven-way choice. Token 171 enters branches 0, 1, 3, 4 and 6. Token 173 enters branches 2, 5
	/// and 6. Token 174 enters only branch 6. For lookahead 173, for example, three copies of the
	/// input run, and all survivors are merged under indexes 2, 5 and 6.
	/// </summary>
	protected void ParseQualifiedReference(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 171 }))
				{
					base.AddWayNode(wayPoints, 0);
					base.Expect(wayPoints, 171);
					base.Expect(wayPoints, 48);
					this.ParseOptionalArgumentList(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 171 }))
				{
					base.AddWayNode(wayPoints, 1);
					base.Expect(wayPoints, 171);
					base.Expect(wayPoints, 46);
					this.ParseOptionalArgumentListTail(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 173 }))
				{
					base.AddWayNode(wayPoints, 2);
					base.Expect(wayPoints, 173);
					this.ParseOptionalArgumentListEnd(wayPoints);
					merged.AddFrom(wayPoints);
				}
				// Branches 3 and 4 repeat the starts of branches 0 and 1 but then need the fixed
				// 293, 306, number, 307 run instead of an optional list.
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 171 }))
				{
					base.AddWayNode(wayPoints, 3);
					base.Expect(wayPoints, 171);
					base.Expect(wayPoints, 48);
					base.Expect(wayPoints, 293);
					base.Expect(wayPoints, 306);
					this.ParseNumberLiteral(wayPoints);
					base.Expect(wayPoints, 307);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 171 }))
				{
					base.AddWayNode(wayPoints, 4);
					base.Expect(wayPoints, 171);
					base.Expect(wayPoints, 46);
					base.Expect(wayPoints, 293);
					base.Expect(wayPoints, 306);
					this.ParseNumberLiteral(wayPoints);
					base.Expect(wayPoints, 307);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 173 }))
				{
					base.AddWayNode(wayPoints, 5);
					base.Expect(wayPoints, 173);
					base.Expect(wayPoints, 293);
					base.Expect(wayPoints, 306);
					this.ParseNumberLiteral(wayPoints);
					base.Expect(wayPoints, 307);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 174, 171, 173 }))
				{
					base.AddWayNode(wayPoints, 6);
					this.ParseDateLiteral(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional 306, number literal, 307 group. The Tail and End variants below have the same body.
	/// </summary>
	protected void ParseOptionalArgumentList(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 306 }))
			{
				base.AddWayNode(wayPoints, 1);
				base.Expect(wayPoints, 306);
				this.ParseNumberLiteral(wayPoints);
				base.Expect(wayPoints, 307);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Identical to ParseOptionalArgumentList; used by branch 1 of ParseQualifiedReference.
	/// </summary>
	protected void ParseOptionalArgumentListTail(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 306 }))
			{
				base.AddWayNode(wayPoints, 1);
				base.Expect(wayPoints, 306);
				this.ParseNumberLiteral(wayPoints);
				base.Expect(wayPoints, 307);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Identical to ParseOptionalArgumentList; used by branch 2 of ParseQualifiedReference.
	/// </summary>
	protected void ParseOptionalArgumentListEnd(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 306 }))
			{
				base.AddWayNode(wayPoints, 1);
				base.Expect(wayPoints, 306);
				this.ParseNumberLiteral(wayPoints);
				base.Expect(wayPoints, 307);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Two-way choice on disjoint tokens. Branch 0 needs 33, 149, 330 in order before
	/// ParseNegatableListClause; branch 1 needs only 34 before ParseNegatedPredicate.
	/// </summary>
	protected void ParseNegatableOperator(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 33 }))
				{
					base.AddWayNode(wayPoints, 0);
					base.Expect(wayPoints, 33);
					base.Expect(wayPoints, 149);
					base.Expect(wayPoints, 330);
					this.ParseNegatableListClause(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 34 }))
				{
					base.AddWayNode(wayPoints, 1);
					base.Expect(wayPoints, 34);
					this.ParseNegatedPredicate(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional 306, ParseTypedLiteral, 307 group; the skip copy is tagged 0, so the whole group
	/// may be absent.
	/// </summary>
	protected void ParseNegatableListClause(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 306 }))
			{
				base.AddWayNode(wayPoints, 1);
				base.Expect(wayPoints, 306);
				this.ParseTypedLiteral(wayPoints);
				base.Expect(wayPoints, 307);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Same body as ParseNegatableListClause.
	/// </summary>
	protected void ParseNegatedPredicate(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 306 }))
			{
				base.AddWayNode(wayPoints, 1);
				base.Expect(wayPoints, 306);
				this.ParseTypedLiteral(wayPoints);
				base.Expect(wayPoints, 307);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Two-way choice with no skip branch, so despite being named optional, it leaves the list
	/// empty when neither set matches. The two sets are disjoint and together equal
	/// ParsePostfixOperators' branch-3 set.
	/// </summary>
	protected void ParseOptionalPredicateSuffix(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 85, 182, 245, 140, 32, 141, 86 }))
				{
					base.AddWayNode(wayPoints, 0);
					this.ParseTimeLiteral(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 210, 116, 96 }))
				{
					base.AddWayNode(wayPoints, 1);
					this.ParseIntervalLiteral(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Three-way choice on single tokens 82, 267 and 268. Only branch 0 ends after its token; the
	/// other two each chain a required-shaped group and an optional modifier.
	/// </summary>
	protected void ParseSelectItemSuffix2(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 82 }))
				{
					base.AddWayNode(wayPoints, 0);
					base.Expect(wayPoints, 82);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 267 }))
				{
					base.AddWayNode(wayPoints, 1);
					base.Expect(wayPoints, 267);
					this.ParseParenthesizedPrecision(wayPoints);
					this.ParseOptionalTypeModifier(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 268 }))
				{
					base.AddWayNode(wayPoints, 2);
					base.Expect(wayPoints, 268);
					this.ParseParenthesizedLength(wayPoints);
					this.ParseOptionalTypeModifierTail(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional group. Unlike the number-literal groups, it expects the fixed token 2 between 306
	/// and 307 instead of calling a sub-rule.
	/// </summary>
	protected void ParseParenthesizedPrecision(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 306 }))
			{
				base.AddWayNode(wayPoints, 1);
				base.Expect(wayPoints, 306);
				base.Expect(wayPoints, 2);
				base.Expect(wayPoints, 307);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional rule: on 299 or 337 it runs ParseParameterRef under tag 1.
	/// ParseOptionalTypeModifierTail has the same body.
	/// </summary>
	protected void ParseOptionalTypeModifier(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 299, 337 }))
			{
				base.AddWayNode(wayPoints, 1);
				this.ParseParameterRef(wayPoints);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Same body as ParseParenthesizedPrecision; used after token 268 instead of 267.
	/// </summary>
	protected void ParseParenthesizedLength(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 306 }))
			{
				base.AddWayNode(wayPoints, 1);
				base.Expect(wayPoints, 306);
				base.Expect(wayPoints, 2);
				base.Expect(wayPoints, 307);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Same body as ParseOptionalTypeModifier; used on the 268 branch of ParseSelectItemSuffix2.
	/// </summary>
	protected void ParseOptionalTypeModifierTail(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 299, 337 }))
			{
				base.AddWayNode(wayPoints, 1);
				this.ParseParameterRef(wayPoints);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional rule: on 335 or 334 it runs ParseBooleanLiteral. ParseOptionalOrderDirection is
	/// identical.
	/// </summary>
	protected void ParseOptionalSortDirection(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 335, 334 }))
			{
				base.AddWayNode(wayPoints, 1);
				this.ParseBooleanLiteral(wayPoints);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Three-way choice on 48, 46 and 51. The first two also require 149 and 330 before their
	/// optional typed-literal group; branch 2 goes straight to ParseOptionalNamedOperand.
	/// </summary>
	protected void ParseFunctionOrCastSuffix(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 48 }))
				{
					base.AddWayNode(wayPoints, 0);
					base.Expect(wayPoints, 48);
					base.Expect(wayPoints, 149);
					base.Expect(wayPoints, 330);
					this.ParseOptionalParenthesizedOperand(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 46 }))
				{
					base.AddWayNode(wayPoints, 1);
					base.Expect(wayPoints, 46);
					base.Expect(wayPoints, 149);
					base.Expect(wayPoints, 330);
					this.ParseOptionalParenthesizedOperandTail(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (base.CheckLAToken(wayPoints, new int[] { 51 }))
				{
					base.AddWayNode(wayPoints, 2);
					base.Expect(wayPoints, 51);
					this.ParseOptionalNamedOperand(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional 306, ParseTypedLiteral, 307 group, the same as the two operand rules that follow.
	/// </summary>
	protected void ParseOptionalParenthesizedOperand(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 306 }))
			{
				base.AddWayNode(wayPoints, 1);
				base.Expect(wayPoints, 306);
				this.ParseTypedLiteral(wayPoints);
				base.Expect(wayPoints, 307);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Same body as ParseOptionalParenthesizedOperand; reached from the 46 branch of
	/// ParseFunctionOrCastSuffix.
	/// </summary>
	protected void ParseOptionalParenthesizedOperandTail(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 306 }))
			{
				base.AddWayNode(wayPoints, 1);
				base.Expect(wayPoints, 306);
				this.ParseTypedLiteral(wayPoints);
				base.Expect(wayPoints, 307);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Same body again; reached from the 51 branch of ParseFunctionOrCastSuffix.
	/// </summary>
	protected void ParseOptionalNamedOperand(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 306 }))
			{
				base.AddWayNode(wayPoints, 1);
				base.Expect(wayPoints, 306);
				this.ParseTypedLiteral(wayPoints);
				base.Expect(wayPoints, 307);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional rule: on 332, 331 or 333 it runs ParseNullLiteral. All three tokens are also in
	/// branch 0's set of ParseComparisonOperands.
	/// </summary>
	protected void ParseOptionalMultiplicativeOperator(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 332, 331, 333 }))
			{
				base.AddWayNode(wayPoints, 1);
				this.ParseNullLiteral(wayPoints);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Same body and tokens as ParseOptionalSortDirection; the two are separate methods, so
	/// changing one leaves the other as it is.
	/// </summary>
	protected void ParseOptionalOrderDirection(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			base.AddWayNode(saved, 0);
			if (base.CheckLAToken(wayPoints, new int[] { 335, 334 }))
			{
				base.AddWayNode(wayPoints, 1);
				this.ParseBooleanLiteral(wayPoints);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
}
}
