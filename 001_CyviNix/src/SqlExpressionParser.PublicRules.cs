/*
 * Implements rules of a SQL select parser in two passes. The methods that take a WayPointList move
 * a set of possible parse positions forward with lookahead checks and Expect calls. At each branch
 * they record the choice index of every surviving path with AddWayNode. Sequences pass one list to
 * each step in order; alternatives restart from a saved copy and merge the survivors; optional and
 * repeated parts merge the paths that skip with those that take the part. From
 * ParseSelectStatement on, methods read a recorded choice at each branch through
 * GetWayNode().Data, consume tokens with Get and build statement, order-by and token-list nodes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlExpressionParser : BaseParser
{
	#region Production methods

	/// <summary>
	/// Optional part. Paths that skip it stay in startPoints and paths that take it stay in
	/// wayPoints, and the two are merged at the end. The caller then continues from every position
	/// reachable either way.
	/// </summary>
	protected void ParseSelectModifiers(WayPointList wayPoints)
	{
		#region AND

		// An empty list means every path has already failed. Returning here takes nothing from the
		// pool and leaves the list empty for the caller's later steps.
		if (wayPoints.Count == 0) return;

		// The list comes from a pool and goes back in the finally block, even when a nested rule
		// throws.
		WayPointList startPoints = Helpers.WayPointListCache.Get();

		try
		{
			// This is a copy, not a move, so wayPoints keeps its paths and the optional part can
			// be tried from the same positions.
			startPoints.CopyFrom(wayPoints);

			// If the saved copy passes the lookahead test for this token set, its paths get choice
			// 0. That keeps them apart from the paths that enter the optional part below with
			// choice 1.
			if (CheckLAToken(startPoints,new int[] {1,72,66,14,136,138,134,84,71,4,15,9,5,80,81,77,130,64,137,2,16,128,83,36,10,12,11,85,132,35,82,13,63,135,7,133,86,127,139}))
			{
				AddWayNode(startPoints,0);
			}

			{
				WayPointList lookahead = wayPoints;
				int [] tokens = new int[2];

				tokens[0] = 44;
				tokens[1] = 34;
				// Only tokens 44 or 34 start the optional part. These are the same two tokens that
				// ParseQuotedPair branches on.
				if (CheckLAToken(lookahead,tokens))
				{
					AddWayNode(wayPoints,1);

					ParseQuotedPair(wayPoints);
				}
			}

			// This forms the union of both outcomes. Without the merge, the case where the part is
			// absent would be lost.
			wayPoints.AddFrom(startPoints);
		}
		finally
		{
			Helpers.WayPointListCache.Put(startPoints);
		}
		#endregion
	}

	/// <summary>
	/// A two-way alternative on a single token, 34 or 44, recorded as choice 0 or 1. The choice
	/// number follows branch order, so reordering the branches changes the recorded numbers.
	/// </summary>
	protected void ParseQuotedPair(WayPointList wayPoints)
	{
		#region AND

		if (wayPoints.Count == 0) return;

		WayPointList startPoints = Helpers.WayPointListCache.Get();

		try
		{
			// This is a move, so wayPoints starts empty and holds only what the branches put back
			// at the end.
			startPoints.MoveFrom(wayPoints);

			WayPointList endPoints = Helpers.WayPointListCache.Get();

			try
			{
				// Each branch restarts from the saved start positions. Without this reset, the
				// next branch would continue from where the previous branch's Expect left the
				// list.
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 34;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,0);

						Expect(wayPoints,34);

						#region OpExpr++
						// Collects the survivors of this branch. The union of all branches becomes
						// the result.
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 44;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,1);

						Expect(wayPoints,44);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				// If neither token matched, endPoints is empty and so is wayPoints. The empty
				// checks in later rules then treat the path as failed.
				wayPoints.MoveFrom(endPoints);
			}
			finally
			{
				Helpers.WayPointListCache.Put(endPoints);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(startPoints);
		}
		#endregion
	}

	/// <summary>
	/// Uses the same alternative pattern as ParseQuotedPair over the seven tokens 91 to 97,
	/// recorded as choices 0 to 6 in that order. For example, a path whose next token is 94 is
	/// marked with choice 3.
	/// </summary>
	protected void ParseBracketedItems(WayPointList wayPoints)
	{
		#region AND

		if (wayPoints.Count == 0) return;

		WayPointList startPoints = Helpers.WayPointListCache.Get();

		try
		{
			startPoints.MoveFrom(wayPoints);

			WayPointList endPoints = Helpers.WayPointListCache.Get();

			try
			{
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 91;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,0);

						Expect(wayPoints,91);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 92;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,1);

						Expect(wayPoints,92);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 93;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,2);

						Expect(wayPoints,93);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 94;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,3);

						Expect(wayPoints,94);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 95;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,4);

						Expect(wayPoints,95);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 96;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,5);

						Expect(wayPoints,96);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 97;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,6);

						Expect(wayPoints,97);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.MoveFrom(endPoints);
			}
			finally
			{
				Helpers.WayPointListCache.Put(endPoints);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(startPoints);
		}
		#endregion
	}

	/// <summary>
	/// Zero-or-more repetition, where each item is a value list followed by token 76. Every
	/// position where the list may stop gathers in startPoints with choice 0, and entering another
	/// item is marked with choice 1.
	/// </summary>
	protected void ParseItemList(WayPointList wayPoints)
	{
		#region AND

		if (wayPoints.Count == 0) return;

		WayPointList startPoints = Helpers.WayPointListCache.Get();

		try
		{
			startPoints.CopyFrom(wayPoints);

			// The lookahead set here is identical to the set that starts an item below. So for the
			// same positions, both stopping and continuing get recorded.
			if (CheckLAToken(startPoints,new int[] {9,63,10,13,16,64,15,5,12,132,11,14,4}))
			{
				AddWayNode(startPoints,0);
			}

			do
			{
				#region WhileRepl1
				WayPointList lookahead = wayPoints;
				int [] tokens = new int[13];

				tokens[0] = 9;
				tokens[1] = 63;
				tokens[2] = 10;
				tokens[3] = 13;
				tokens[4] = 16;
				tokens[5] = 64;
				tokens[6] = 15;
				tokens[7] = 5;
				tokens[8] = 12;
				tokens[9] = 132;
				tokens[10] = 11;
				tokens[11] = 14;
				tokens[12] = 4;
				if (CheckLAToken(lookahead,tokens))
				{
					AddWayNode(wayPoints,1);

					ParseValueList(wayPoints);

					Expect(wayPoints,76);

					// Positions after each finished item are added to startPoints, tagged with
					// choice 0 as possible stopping points.
					ListAddWithWayNode(startPoints,wayPoints,0);
				}
				#endregion
			}
			while (wayPoints.Count != 0);

			// The loop ends only once wayPoints holds no path. The result is every stopping point
			// collected in startPoints, from zero items upward.
			wayPoints.MoveFrom(startPoints);
		}
		finally
		{
			Helpers.WayPointListCache.Put(startPoints);
		}
		#endregion
	}

	/// <summary>
	/// Eleven single-token alternatives, recorded as choices 0 to 10 in branch order. Branch order
	/// (9, 11, 10, 12, 13, 132, ...) differs from numeric token order, so token 10 gets choice 2
	/// and token 11 gets choice 1.
	/// </summary>
	protected void ParseSymbolChoices(WayPointList wayPoints)
	{
		#region AND

		if (wayPoints.Count == 0) return;

		WayPointList startPoints = Helpers.WayPointListCache.Get();

		try
		{
			startPoints.MoveFrom(wayPoints);

			WayPointList endPoints = Helpers.WayPointListCache.Get();

			try
			{
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 9;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,0);

						Expect(wayPoints,9);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 11;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,1);

						Expect(wayPoints,11);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 10;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,2);

						Expect(wayPoints,10);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 12;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,3);

						Expect(wayPoints,12);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 13;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,4);

						Expect(wayPoints,13);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 132;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,5);

						Expect(wayPoints,132);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 14;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,6);

						Expect(wayPoints,14);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 15;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,7);

						Expect(wayPoints,15);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 16;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,8);

						Expect(wayPoints,16);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 63;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,9);

						Expect(wayPoints,63);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.CopyFrom(startPoints);
				{
					WayPointList lookahead = wayPoints;
					int [] tokens = new int[1];

					tokens[0] = 64;
					if (CheckLAToken(lookahead,tokens))
					{
						AddWayNode(wayPoints,10);

						Expect(wayPoints,64);

						#region OpExpr++
						endPoints.AddFrom(wayPoints);
						#endregion
					}
				}
				wayPoints.MoveFrom(endPoints);
			}
			finally
			{
				Helpers.WayPointListCache.Put(endPoints);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(startPoints);
		}
		#endregion
	}

	/// <summary>
	/// Sequence rules such as this one hand the same list to each step in turn. Each step continues
	/// from the positions the previous one left.
	/// </summary>
	public void ParseStatementBody(WayPointList wayPoints)
	{
		ParseStatementList(wayPoints);
		ParseOptionalCommaItem(wayPoints);
	}

	public void ParseStatementList(WayPointList wayPoints)
	{
		WayPointList current = wayPoints;

		ParseStatement(current);

		ParseOptionalGroupTerm(wayPoints);

		ParseOptionalSortItem(wayPoints);

		ParseOptionalListSeparator(wayPoints);
	}

	public void ParseStatement(WayPointList wayPoints)
	{
		ParseTerm(wayPoints);
		ParseRepeatedJoinClauses(wayPoints);
	}

	/// <summary>
	/// Fixed tokens 29 and 30 must come before the assignment part and its repeated set items.
	/// </summary>
	public void ParseParenthesized(WayPointList wayPoints)
	{
		WayPointList current = wayPoints;
		int token = 29;

		Expect(current,token);

		Expect(wayPoints,30);

		ParseAssignmentPart(wayPoints);

		ParseRepeatedSetItems(wayPoints);
	}

	public void ParseKeywordClause(WayPointList wayPoints)
	{
		Expect(wayPoints,23);

		ParseLeftOrRightJoinPair(wayPoints);
	}

	public void ParseValueList(WayPointList wayPoints)
	{
		ParseSelectSourceAlternatives(wayPoints);
	}

	public void ParseStatementWithTail(WayPointList wayPoints)
	{
		ParseStatement(wayPoints);
		ParseOptionalGroupExpression(wayPoints);
	}

	public void ParseAssignmentPart(WayPointList wayPoints)
	{
		ParseExpression5(wayPoints);
		ParseOptionalOperatorPair(wayPoints);
	}

	public void ParseExpression5(WayPointList wayPoints)
	{
		ParsePrimary(wayPoints);
	}

	public void ParseTerm(WayPointList wayPoints)
	{
		ParseConditionAlternatives(wayPoints);
	}

	public void ParseJoinChain(WayPointList wayPoints)
	{
		WayPointList current = wayPoints;

		ParseTableSource(current);

		WayPointList next = wayPoints;

		ParseOptionalCollateClause(next);

		ParseOptionalOrderDirection(wayPoints);

		ParseOptionalIntoClause(wayPoints);

		ParseOptionalParenthesizedTerm(wayPoints);
	}

	public void ParseTableSource(WayPointList wayPoints)
	{
		WayPointList current = wayPoints;
		int token = 39;

		Expect(current,token);

		WayPointList next = wayPoints;

		ParseOptionalLimitClause(next);

		ParseOptionalNullTestAlternatives(wayPoints);

		ParseRangeOperatorAlternatives(wayPoints);

		ParseNullable(wayPoints);
	}

	public void ParseOrderSpec(WayPointList wayPoints)
	{
		Expect(wayPoints,51);

		ParseOptionalPredicateTail(wayPoints);
	}

	public void ParseCondition(WayPointList wayPoints)
	{
		ParseAdditive(wayPoints);
		ParseRepeatedExistsItems(wayPoints);
	}

	/// <summary>
	/// Follows the same shape as ParseParenthesized, but starts with token 46 and continues with an
	/// expression and repeated assignments.
	/// </summary>
	public void ParseTargetList(WayPointList wayPoints)
	{
		WayPointList current = wayPoints;
		int token = 46;

		Expect(current,token);

		Expect(wayPoints,30);

		ParseExpression5(wayPoints);

		ParseRepeatedAssignments(wayPoints);
	}

	public void ParseNullable(WayPointList wayPoints)
	{
		ParseOptionalExpressionSuffix(wayPoints);
	}

	public void ParseComparison2(WayPointList wayPoints)
	{
		ParseSubqueryAlternatives(wayPoints);
	}

	public void ParseLikeOperand(WayPointList wayPoints)
	{
		ParseAlternativeSelectClause(wayPoints);
	}

	public void ParseSetOperand(WayPointList wayPoints)
	{
		ParseOptionalWithClause(wayPoints);

		ParseValueList(wayPoints);
	}

	public void ParseBetweenOperand(WayPointList wayPoints)
	{
		ParseUnaryOperand2(wayPoints);

		ParseOrderItemList(wayPoints);
	}

	public void ParseUnaryOperand2(WayPointList wayPoints)
	{
		ParseOptionalFunctionCall(wayPoints);
	}

	public void ParseNegation(WayPointList wayPoints)
	{
		ParseFromSourceChoice(wayPoints);
	}

	public void ParseExistsOperand(WayPointList wayPoints)
	{
		ParseOptionalExpressionTail(wayPoints);
	}

	public void ParseInOperand(WayPointList wayPoints)
	{
		ParseOptionalOrdinalTail(wayPoints);

		ParseValueList(wayPoints);
	}

	public void ParseIsOperand(WayPointList wayPoints)
	{
		ParseExpression5(wayPoints);

		ParseRepeatedStarItems(wayPoints);
	}

	public void ParseAdditive(WayPointList wayPoints)
	{
		ParseMultiplicative(wayPoints);

		ParseRepeatedBracketItems(wayPoints);
	}

	public void ParseMultiplicative(WayPointList wayPoints)
	{
		ParseOptionalNotPredicate(wayPoints);
	}

	public void ParseConcat(WayPointList wayPoints)
	{
		ParseSelectItem8(wayPoints);
	}

	public void ParseCast(WayPointList wayPoints)
	{
		ParseComparisonOperator(wayPoints);
	}

	/// <summary>
	/// Tokens 35 and 36 enclose the inner statement here. ParseWindowClause,
	/// ParseBracketExpression, ParseParenList and ParseSubQueryList use the same pair.
	/// </summary>
	public void ParseFunctionCall2(WayPointList wayPoints)
	{
		WayPointList current = wayPoints;

		ParseUnaryPrefix(current);

		Expect(wayPoints,35);

		ParseStatementWithTail(wayPoints);

		Expect(wayPoints,36);
	}

	public void ParsePrimary(WayPointList wayPoints)
	{
		ParseLiteral(wayPoints);
		ParseTermList(wayPoints);
	}

	public void ParseLiteral(WayPointList wayPoints)
	{
		ParseNullTest(wayPoints);
	}

	public void ParseCaseExpression(WayPointList wayPoints)
	{
		ParseCaseWhen(wayPoints);
		ParseCaseList(wayPoints);
	}

	public void ParseCaseWhen(WayPointList wayPoints)
	{
		ParseSegmentAlternatives(wayPoints);
	}

	public void ParseSubQueryPredicate(WayPointList wayPoints)
	{
		ParseTopLevelWayPoint(wayPoints);
	}

	/// <summary>
	/// Accepts, in fixed order, token 130, token 35, an expression, token 50, a sub-query predicate
	/// and token 36. Changing the order changes which inputs are accepted.
	/// </summary>
	public void ParseWindowClause(WayPointList wayPoints)
	{
		WayPointList current = wayPoints;
		int token = 130;

		Expect(current,token);

		WayPointList next = wayPoints;
		int openToken = 35;

		Expect(next,openToken);

		ParseExpression5(wayPoints);

		Expect(wayPoints,50);

		ParseSubQueryPredicate(wayPoints);

		Expect(wayPoints,36);
	}

	/// <summary>
	/// Starts with token 86 and must end with token 90 after the expression chain and its optional
	/// suffix.
	/// </summary>
	public void ParseIdentifierCall(WayPointList wayPoints)
	{
		WayPointList current = wayPoints;
		int token = 86;

		Expect(current,token);

		ParseExpressionChain(wayPoints);

		ParseOptionalSuffix(wayPoints);

		Expect(wayPoints,90);
	}

	public void ParseBracketExpression(WayPointList wayPoints)
	{
		WayPointList current = wayPoints;

		ParseUnitKeyword(current);

		WayPointList next = wayPoints;
		int openToken = 35;

		Expect(next,openToken);

		ParseExpression5(wayPoints);

		ParseRepeatedKeyItems(wayPoints);

		Expect(wayPoints,36);
	}

	public void ParseParenList(WayPointList wayPoints)
	{
		WayPointList current = wayPoints;
		int token = 84;

		Expect(current,token);

		Expect(wayPoints,35);

		ParseStatementWithTail(wayPoints);

		Expect(wayPoints,36);
	}

	public void ParseSignedLiteral(WayPointList wayPoints)
	{
		ParsePrimaryTerm(wayPoints);
	}

	/// <summary>
	/// Accepts a value list, then token 131, then a sub-query predicate.
	/// </summary>
	public void ParseOptionalTail(WayPointList wayPoints)
	{
		WayPointList current = wayPoints;

		ParseValueList(current);

		Expect(wayPoints,131);

		ParseSubQueryPredicate(wayPoints);
	}

	public void ParseSubQueryList(WayPointList wayPoints)
	{
		WayPointList current = wayPoints;

		ParseQueryBody(current);

		Expect(wayPoints,35);

		ParseWayChainOptional(wayPoints);

		Expect(wayPoints,36);
	}

	public void ParseSearchCondition(WayPointList wayPoints)
	{
		ParseBracketedItems(wayPoints);
	}

	public void ParseCompoundQuery(WayPointList wayPoints)
	{
		ParseQueryBody(wayPoints);
	}

	/// <summary>
	/// An item list that may be empty, followed by one value list.
	/// </summary>
	public void ParseQueryBody(WayPointList wayPoints)
	{
		ParseItemList(wayPoints);

		ParseValueList(wayPoints);
	}

	public void ParseGroupingSets(WayPointList wayPoints)
	{
		ParseSymbolChoices(wayPoints);
	}

	public void ParseStar(WayPointList wayPoints)
	{
		Expect(wayPoints,7);
	}

	/// <summary>
	/// Entry point of the building pass. It builds the statement, then consumes one trailing token
	/// only when the choice recorded at this point is 1.
	/// </summary>
	public void ParseSelectStatement()
	{
		SQLSelectStatement statement;

		ParseSelectStatementCore(out statement);

		if (GetWayNode().Data == 1)
		{
			Get();
		}
	}

	public void ParseSelectStatementCore(out SQLSelectStatement statement)
	{
		statement = new SQLSelectStatement(SQLContext);

		#region SyntSpecStmt

		// The cast throws InvalidCastException if the statement's Extender has another type. The
		// for clause below is stored on this extender.
		InformixSQLSelectStatementExtender extender = (InformixSQLSelectStatementExtender)statement.Extender;
		#endregion SyntSpecStmt

		SQLSelectStatement query = statement;

		// The statement itself is the collection that receives each sub-query.
		ParseSubQueryBody(query);

		// Choice 1 here means an order-by clause follows. Any other value leaves OrderBy as
		// constructed.
		int nodeData = GetWayNode().Data;
		int orderByNode = 1;

		if (nodeData == orderByNode)
		{
			ParseOrderByClause(out statement.OrderBy);
		}

		// The for clause and then the trailing token are each decided by their own recorded
		// choice, in this order.
		if (GetWayNode().Data == 1)
		{
			#region AddNodeClause
			forClause(out extender.forClause);
			#endregion
		}

		if (GetWayNode().Data == 1)
		{
			Get();
		}
	}

	/// <summary>
	/// Adds the first sub-query, then one more for each repetition recorded with choice 1. A null
	/// sub-query is skipped, and with it the operator text and flag read for that repetition.
	/// </summary>
	public void ParseSubQueryBody(SQLSubQueryExpressions expressions)
	{
		SQLSubQueryExpression subQuery;

		ParseSubQuery2(out subQuery);

		if (subQuery != null)
		{
			expressions.Add(subQuery);
		}

		while (GetWayNode().Data == 1)
		{
			Get();

			// Holds the text of the token just consumed. Only the sub-queries after the first
			// receive an operator; the first keeps its defaults.
			string unionOperator = currentToken.Text2;

			bool all = false;

			// An optional second token sets All. For example, choices 1 then 1 give the next
			// sub-query All = true, while 1 then 0 leave it false.
			if (GetWayNode().Data == 1)
			{
				Get();
				all = true;
			}

			ParseSubQuery2(out subQuery);

			if (subQuery == null) continue;

			expressions.Add(subQuery);

			subQuery.UnionOperator = unionOperator;

			subQuery.All = all;
		}
	}

	/// <summary>
	/// Consumes the clause's two leading tokens, then parses the first item without any check, so
	/// the clause never comes out empty. Every further item follows a separator token consumed at
	/// choice 1.
	/// </summary>
	public void ParseOrderByClause(out SQLOrderByClause orderBy)
	{
		orderBy = new SQLOrderByClause(SQLContext);

		Get();

		Get();

		SQLOrderByItem item;

		ParseOrderByItem(out item);

		orderBy.Add(item);

		while (GetWayNode().Data == 1)
		{
			Get();

			ParseOrderByItem(out item);

			orderBy.Add(item);
		}
	}

	/// <summary>
	/// Builds the clause as a flat token list, not a typed node. After the first token, choice 0
	/// adds two keywords and ends. Choice 1 adds two keywords and then one or more table
	/// identifiers. Any other value throws.
	/// </summary>
	public void forClause(out AstNode node)
	{
		Get();

		node = new AstTokenList(SQLContext);

		AstTokenList tokens = (AstTokenList)node;

		// Keyword texts come from StringResolver. Every item added to this list uses kind 2.
		string keyword = StringResolver.Decode("", 63265);

		bool quoted = false;

		int kind = 2;

		tokens.AddKeyword(keyword, quoted, kind);

		int nodeData = GetWayNode().Data;

		AstTokenIdentifier identifier;

		switch(nodeData)
		{
			case 0:

				Get();

				Get();

				tokens.AddKeyword(StringResolver.Decode("", 62811), true, 2);

				tokens.AddKeyword(StringResolver.Decode("", 58244), true, 2);

				// Returns early, so the identifier list below belongs only to choice 1.
				return;

			case 1:

				break;

			default:

				throw new Exception(StringResolver.Decode("", 61205));
		}

		Get();

		Get();

		tokens.AddKeyword(StringResolver.Decode("", 61967), true, 2);

		tokens.AddKeyword(StringResolver.Decode("", 57509), true, 2);

		ParseTableIdentifier(out identifier);

		tokens.AddNode(identifier, true, 2);

		while (GetWayNode().Data == 1)
		{
			Get();

			// Each further identifier is parsed before the separator symbol is appended, but the
			// symbol is added to the list first. The list therefore reads identifier, symbol,
			// identifier, and so on.
			ParseTableIdentifier(out identifier);

			tokens.AddSymbol(StringResolver.Decode("", 58699), false, 2);

			tokens.AddNode(identifier, true, 2);
		}
	}

	/// <summary>
	/// Three identifier forms, chosen by the recorded choice, and each takes its text from
	/// currentToken after advancing. Any other choice throws.
	/// </summary>
	public void ParseTableIdentifier(out AstTokenIdentifier identifier)
	{
		int nodeData = GetWayNode().Data;

		switch(nodeData)
		{
			case 0:

				Get();

				identifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);

				return;

			case 1:

				Get();

				// The same resolved string is passed as both the opening and the closing
				// delimiter. Only this form marks the identifier as quoted (true).
				identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2, StringResolver.Decode("", 61185), StringResolver.Decode("", 61185)), true);

				return;

			case 2:

				// This form advances with SkipOperatorToken instead of Get before reading
				// currentToken.Text2.
				SkipOperatorToken();

				identifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);

				return;

			default:

				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// Works like ParseSelectStatementCore, but without the extender cast, the for clause or the
	/// trailing token.
	/// </summary>
	public void ParseSubSelect(out SQLSubSelectStatement statement)
	{
		statement = new SQLSubSelectStatement(SQLContext);

		SQLSubSelectStatement query = statement;

		ParseSubQueryBody(query);

		if (GetWayNode().Data == 1)
		{
			ParseOrderByClause(out statement.OrderBy);
		}
	}

	/// <summary>
	/// Creates the item, then parses its expression into item.Expression.
	/// </summary>
	public void ParseOrderByItem(out SQLOrderByItem item)
	{
		item = new SQLOrderByItem(SQLContext);

		ParseExpressionItem(out item.Expression);

		int nodeData = GetWayNode().Data;

		int directionNode = 1;

		// Two separate recorded choices are read: the first says whether a direction token is
		// present, the second which one. Without a direction token, Sort keeps its constructed
		// value.
		if (nodeData != directionNode) return;

		int direction = GetWayNode().Data;

		switch(direction)
		{
			case 0:

				// Choice 0 consumes the direction token and leaves Sort unchanged. Only choice 1
				// sets Desc.
				Get();

				return;

			case 1:

				Get();

				item.Sort = SQLOrderByOrders.Desc;

				return;

			default:

				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseExpressionItem(out SQLExpressionItem expression)
	{
		ParseAdditiveExpression(out expression);
	}

	#endregion
}
}
