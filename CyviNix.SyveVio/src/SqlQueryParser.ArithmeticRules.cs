/*
 * Parses expressions by carrying a whole set of way points through the grammar at once instead of
 * a single position. Most methods share one shape. They save the incoming set, replay it into each
 * alternative whose lookahead check passes, and tag the paths in that alternative with AddWayNode
 * and its index. The survivors are then merged back into the caller's list, so overlapping
 * alternatives are all explored rather than one being picked. Optional parts keep a skipped copy
 * beside the consumed one, chain methods keep adding the survivors of each extra operator and
 * operand round, and every temporary list is taken from Helpers.WayPointListCache and returned to
 * it in a finally block.
 */
using System.Resources;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

partial class SqlQueryParser : BaseParser
{
	/// <summary>
	/// Two branches, each started from the same saved set. Each branch runs only if its lookahead
	/// check passes, and the survivors of both are merged, so when both checks pass the caller gets
	/// paths from both.
	/// </summary>
	protected void ParseSelectListItem(WayPointList aWayPoints)
	{
		// No live way points means no path reached this rule, so there is nothing to extend.
		// Returning here also avoids taking pooled lists for nothing.
		if (aWayPoints.Count == 0)
			return;

		// Holds the incoming set so that every alternative below can restart from the same
		// starting points.
		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.MoveFrom(aWayPoints);

			// Collects the way points that survive any alternative; it becomes the caller's
			// aWayPoints at the end.
			WayPointList Result = Helpers.WayPointListCache.Get();
			try
			{
				// Restores the saved starting set before this alternative, because the previous
				// alternative has already run over aWayPoints.
				aWayPoints.CopyFrom(WayPoints);
				// Branch 0 needs 121 next and, per CheckLA2NotToken, a second token other than 15,
				// 16 or 56. Those three are what ParsePredicate's branches 3 to 5 expect after an
				// optional 121, so that input is left to branch 1, whose set also holds 121.
				if (CheckLA2NotToken(aWayPoints, new int[] { 15, 16, 56 }) && CheckLAToken(aWayPoints, new int[] { 121 }))
				{
					// The number passed to AddWayNode is the branch's position in this method,
					// starting at 0, and is recorded on the paths that take it.
					this.AddWayNode(aWayPoints, 0);
					Expect(aWayPoints, 121);
					ParseNumericLiteral(aWayPoints);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				// Same set as branch 1 of ParsePrimaryExpression plus token 123.
				if (CheckLAToken(aWayPoints, new int[] { 243, 36, 215, 210, 193, 244, 237, 121, 38, 56, 5, 154, 217, 238, 35, 128, 229, 209, 253, 194, 224, 79, 156, 236, 37, 245, 212, 160, 2, 64, 248, 249, 226, 221, 33, 239, 164, 152, 49, 3, 240, 234, 91, 199, 227, 225, 32, 153, 231, 104, 220, 30, 83, 151, 8, 132, 208, 219, 16, 4, 158, 167, 149, 144, 204, 9, 211, 84, 250, 166, 12, 123, 23, 143, 223, 7, 113, 251, 230, 200, 10, 218, 241, 15, 252, 61, 222, 235, 242, 195, 145, 213, 148, 214, 246, 216, 150, 127, 232, 159, 201, 168, 6, 11, 233, 93, 71, 228, 165 }))
				{
					this.AddWayNode(aWayPoints, 1);
					ParseStringLiteral(aWayPoints);
					Result.AddFrom(aWayPoints);
				}

				// Hands the merged survivors of all branches back through aWayPoints, which is the
				// method's only output.
				aWayPoints.MoveFrom(Result);
			}
			finally
			{
				// Returns the pooled list even when Expect or a nested parse throws; the inner
				// list goes back before the outer one.
				Helpers.WayPointListCache.Put(Result);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// Four branches. Token 104 passes the checks of branches 0, 1 and 3, so it is tried as
	/// ParseCaseExpression between 104 and 105, as prefix plus predicate, and as
	/// ParseCastExpression, and all surviving paths are kept.
	/// </summary>
	protected void ParsePrimaryExpression(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.MoveFrom(aWayPoints);

			WayPointList Result = Helpers.WayPointListCache.Get();
			try
			{
				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 104 }))
				{
					this.AddWayNode(aWayPoints, 0);
					Expect(aWayPoints, 104);
					ParseCaseExpression(aWayPoints);
					Expect(aWayPoints, 105);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				// The set matches ParseSelectListItem's second set without 123, which branch 2
				// checks for. It also holds every token that can start ParsePredicate, so paths
				// whose prefix is empty can enter.
				if (CheckLAToken(aWayPoints, new int[] { 243, 36, 215, 210, 193, 244, 237, 121, 38, 56, 5, 154, 217, 238, 35, 128, 229, 209, 253, 194, 224, 79, 156, 236, 37, 245, 212, 160, 2, 64, 248, 249, 226, 221, 33, 239, 164, 152, 49, 3, 240, 234, 91, 199, 227, 225, 32, 153, 231, 104, 220, 30, 83, 151, 8, 132, 208, 219, 16, 4, 158, 167, 149, 144, 204, 9, 211, 84, 250, 166, 12, 23, 143, 223, 7, 113, 251, 230, 200, 10, 218, 241, 15, 252, 61, 222, 235, 242, 195, 145, 213, 148, 214, 246, 216, 150, 127, 232, 159, 201, 168, 6, 11, 233, 93, 71, 228, 165 }))
				{
					this.AddWayNode(aWayPoints, 1);
					// The prefix and the predicate run one after the other on the same list, so
					// each path leaving ParseUnaryPrefix goes on into ParsePredicate.
					ParseUnaryPrefix(aWayPoints);
					ParsePredicate(aWayPoints);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 123 }))
				{
					this.AddWayNode(aWayPoints, 2);
					// Branch 2 needs 123 and then 104, with ParseArgumentList closed by 105.
					Expect(aWayPoints, 123);
					Expect(aWayPoints, 104);
					ParseArgumentList(aWayPoints);
					Expect(aWayPoints, 105);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 104 }))
				{
					this.AddWayNode(aWayPoints, 3);
					ParseCastExpression(aWayPoints);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.MoveFrom(Result);
			}
			finally
			{
				Helpers.WayPointListCache.Put(Result);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// Branch 0 consumes nothing and only tags the paths, and it applies only when
	/// fStrictLogicalExpressions is false.
	/// </summary>
	protected void ParseUnaryPrefix(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.MoveFrom(aWayPoints);

			WayPointList Result = Helpers.WayPointListCache.Get();
			try
			{
				aWayPoints.CopyFrom(WayPoints);
				// This set is exactly the union of the tokens ParsePredicate's six branches check.
				// The empty prefix is therefore offered only where a predicate can follow, and
				// setting fStrictLogicalExpressions turns it off.
				if (!fStrictLogicalExpressions && CheckLAToken(aWayPoints, new int[] { 253, 249, 16, 15, 121, 61, 248, 251, 250, 252, 113, 56 }))
				{
					this.AddWayNode(aWayPoints, 0);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				// None of these tokens is in branch 0's set, so the two branches never both pass
				// for the same next token.
				if (CheckLAToken(aWayPoints, new int[] { 243, 36, 210, 193, 160, 237, 38, 127, 144, 5, 154, 217, 35, 128, 229, 209, 242, 194, 224, 79, 156, 236, 37, 245, 232, 2, 211, 226, 221, 239, 83, 152, 212, 49, 3, 215, 234, 199, 227, 225, 32, 153, 231, 104, 220, 30, 33, 151, 8, 132, 208, 219, 240, 235, 4, 158, 167, 149, 204, 9, 84, 166, 12, 23, 143, 223, 7, 164, 64, 230, 200, 10, 218, 241, 238, 222, 91, 195, 145, 213, 148, 214, 246, 216, 150, 244, 159, 201, 168, 6, 11, 233, 93, 71, 228, 165 }))
				{
					this.AddWayNode(aWayPoints, 1);
					ParseValueExpression2(aWayPoints);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.MoveFrom(Result);
			}
			finally
			{
				Helpers.WayPointListCache.Put(Result);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// Six branches. Branches 3, 4 and 5 all accept a leading 121 through an optional helper, so a
	/// 121 is tried against all three.
	/// </summary>
	protected void ParsePredicate(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.MoveFrom(aWayPoints);

			WayPointList Result = Helpers.WayPointListCache.Get();
			try
			{
				aWayPoints.CopyFrom(WayPoints);
				// Overlaps branch 1 on token 113. With fStrictLogicalExpressions false, a 113 is
				// tried both as 113 plus ParseQuotedOrBracketed and as the start of
				// ParseIntervalLiteral plus ParseOperandTail.
				if (!fStrictLogicalExpressions && CheckLAToken(aWayPoints, new int[] { 113 }))
				{
					this.AddWayNode(aWayPoints, 0);
					Expect(aWayPoints, 113);
					ParseQuotedOrBracketed(aWayPoints);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				// These seven tokens are exactly those ParseComparisonOperator accepts.
				if (CheckLAToken(aWayPoints, new int[] { 253, 249, 248, 251, 250, 252, 113 }))
				{
					this.AddWayNode(aWayPoints, 1);
					ParseIntervalLiteral(aWayPoints);
					ParseOperandTail(aWayPoints);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				// Branch 2 is 61, then an optional 121 through ParseOptionalAlias, then 71.
				if (CheckLAToken(aWayPoints, new int[] { 61 }))
				{
					this.AddWayNode(aWayPoints, 2);
					Expect(aWayPoints, 61);
					ParseOptionalAlias(aWayPoints);
					Expect(aWayPoints, 71);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				// Has the shape optional 121 then 15. Having 121 in the set lets paths that start
				// with it enter before the optional helper consumes it.
				if (CheckLAToken(aWayPoints, new int[] { 15, 121 }))
				{
					this.AddWayNode(aWayPoints, 3);
					ParseOptionalQualifier(aWayPoints);
					Expect(aWayPoints, 15);
					ParseValueExpression2(aWayPoints);
					ParseOptionalTypeSuffix(aWayPoints);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 16, 121 }))
				{
					this.AddWayNode(aWayPoints, 4);
					ParseOptionalNotKeyword(aWayPoints);
					Expect(aWayPoints, 16);
					ParseValueExpression2(aWayPoints);
					// Two ParseValueExpression2 operands with token 120 between them.
					Expect(aWayPoints, 120);
					ParseValueExpression2(aWayPoints);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 56, 121 }))
				{
					this.AddWayNode(aWayPoints, 5);
					ParseOptionalIdentifierPrefix(aWayPoints);
					Expect(aWayPoints, 56);
					Expect(aWayPoints, 104);
					// Between 104 and 105, ParseInListOrSubquery tries both ParseArgumentList and
					// ParseDistinctClause; a leading 104 passes both checks.
					ParseInListOrSubquery(aWayPoints);
					Expect(aWayPoints, 105);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.MoveFrom(Result);
			}
			finally
			{
				Helpers.WayPointListCache.Put(Result);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// Two single-token branches: 91 is tagged 0 and 49 is tagged 1.
	/// </summary>
	protected void ParseQuotedOrBracketed(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.MoveFrom(aWayPoints);

			WayPointList Result = Helpers.WayPointListCache.Get();
			try
			{
				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 91 }))
				{
					this.AddWayNode(aWayPoints, 0);
					Expect(aWayPoints, 91);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 49 }))
				{
					this.AddWayNode(aWayPoints, 1);
					Expect(aWayPoints, 49);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.MoveFrom(Result);
			}
			finally
			{
				Helpers.WayPointListCache.Put(Result);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// Branch 1's tokens 126, 125 and 17 are the same ones ParseSetOperator accepts.
	/// </summary>
	protected void ParseOperandTail(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.MoveFrom(aWayPoints);

			WayPointList Result = Helpers.WayPointListCache.Get();
			try
			{
				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 243, 36, 210, 193, 160, 237, 38, 127, 144, 5, 154, 217, 35, 128, 229, 209, 242, 194, 224, 79, 156, 236, 37, 245, 232, 2, 211, 226, 221, 239, 83, 152, 212, 49, 3, 215, 234, 199, 227, 225, 32, 153, 231, 104, 220, 30, 33, 151, 8, 132, 208, 219, 240, 235, 4, 158, 167, 149, 204, 9, 84, 166, 12, 23, 143, 223, 7, 164, 64, 230, 200, 10, 218, 241, 238, 222, 91, 195, 145, 213, 148, 214, 246, 216, 150, 244, 159, 201, 168, 6, 11, 233, 93, 71, 228, 165 }))
				{
					this.AddWayNode(aWayPoints, 0);
					ParseValueExpression2(aWayPoints);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 126, 125, 17 }))
				{
					this.AddWayNode(aWayPoints, 1);
					ParseParenthesizedArguments(aWayPoints);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.MoveFrom(Result);
			}
			finally
			{
				Helpers.WayPointListCache.Put(Result);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// Optional 121 before 71. WayPoints copies the unconsumed set as the skip path and tags it 0
	/// only when 71, the token ParsePredicate expects next, follows.
	/// </summary>
	protected void ParseOptionalAlias(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.CopyFrom(aWayPoints);
			if (CheckLAToken(WayPoints, new int[] { 71 }))
				this.AddWayNode(WayPoints, 0);

			// The present path: it consumes 121 on aWayPoints and is tagged 1.
			if (CheckLAToken(aWayPoints, new int[] { 121 }))
			{
				this.AddWayNode(aWayPoints, 1);
				Expect(aWayPoints, 121);
			}

			// Skip and present paths are merged, so both continue into the caller's next Expect.
			aWayPoints.AddFrom(WayPoints);
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// Same pattern as ParseOptionalAlias; the skip path is tagged only when 15, which
	/// ParsePredicate expects next, follows.
	/// </summary>
	protected void ParseOptionalQualifier(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.CopyFrom(aWayPoints);
			if (CheckLAToken(WayPoints, new int[] { 15 }))
				this.AddWayNode(WayPoints, 0);

			if (CheckLAToken(aWayPoints, new int[] { 121 }))
			{
				this.AddWayNode(aWayPoints, 1);
				Expect(aWayPoints, 121);
			}

			aWayPoints.AddFrom(WayPoints);
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// Unlike the other optional helpers, the skip path is tagged 0 without any lookahead check.
	/// The present path is 122 followed by ParseValueExpression2.
	/// </summary>
	protected void ParseOptionalTypeSuffix(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.CopyFrom(aWayPoints);
			AddWayNode(WayPoints, 0);
			if (CheckLAToken(aWayPoints, new int[] { 122 }))
			{
				this.AddWayNode(aWayPoints, 1);
				Expect(aWayPoints, 122);
				ParseValueExpression2(aWayPoints);
			}

			aWayPoints.AddFrom(WayPoints);
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// Same pattern, with the skip path tagged only when 16 follows, the token branch 4 of
	/// ParsePredicate expects next.
	/// </summary>
	protected void ParseOptionalNotKeyword(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.CopyFrom(aWayPoints);
			if (CheckLAToken(WayPoints, new int[] { 16 }))
				this.AddWayNode(WayPoints, 0);

			if (CheckLAToken(aWayPoints, new int[] { 121 }))
			{
				this.AddWayNode(aWayPoints, 1);
				Expect(aWayPoints, 121);
			}

			aWayPoints.AddFrom(WayPoints);
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// Same pattern, with the skip path tagged only when 56 follows, the token branch 5 of
	/// ParsePredicate expects next.
	/// </summary>
	protected void ParseOptionalIdentifierPrefix(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.CopyFrom(aWayPoints);
			if (CheckLAToken(WayPoints, new int[] { 56 }))
				this.AddWayNode(WayPoints, 0);

			if (CheckLAToken(aWayPoints, new int[] { 121 }))
			{
				this.AddWayNode(aWayPoints, 1);
				Expect(aWayPoints, 121);
			}

			aWayPoints.AddFrom(WayPoints);
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// Both branches can pass on 104, so a list that starts with it is kept both as
	/// ParseArgumentList and as ParseDistinctClause.
	/// </summary>
	protected void ParseInListOrSubquery(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.MoveFrom(aWayPoints);

			WayPointList Result = Helpers.WayPointListCache.Get();
			try
			{
				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 104, 82 }))
				{
					this.AddWayNode(aWayPoints, 0);
					ParseArgumentList(aWayPoints);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 243, 36, 210, 193, 160, 237, 38, 127, 144, 5, 154, 217, 35, 128, 229, 209, 242, 194, 224, 79, 156, 236, 37, 245, 232, 2, 211, 226, 221, 239, 83, 152, 212, 49, 3, 215, 234, 199, 227, 225, 32, 153, 231, 104, 220, 30, 33, 151, 8, 132, 208, 219, 240, 235, 4, 158, 167, 149, 204, 9, 84, 166, 12, 23, 143, 223, 7, 164, 64, 230, 200, 10, 218, 241, 238, 222, 91, 195, 145, 213, 148, 214, 246, 216, 150, 244, 159, 201, 168, 6, 11, 233, 93, 71, 228, 165 }))
				{
					this.AddWayNode(aWayPoints, 1);
					ParseDistinctClause(aWayPoints);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.MoveFrom(Result);
			}
			finally
			{
				Helpers.WayPointListCache.Put(Result);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// Seven single-token branches tagged in this order: 113 is 0, 248 to 253 are 1 to 6. For
	/// example, 250 is tagged 3.
	/// </summary>
	protected void ParseComparisonOperator(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.MoveFrom(aWayPoints);

			WayPointList Result = Helpers.WayPointListCache.Get();
			try
			{
				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 113 }))
				{
					this.AddWayNode(aWayPoints, 0);
					Expect(aWayPoints, 113);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 248 }))
				{
					this.AddWayNode(aWayPoints, 1);
					Expect(aWayPoints, 248);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 249 }))
				{
					this.AddWayNode(aWayPoints, 2);
					Expect(aWayPoints, 249);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 250 }))
				{
					this.AddWayNode(aWayPoints, 3);
					Expect(aWayPoints, 250);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 251 }))
				{
					this.AddWayNode(aWayPoints, 4);
					Expect(aWayPoints, 251);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 252 }))
				{
					this.AddWayNode(aWayPoints, 5);
					Expect(aWayPoints, 252);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 253 }))
				{
					this.AddWayNode(aWayPoints, 6);
					Expect(aWayPoints, 253);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.MoveFrom(Result);
			}
			finally
			{
				Helpers.WayPointListCache.Put(Result);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// 17 is tagged 0, 125 is tagged 1 and 126 is tagged 2.
	/// </summary>
	protected void ParseSetOperator(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.MoveFrom(aWayPoints);

			WayPointList Result = Helpers.WayPointListCache.Get();
			try
			{
				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 17 }))
				{
					this.AddWayNode(aWayPoints, 0);
					Expect(aWayPoints, 17);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 125 }))
				{
					this.AddWayNode(aWayPoints, 1);
					Expect(aWayPoints, 125);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 126 }))
				{
					this.AddWayNode(aWayPoints, 2);
					Expect(aWayPoints, 126);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.MoveFrom(Result);
			}
			finally
			{
				Helpers.WayPointListCache.Put(Result);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// Zero or more rounds of operator plus ParseFactor. For example, if input S yields S1 after
	/// one round, S2 after two and nothing after three, the caller gets S, S1 and S2 together.
	/// </summary>
	protected void ParseAdditiveChain(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			// The copy tagged 0 is the zero-round path, so an operand with no operator after it
			// still succeeds.
			WayPoints.CopyFrom(aWayPoints);
			this.AddWayNode(WayPoints, 0);
			do
			{
				// These are exactly ParseAdditiveOperator's tokens.
				if (CheckLAToken(aWayPoints, new int[] { 127, 129, 128 }))
				{
					this.AddWayNode(aWayPoints, 1);
					ParseAdditiveOperator(aWayPoints);
					ParseFactor(aWayPoints);
					// Adds this round's survivors to the accumulated set through
					// ListAddWithWayNode, while aWayPoints carries them into the next round.
					ListAddWithWayNode(WayPoints, aWayPoints, 0);
				}
			} while (aWayPoints.Count > 0);
			// The accumulated set of all rounds, not the last round's list, becomes the result.
			aWayPoints.MoveFrom(WayPoints);
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// 127 is tagged 0, 128 is tagged 1 and 129 is tagged 2.
	/// </summary>
	protected void ParseAdditiveOperator(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.MoveFrom(aWayPoints);

			WayPointList Result = Helpers.WayPointListCache.Get();
			try
			{
				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 127 }))
				{
					this.AddWayNode(aWayPoints, 0);
					Expect(aWayPoints, 127);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 128 }))
				{
					this.AddWayNode(aWayPoints, 1);
					Expect(aWayPoints, 128);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 129 }))
				{
					this.AddWayNode(aWayPoints, 2);
					Expect(aWayPoints, 129);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.MoveFrom(Result);
			}
			finally
			{
				Helpers.WayPointListCache.Put(Result);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// Same loop as ParseAdditiveChain, but with operators 130, 112 and 131 and ParseUnaryFactor as
	/// the operand.
	/// </summary>
	protected void ParseMultiplicativeChain(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.CopyFrom(aWayPoints);
			this.AddWayNode(WayPoints, 0);
			do
			{
				// These are exactly ParseMultiplicativeOperator's tokens.
				if (CheckLAToken(aWayPoints, new int[] { 130, 112, 131 }))
				{
					this.AddWayNode(aWayPoints, 1);
					ParseMultiplicativeOperator(aWayPoints);
					ParseUnaryFactor(aWayPoints);
					ListAddWithWayNode(WayPoints, aWayPoints, 0);
				}
			} while (aWayPoints.Count > 0);
			aWayPoints.MoveFrom(WayPoints);
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// 112 is tagged 0, 130 is tagged 1 and 131 is tagged 2.
	/// </summary>
	protected void ParseMultiplicativeOperator(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.MoveFrom(aWayPoints);

			WayPointList Result = Helpers.WayPointListCache.Get();
			try
			{
				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 112 }))
				{
					this.AddWayNode(aWayPoints, 0);
					Expect(aWayPoints, 112);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 130 }))
				{
					this.AddWayNode(aWayPoints, 1);
					Expect(aWayPoints, 130);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 131 }))
				{
					this.AddWayNode(aWayPoints, 2);
					Expect(aWayPoints, 131);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.MoveFrom(Result);
			}
			finally
			{
				Helpers.WayPointListCache.Put(Result);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// Branch 0 takes a sign and then recurses through ParseUnaryFactor. Tokens 127 and 128 are
	/// also additive operators in ParseAdditiveChain.
	/// </summary>
	protected void ParseSignedOperand(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.MoveFrom(aWayPoints);

			WayPointList Result = Helpers.WayPointListCache.Get();
			try
			{
				aWayPoints.CopyFrom(WayPoints);
				// Exactly ParseSignOperator's tokens.
				if (CheckLAToken(aWayPoints, new int[] { 127, 132, 128 }))
				{
					this.AddWayNode(aWayPoints, 0);
					ParseSignOperator(aWayPoints);
					ParseUnaryFactor(aWayPoints);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				// This set holds none of 127, 128 or 132, so the two branches never both pass for
				// the same next token.
				if (CheckLAToken(aWayPoints, new int[] { 243, 36, 210, 193, 160, 237, 38, 144, 5, 154, 217, 35, 229, 209, 242, 194, 224, 79, 156, 236, 37, 245, 212, 2, 211, 226, 221, 239, 83, 152, 49, 3, 215, 234, 199, 227, 225, 32, 153, 231, 104, 220, 30, 33, 151, 8, 201, 208, 219, 240, 235, 4, 158, 167, 149, 204, 9, 84, 166, 12, 23, 143, 223, 7, 164, 64, 230, 200, 10, 218, 241, 238, 222, 91, 195, 145, 213, 148, 214, 246, 216, 150, 244, 232, 159, 168, 6, 11, 233, 93, 71, 228, 165 }))
				{
					this.AddWayNode(aWayPoints, 1);
					ParseIdentifierList(aWayPoints);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.MoveFrom(Result);
			}
			finally
			{
				Helpers.WayPointListCache.Put(Result);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}

	/// <summary>
	/// 128 is tagged 0, 127 is tagged 1 and 132 is tagged 2.
	/// </summary>
	protected void ParseSignOperator(WayPointList aWayPoints)
	{
		if (aWayPoints.Count == 0)
			return;

		WayPointList WayPoints = Helpers.WayPointListCache.Get();
		try
		{
			WayPoints.MoveFrom(aWayPoints);

			WayPointList Result = Helpers.WayPointListCache.Get();
			try
			{
				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 128 }))
				{
					this.AddWayNode(aWayPoints, 0);
					Expect(aWayPoints, 128);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 127 }))
				{
					this.AddWayNode(aWayPoints, 1);
					Expect(aWayPoints, 127);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.CopyFrom(WayPoints);
				if (CheckLAToken(aWayPoints, new int[] { 132 }))
				{
					this.AddWayNode(aWayPoints, 2);
					Expect(aWayPoints, 132);
					Result.AddFrom(aWayPoints);
				}

				aWayPoints.MoveFrom(Result);
			}
			finally
			{
				Helpers.WayPointListCache.Put(Result);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPoints);
		}
	}
}
}
