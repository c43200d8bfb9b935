/*
 * Parses rules of an SQL-like grammar over a set of parser positions instead of a single one. Each
 * method takes a WayPointList of all live positions, moves each position through its rule, and
 * leaves the survivors in that same list for the caller's next step. Optional parts keep both the
 * skipped path and the taken path. Alternatives run every branch from the same starting positions
 * and merge the results, and repetitions keep extending until no position is left. Scratch lists
 * are drawn from Helpers.WayPointListCache and returned in finally blocks, so they go back even if
 * a parse call throws, and an empty list on entry makes every method return at once.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlExpressionParser : BaseParser
{

#region Methods

	/// <summary>
	/// An optional part whose skip path is kept unconditionally. A copy tagged with branch 0 stands
	/// for skipping. Positions in way whose lookahead is one of the fifteen listed tokens take
	/// branch 1 through ParseOptionalParenthesizedTail and ParseLikeOperand. The final AddFrom
	/// merges both, so the caller gets positions both before and after the part.
	/// </summary>
	protected void ParseOptionalSelectTail(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		// Pooled scratch list. The finally block puts it back, so no reference to it may outlive
		// this call.
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			AddWayNode(targetWay, 0);
			if (CheckLAToken(way, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 4, 64, 132, 50, 63, 5, 7}))
			{
				AddWayNode(way, 1);
				ParseOptionalParenthesizedTail(way);
				ParseLikeOperand(way);
			}
			way.AddFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Optional token 50. The skip branch is recorded only when the lookahead lies in the follow
	/// set checked on the copy. Token 50 is not in that set, so a lookahead of 50 enters only
	/// branch 1, while a lookahead such as 9 only passes the skip check.
	/// </summary>
	protected void ParseOptionalParenthesizedTail(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			if (CheckLAToken(targetWay, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 4, 64, 132, 63, 5, 7}))
			{
				AddWayNode(targetWay, 0);
			}
			if (CheckLAToken(way, new int[]{50}))
			{
				AddWayNode(way, 1);
				Expect(way, 50);
			}
			way.AddFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Two alternatives from the same starting positions: a value list for the thirteen listed
	/// tokens, or ParseStar for token 7. Results from every branch that matched are merged in the
	/// collector, which then becomes the new way.
	/// </summary>
	protected void ParseAlternativeSelectClause(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			// The entry positions are parked in targetWay so that way can be refilled from them
			// before each branch. Without this reset, the second branch would start where the
			// first one stopped.
			targetWay.MoveFrom(way);
			WayPointList gollector = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 4, 64, 132, 63, 5}))
				{
					AddWayNode(way, 0);
					ParseValueList(way);
					// Saves this branch's outcome, because way is overwritten from targetWay right
					// after.
					gollector.AddFrom(way);
				}
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{7}))
				{
					AddWayNode(way, 1);
					ParseStar(way);
					gollector.AddFrom(way);
				}
				// Only positions that got through some branch remain. If no branch matched, way
				// receives only what the collector holds.
				way.MoveFrom(gollector);
			}
			finally
			{
			    Helpers.WayPointListCache.Put(gollector);
			}
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// An optional group closed by token 76. The taken set is the skip set plus 76, so a lookahead
	/// such as 9 passes both checks and both paths are kept. Only 76 reaches the taken path alone,
	/// which runs ParseRepeatedGroupWithEnd and ParseOptionalGroupByClause and then requires 76.
	/// </summary>
	protected void ParseOptionalWithClause(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			if (CheckLAToken(targetWay, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 4, 64, 132, 63, 5}))
			{
				AddWayNode(targetWay, 0);
			}
			if (CheckLAToken(way, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 4, 64, 132, 63, 5, 76}))
			{
				AddWayNode(way, 1);
				ParseRepeatedGroupWithEnd(way);
				ParseOptionalGroupByClause(way);
				Expect(way, 76);
			}
			way.AddFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Both checks use the same fourteen-token set, including 76, so entering one branch always
	/// means entering the other. The taken branch goes one level deeper through
	/// ParseCommaSeparatedItems and ParseOptionalWhereClause, and each nested level consumes a 76
	/// of its own.
	/// </summary>
	protected void ParseRepeatedGroupWithEnd(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			if (CheckLAToken(targetWay, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 4, 64, 132, 63, 5, 76}))
			{
				AddWayNode(targetWay, 0);
			}
			if (CheckLAToken(way, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 4, 64, 132, 63, 5, 76}))
			{
				AddWayNode(way, 1);
				ParseCommaSeparatedItems(way);
				ParseOptionalWhereClause(way);
				Expect(way, 76);
			}
			way.AddFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// The innermost 76-closed layer. The taken branch runs ParseOptionalFromPart and then requires
	/// 76, and the skip branch is kept under the same lookahead set.
	/// </summary>
	protected void ParseCommaSeparatedItems(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			if (CheckLAToken(targetWay, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 4, 64, 132, 63, 5, 76}))
			{
				AddWayNode(targetWay, 0);
			}
			if (CheckLAToken(way, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 4, 64, 132, 63, 5, 76}))
			{
				AddWayNode(way, 1);
				ParseOptionalFromPart(way);
				Expect(way, 76);
			}
			way.AddFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Either a value list or nothing. Branch 1 matches lookahead 76 but consumes nothing, which
	/// leaves the 76 for the Expect that the caller runs next.
	/// </summary>
	protected void ParseOptionalFromPart(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.MoveFrom(way);
			WayPointList gollector = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 4, 64, 132, 63, 5}))
				{
					AddWayNode(way, 0);
					ParseValueList(way);
					gollector.AddFrom(way);
				}
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{76}))
				{
					AddWayNode(way, 1);
					gollector.AddFrom(way);
				}
				way.MoveFrom(gollector);
			}
			finally
			{
			    Helpers.WayPointListCache.Put(gollector);
			}
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// The same two-way choice as ParseOptionalFromPart: branch 0 parses a value list, and branch 1
	/// is empty and applies only when 76 follows.
	/// </summary>
	protected void ParseOptionalWhereClause(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.MoveFrom(way);
			WayPointList gollector = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 4, 64, 132, 63, 5}))
				{
					AddWayNode(way, 0);
					ParseValueList(way);
					gollector.AddFrom(way);
				}
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{76}))
				{
					AddWayNode(way, 1);
					gollector.AddFrom(way);
				}
				way.MoveFrom(gollector);
			}
			finally
			{
			    Helpers.WayPointListCache.Put(gollector);
			}
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Identical to ParseOptionalWhereClause. ParseOptionalWithClause relies on the empty branch
	/// leaving 76 in place for its own Expect.
	/// </summary>
	protected void ParseOptionalGroupByClause(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.MoveFrom(way);
			WayPointList gollector = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 4, 64, 132, 63, 5}))
				{
					AddWayNode(way, 0);
					ParseValueList(way);
					gollector.AddFrom(way);
				}
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{76}))
				{
					AddWayNode(way, 1);
					gollector.AddFrom(way);
				}
				way.MoveFrom(gollector);
			}
			finally
			{
			    Helpers.WayPointListCache.Put(gollector);
			}
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Zero or more ParseNegation items. targetWay starts as the zero-item result, tagged 0. Each
	/// round, positions whose lookahead is one of the seven listed tokens parse one more item, and
	/// ListAddWithWayNode adds them to targetWay, which collects the results after 0, 1, 2 and more
	/// items.
	/// </summary>
	protected void ParseOrderItemList(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			AddWayNode(targetWay, 0);
			{
				// Way is not reset between rounds, so each round extends the previous round's
				// survivors. The loop stops only when way is empty, which depends on the calls
				// inside dropping positions that cannot go on.
				do
				{
						if (CheckLAToken(way, new int[]{54, 55, 56, 52, 53, 57, 28}))
						{
							AddWayNode(way, 1);
							ParseNegation(way);
							ListAddWithWayNode(targetWay, way, 0);
						}
				}
				while (!(way.Count == 0));
			}
			// The accumulated union of all repetition counts replaces way.
			way.MoveFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Three alternatives. Branch 0 is an operand between tokens 35 and 36. Branch 1 is a set
	/// operand, a group between 35 and 36, and an optional alias. Branch 2 is a set operand with an
	/// optional type suffix. Branches 1 and 2 check the same fourteen tokens, so for a lookahead
	/// such as 9 both run and the collector keeps both outcomes.
	/// </summary>
	protected void ParseOptionalFunctionCall(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.MoveFrom(way);
			WayPointList gollector = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{35}))
				{
					AddWayNode(way, 0);
					Expect(way, 35);
					ParseBetweenOperand(way);
					Expect(way, 36);
					gollector.AddFrom(way);
				}
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 4, 64, 132, 63, 5, 76}))
				{
					AddWayNode(way, 1);
					ParseSetOperand(way);
					Expect(way, 35);
					ParseExistsOperand(way);
					Expect(way, 36);
					ParseOptionalSubqueryAlias(way);
					gollector.AddFrom(way);
				}
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 4, 64, 132, 63, 5, 76}))
				{
					AddWayNode(way, 2);
					ParseSetOperand(way);
					ParseOptionalTypeSuffix(way);
					gollector.AddFrom(way);
				}
				way.MoveFrom(gollector);
			}
			finally
			{
			    Helpers.WayPointListCache.Put(gollector);
			}
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// An optional ParseInOperand with an unconditional skip path. Its lookahead set includes 50,
	/// and ParseOptionalTypeSuffix has the same body.
	/// </summary>
	protected void ParseOptionalSubqueryAlias(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			AddWayNode(targetWay, 0);
			if (CheckLAToken(way, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 50, 5, 64, 132, 63, 4}))
			{
				AddWayNode(way, 1);
				ParseInOperand(way);
			}
			way.AddFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Same scheme as ParseOptionalSubqueryAlias: the skip path is always kept, and ParseInOperand
	/// runs for the fourteen listed tokens.
	/// </summary>
	protected void ParseOptionalTypeSuffix(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			AddWayNode(targetWay, 0);
			if (CheckLAToken(way, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 50, 5, 64, 132, 63, 4}))
			{
				AddWayNode(way, 1);
				ParseInOperand(way);
			}
			way.AddFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Three alternatives: token 28 then a unary operand; tokens 52 and 53 then a unary operand;
	/// or, for 54, 57, 53, 55 or 56, a table-reference choice, a required 53, a unary operand, an
	/// optional limit clause, a required 59 and a condition. With lookahead 53 only branch 2
	/// applies. It passes through the empty alternative of ParseTableReferenceChoice, and the
	/// Expect then consumes the 53.
	/// </summary>
	protected void ParseFromSourceChoice(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.MoveFrom(way);
			WayPointList gollector = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{28}))
				{
					AddWayNode(way, 0);
					Expect(way, 28);
					ParseUnaryOperand2(way);
					gollector.AddFrom(way);
				}
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{52}))
				{
					AddWayNode(way, 1);
					Expect(way, 52);
					Expect(way, 53);
					ParseUnaryOperand2(way);
					gollector.AddFrom(way);
				}
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{54, 57, 53, 55, 56}))
				{
					AddWayNode(way, 2);
					ParseTableReferenceChoice(way);
					Expect(way, 53);
					ParseUnaryOperand2(way);
					ParseOptionalLimitClause2(way);
					Expect(way, 59);
					ParseCondition(way);
					gollector.AddFrom(way);
				}
				way.MoveFrom(gollector);
			}
			finally
			{
			    Helpers.WayPointListCache.Put(gollector);
			}
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Either a join-type choice for 54, 55, 56 or 57, or an empty branch for 53. The empty branch
	/// consumes nothing, so the 53 is left for the Expect that ParseFromSourceChoice runs right
	/// after.
	/// </summary>
	protected void ParseTableReferenceChoice(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.MoveFrom(way);
			WayPointList gollector = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{54, 57, 55, 56}))
				{
					AddWayNode(way, 0);
					ParseJoinTypeChoice(way);
					gollector.AddFrom(way);
				}
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{53}))
				{
					AddWayNode(way, 1);
					gollector.AddFrom(way);
				}
				way.MoveFrom(gollector);
			}
			finally
			{
			    Helpers.WayPointListCache.Put(gollector);
			}
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Token 54 on its own, or one of 55, 56 or 57 through ParseComparisonOperatorChoice followed
	/// by an optional 58. The two lookahead sets share no token, so one lookahead enters at most
	/// one branch.
	/// </summary>
	protected void ParseJoinTypeChoice(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.MoveFrom(way);
			WayPointList gollector = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{54}))
				{
					AddWayNode(way, 0);
					Expect(way, 54);
					gollector.AddFrom(way);
				}
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{57, 55, 56}))
				{
					AddWayNode(way, 1);
					ParseComparisonOperatorChoice(way);
					ParseOptionalSortDirection(way);
					gollector.AddFrom(way);
				}
				way.MoveFrom(gollector);
			}
			finally
			{
			    Helpers.WayPointListCache.Put(gollector);
			}
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// One branch per token, and each branch expects exactly the token it checked. The three sets
	/// are disjoint, so a given lookahead enters at most one branch.
	/// </summary>
	protected void ParseComparisonOperatorChoice(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.MoveFrom(way);
			WayPointList gollector = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{55}))
				{
					AddWayNode(way, 0);
					Expect(way, 55);
					gollector.AddFrom(way);
				}
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{56}))
				{
					AddWayNode(way, 1);
					Expect(way, 56);
					gollector.AddFrom(way);
				}
				way.CopyFrom(targetWay);
				if (CheckLAToken(way, new int[]{57}))
				{
					AddWayNode(way, 2);
					Expect(way, 57);
					gollector.AddFrom(way);
				}
				way.MoveFrom(gollector);
			}
			finally
			{
			    Helpers.WayPointListCache.Put(gollector);
			}
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Optional 58. The skip branch applies only when 53 comes next, which fits the Expect of 53
	/// that ParseFromSourceChoice performs after ParseTableReferenceChoice.
	/// </summary>
	protected void ParseOptionalSortDirection(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			if (CheckLAToken(targetWay, new int[]{53}))
			{
				AddWayNode(targetWay, 0);
			}
			if (CheckLAToken(way, new int[]{58}))
			{
				AddWayNode(way, 1);
				Expect(way, 58);
			}
			way.AddFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// An optional negation followed by sort items, skipped when 59 follows, which
	/// ParseFromSourceChoice then requires. The taken set has no 59, so a single lookahead allows
	/// at most one of the two paths.
	/// </summary>
	protected void ParseOptionalLimitClause2(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			if (CheckLAToken(targetWay, new int[]{59}))
			{
				AddWayNode(targetWay, 0);
			}
			if (CheckLAToken(way, new int[]{54, 55, 56, 52, 53, 57, 28}))
			{
				AddWayNode(way, 1);
				ParseNegation(way);
				ParseRepeatedSortItems(way);
			}
			way.AddFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Zero or more ParseNegation items, as in ParseOrderItemList, except that the zero-item result
	/// is kept only when 59 follows.
	/// </summary>
	protected void ParseRepeatedSortItems(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			if (CheckLAToken(targetWay, new int[]{59}))
			{
				AddWayNode(targetWay, 0);
			}
			{
				do
				{
						if (CheckLAToken(way, new int[]{54, 55, 56, 52, 53, 57, 28}))
						{
							AddWayNode(way, 1);
							ParseNegation(way);
							ListAddWithWayNode(targetWay, way, 0);
						}
				}
				while (!(way.Count == 0));
			}
			way.MoveFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// An optional ParseExpression5 followed by ParseRepeatedDotItems, with the skip path kept
	/// unconditionally. The long set gives the lookahead tokens that enter the expression.
	/// </summary>
	protected void ParseOptionalExpressionTail(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			AddWayNode(targetWay, 0);
			if (CheckLAToken(way, new int[]{1, 14, 72, 11, 133, 130, 80, 15, 4, 5, 35, 86, 63, 77, 9, 16, 134, 7, 128, 81, 2, 13, 12, 66, 136, 137, 138, 132, 135, 64, 71, 10, 82, 83, 85, 84, 127, 139}))
			{
				AddWayNode(way, 1);
				ParseExpression5(way);
				ParseRepeatedDotItems(way);
			}
			way.AddFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Zero or more items, each introduced by token 28 and parsed by ParseExpression5. For input e
	/// 28 e 28 e, entered after the first e, targetWay ends up with the positions after zero, one
	/// and two extra items.
	/// </summary>
	protected void ParseRepeatedDotItems(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			AddWayNode(targetWay, 0);
			{
				do
				{
						if (CheckLAToken(way, new int[]{28}))
						{
							AddWayNode(way, 1);
							Expect(way, 28);
							ParseExpression5(way);
							ListAddWithWayNode(targetWay, way, 0);
						}
				}
				while (!(way.Count == 0));
			}
			way.MoveFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Optional 50, as in ParseOptionalParenthesizedTail, except that the skip set here lacks token
	/// 7.
	/// </summary>
	protected void ParseOptionalOrdinalTail(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			if (CheckLAToken(targetWay, new int[]{9, 16, 15, 13, 12, 14, 10, 11, 4, 64, 132, 63, 5}))
			{
				AddWayNode(targetWay, 0);
			}
			if (CheckLAToken(way, new int[]{50}))
			{
				AddWayNode(way, 1);
				Expect(way, 50);
			}
			way.AddFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Same body as ParseRepeatedDotItems: items introduced by 28, each parsed by ParseExpression5,
	/// with the results of every repetition count merged.
	/// </summary>
	protected void ParseRepeatedStarItems(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			AddWayNode(targetWay, 0);
			{
				do
				{
						if (CheckLAToken(way, new int[]{28}))
						{
							AddWayNode(way, 1);
							Expect(way, 28);
							ParseExpression5(way);
							ListAddWithWayNode(targetWay, way, 0);
						}
				}
				while (!(way.Count == 0));
			}
			way.MoveFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Zero or more items, each introduced by token 61 and parsed by ParseMultiplicative, with the
	/// results after every count merged into targetWay.
	/// </summary>
	protected void ParseRepeatedBracketItems(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.CopyFrom(way);
			AddWayNode(targetWay, 0);
			{
				do
				{
						if (CheckLAToken(way, new int[]{61}))
						{
							AddWayNode(way, 1);
							Expect(way, 61);
							ParseMultiplicative(way);
							ListAddWithWayNode(targetWay, way, 0);
						}
				}
				while (!(way.Count == 0));
			}
			way.MoveFrom(targetWay);
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}
	/// <summary>
	/// Two alternatives. Branch 0 needs 62 next, and CheckLA2NotToken requires the token after it
	/// to be none of 17, 18 or 19. It then consumes 62 and parses a multiplicative operand. Branch
	/// 1 checks a large set that also contains 62, 17, 18 and 19, and hands off to ParseConcat. So
	/// 62 followed by 17 enters only branch 1, while 62 followed by another token enters both.
	/// </summary>
	protected void ParseOptionalNotPredicate(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList targetWay = Helpers.WayPointListCache.Get();
		try
		{
			targetWay.MoveFrom(way);
			WayPointList gollector = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(targetWay);
				if (CheckLA2NotToken(way, new int[]{17,18,19}) && CheckLAToken(way, new int[]{62}))
				{
					AddWayNode(way, 0);
					Expect(way, 62);
					ParseMultiplicative(way);
					gollector.AddFrom(way);
				}
				way.CopyFrom(targetWay);
				// Whenever branch 0 was taken, this check also passes, because its set contains
				// 62. The collector can then hold positions from both branches at once.
				if (CheckLAToken(way, new int[]{1, 14, 72, 11, 133, 18, 62, 15, 130, 80, 146, 4, 16, 84, 143, 150, 136, 64, 68, 81, 137, 138, 9, 2, 35, 5, 147, 145, 144, 86, 132, 65, 77, 63, 83, 10, 134, 7, 135, 128, 82, 13, 12, 66, 19, 17, 127, 85, 148, 149, 48, 71, 139}))
				{
					AddWayNode(way, 1);
					ParseConcat(way);
					gollector.AddFrom(way);
				}
				way.MoveFrom(gollector);
			}
			finally
			{
			    Helpers.WayPointListCache.Put(gollector);
			}
		}
		finally
		{
		    Helpers.WayPointListCache.Put(targetWay);
		}
	}

#endregion
}
}
