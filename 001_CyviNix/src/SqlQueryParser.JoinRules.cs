/*
 * Grammar rules for joins, operator choices and expression lists, each written as a method whose
 * WayPointList argument is both its input and its result. The list-based rules follow three
 * shapes. An optional part keeps a copy taken before the part and adds it back afterwards. A
 * choice starts every alternative from the same saved input and gathers the results in a second
 * list. A repetition loops until the working list is empty. Cached lists come from
 * WayPointListCache and go back in finally blocks. The public rules at the end only call Expect
 * and sub-rules in a fixed order, and that order is the grammar's order.
 */
using System.Resources;
using System.Windows.Forms;
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

partial class SqlQueryParser : BaseParser
{
	
	#region Routines
	
	/// <summary>
	/// Optional rule: the copy in saved is the path that skips the suffix, and wayPoints goes
	/// through the suffix only when the lookahead is one of the ten listed tokens. An empty list
	/// returns before any cached list is taken.
	/// </summary>
	protected void ParseOperandSuffix(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		
		WayPointList saved = WayPointListCache.Get();
		try
		{
			// The copy is taken before any node is added, so the skip path and the taken path
			// branch from the same way points.
			saved.CopyFrom(wayPoints);
			
			// Way node 0 marks the skip path unconditionally, so it exists whatever the lookahead
			// is.
			AddWayNode(saved, 0);
			
			// Node 1 and ParseComparison are recorded only for the taken branch.
			if (CheckLAToken(wayPoints, new int[] { 27, 58, 159, 5, 153, 314, 21, 248, 315, 4 }))
			{
				AddWayNode(wayPoints, 1);
				
				ParseComparison(wayPoints);
			}
			
			// Both paths are joined, so later rules continue from the skip path and the taken path
			// alike.
			wayPoints.AddFrom(saved);
		}
		finally
		{
			// Put runs in finally, so the cached list is returned even when ParseComparison
			// throws.
			WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Its body is the same as ParseOperandSuffix, including the ten-token lookahead set and the
	/// branch numbers 0 and 1.
	/// </summary>
	protected void ParseOperandSuffixCopy(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			
			AddWayNode(saved, 0);
			
			if (CheckLAToken(wayPoints, new int[] { 27, 58, 159, 5, 153, 314, 21, 248, 315, 4 }))
			{
				AddWayNode(wayPoints, 1);
				
				ParseComparison(wayPoints);
			}
			
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Choice rule with two alternatives. Branch 0 handles 306 followed by a table factor. Branch 1
	/// handles the full join: join kind, 139, table factor, on-condition, 177, and then a type
	/// specification.
	/// </summary>
	protected void ParseJoinClause(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		
		WayPointList saved = WayPointListCache.Get();
		try
		{
			// The input is moved into saved, so each alternative can start again from the same way
			// points.
			saved.MoveFrom(wayPoints);
			
			// collected gathers the results of every alternative whose lookahead check passes, and
			// it becomes the rule's result at the end.
			WayPointList collected = WayPointListCache.Get();
			try
			{
				// Each alternative starts from a fresh copy, so one branch's changes never leak
				// into the next.
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 306 }))
				{
					AddWayNode(wayPoints, 0);
					
					Expect(wayPoints, 306);
					
					ParseTableFactor(wayPoints);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 143, 129, 139, 109, 219 }))
				{
					AddWayNode(wayPoints, 1);
					
					ParseJoinKind(wayPoints);
					
					// When ParseJoinKind takes its empty branch on 139, this Expect is what
					// consumes that token.
					Expect(wayPoints, 139);
					
					ParseTableFactor(wayPoints);
					
					ParseOnCondition(wayPoints);
					
					Expect(wayPoints, 177);
					
					ParseTypeSpecification(wayPoints);
					
					collected.AddFrom(wayPoints);
				}
				
				// If neither lookahead set matches, collected is empty, so wayPoints ends up with
				// nothing moved into it.
				wayPoints.MoveFrom(collected);
			}
			finally
			{
				// Put calls run innermost first: collected is returned here, then saved in the
				// outer finally.
				WayPointListCache.Put(collected);
			}

		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Two-way choice. Either ParseJoinSpecifier runs, or, on 139 alone, nothing is parsed.
	/// </summary>
	protected void ParseJoinKind(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			
			WayPointList collected = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 143, 129, 109, 219 }))
				{
					AddWayNode(wayPoints, 0);
					
					ParseJoinSpecifier(wayPoints);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.CopyFrom(saved);
				
				// The branch 1 alternative is empty: only node 1 is recorded, and 139 is left for
				// the caller's Expect.
				if (CheckLAToken(wayPoints, new int[] { 139 }))
				{
					AddWayNode(wayPoints, 1);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.MoveFrom(collected);
			}
			finally
			{
				WayPointListCache.Put(collected);
			}

		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Token 129 alone is branch 0. Tokens 143, 109 or 219 start branch 1, which parses the join
	/// keywords and then the optional tail.
	/// </summary>
	protected void ParseJoinSpecifier(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			
			WayPointList collected = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				
				// This set and the branch 1 set are disjoint, so a single lookahead token passes
				// at most one of the two checks.
				if (CheckLAToken(wayPoints, new int[] { 129 }))
				{
					AddWayNode(wayPoints, 0);
					
					Expect(wayPoints, 129);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 143, 109, 219 }))
				{
					AddWayNode(wayPoints, 1);
					
					ParseJoinKeywords(wayPoints);
					
					ParseJoinTail(wayPoints);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.MoveFrom(collected);
			}
			finally
			{
				WayPointListCache.Put(collected);
			}

		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Three single-token alternatives numbered 0, 1 and 2, in the order 143, 219, 109. Branches
	/// are numbered by their position here, not by their token value.
	/// </summary>
	protected void ParseJoinKeywords(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			
			WayPointList collected = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 143 }))
				{
					AddWayNode(wayPoints, 0);
					
					Expect(wayPoints, 143);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 219 }))
				{
					AddWayNode(wayPoints, 1);
					
					Expect(wayPoints, 219);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 109 }))
				{
					AddWayNode(wayPoints, 2);
					
					Expect(wayPoints, 109);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.MoveFrom(collected);
			}
			finally
			{
				WayPointListCache.Put(collected);
			}

		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Optional 183. Unlike ParseOperandSuffix, the skip path gets node 0 only when the next token
	/// is 139, which is the token ParseJoinClause expects after this rule.
	/// </summary>
	protected void ParseJoinTail(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			
			// This check runs on the saved copy, so it tests the lookahead before 183 is consumed
			// on the other path.
			if (CheckLAToken(saved, new int[] { 139 }))
			{
				AddWayNode(saved, 0);
			}
			
			if (CheckLAToken(wayPoints, new int[] { 183 }))
			{
				AddWayNode(wayPoints, 1);
				
				Expect(wayPoints, 183);
			}
			
			// The skip copy is appended after the taken path, whether or not node 0 was added to
			// it.
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Optional rule. The skip path gets node 0 only when 177 follows, which is the token
	/// ParseJoinClause expects next. The taken path parses one ParsePredicate2 and then any further
	/// items through ParseJoinChain.
	/// </summary>
	protected void ParseOnCondition(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			
			if (CheckLAToken(saved, new int[] { 177 }))
			{
				AddWayNode(saved, 0);
			}
			
			// This lookahead set is the same as the one in ParseJoinChain, so the first item and
			// the repeated items start on the same tokens.
			if (CheckLAToken(wayPoints, new int[] { 143, 129, 306, 139, 109, 219 }))
			{
				AddWayNode(wayPoints, 1);
				
				ParsePredicate2(wayPoints);
				
				ParseJoinChain(wayPoints);
			}
			
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Repetition. Each pass that passes the lookahead check parses one more ParsePredicate2 and
	/// adds the way points reached into saved, so every count of items, including zero, is part of
	/// the result.
	/// </summary>
	protected void ParseJoinChain(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			
			// The zero-item path is recorded only when 177 follows, matching the check in
			// ParseOnCondition.
			if (CheckLAToken(saved, new int[] { 177 }))
			{
				AddWayNode(saved, 0);
			}
			
			// The loop stops only when wayPoints is empty, so it depends on the calls in the body
			// draining the list.
			do
			{
				if (CheckLAToken(wayPoints, new int[] { 143, 129, 306, 139, 109, 219 }))
				{
					AddWayNode(wayPoints, 1);
					
					ParsePredicate2(wayPoints);
					
					// The results go into saved with way node 0 rather than being kept in
					// wayPoints, so saved collects the way points after each pass.
					ListAddWithWayNode(saved, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			
			// saved now holds every count of repeats and replaces the drained working list.
			wayPoints.MoveFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Optional 21. For example, with lookahead 21 only the second check passes: node 1 is added
	/// and 21 is expected. With 248 only the first check passes, and saved carries node 0.
	/// </summary>
	protected void ParseSortModifier(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			
			// 21 is left out of this set, so the skip path is not marked when the optional token
			// itself follows.
			if (CheckLAToken(saved, new int[] { 27, 58, 159, 5, 153, 314, 248, 315, 4 }))
			{
				AddWayNode(saved, 0);
			}
			
			if (CheckLAToken(wayPoints, new int[] { 21 }))
			{
				AddWayNode(wayPoints, 1);
				
				Expect(wayPoints, 21);
			}
			
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Optional value-expression list. The skip path always gets node 0, and the list is parsed
	/// only when the lookahead is in the long start set.
	/// </summary>
	protected void ParseExpressionChain(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			
			AddWayNode(saved, 0);
			
			if (CheckLAToken(wayPoints, new int[] { 327, 322, 323, 10, 315, 63, 287, 254, 205, 307, 4, 7, 27, 5, 194, 9, 2, 1, 317, 64, 334, 8, 325, 11, 265, 58, 153, 248, 253, 314, 6, 159, 318, 62, 331, 67, 171, 326, 332 }))
			{
				AddWayNode(wayPoints, 1);
				
				ParseValueExpression(wayPoints);
				
				// ParseExpressionList takes the items after the first one, each of which begins
				// with 306.
				ParseExpressionList(wayPoints);
			}
			
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Repetition of 306 followed by a value expression. node 0 is added to the zero-repeat copy
	/// before the loop, so the list may end after the first item.
	/// </summary>
	protected void ParseExpressionList(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			
			AddWayNode(saved, 0);
			
			do
			{
				if (CheckLAToken(wayPoints, new int[] { 306 }))
				{
					AddWayNode(wayPoints, 1);
					
					Expect(wayPoints, 306);
					
					ParseValueExpression(wayPoints);
					
					// Each finished item is added into saved, so saved accumulates the way points
					// for one, two, three or more items.
					ListAddWithWayNode(saved, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			
			wayPoints.MoveFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Seven single-token alternatives numbered 0 to 6 in the order 27, 248, 58, 153, 159, 314,
	/// 315. For example, with lookahead 159 only the fifth check passes: collected receives the way
	/// points after node 4 and Expect(159), and the other branches add nothing.
	/// </summary>
	protected void ParseComparisonOperator(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			
			WayPointList collected = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 27 }))
				{
					AddWayNode(wayPoints, 0);
					
					Expect(wayPoints, 27);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 248 }))
				{
					AddWayNode(wayPoints, 1);
					
					Expect(wayPoints, 248);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 58 }))
				{
					AddWayNode(wayPoints, 2);
					
					Expect(wayPoints, 58);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 153 }))
				{
					AddWayNode(wayPoints, 3);
					
					Expect(wayPoints, 153);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 159 }))
				{
					AddWayNode(wayPoints, 4);
					
					Expect(wayPoints, 159);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 314 }))
				{
					AddWayNode(wayPoints, 5);
					
					Expect(wayPoints, 314);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 315 }))
				{
					AddWayNode(wayPoints, 6);
					
					Expect(wayPoints, 315);
					
					collected.AddFrom(wayPoints);
				}
				
				// The way points reached through every matching branch become the result.
				wayPoints.MoveFrom(collected);
			}
			finally
			{
				WayPointListCache.Put(collected);
			}

		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Two-way choice between tokens 7 and 8, numbered 0 and 1. It has the same structure as
	/// ParseComparisonOperator.
	/// </summary>
	protected void ParseArithmeticOperator(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			
			WayPointList collected = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 7 }))
				{
					AddWayNode(wayPoints, 0);
					
					Expect(wayPoints, 7);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.CopyFrom(saved);
				
				if (CheckLAToken(wayPoints, new int[] { 8 }))
				{
					AddWayNode(wayPoints, 1);
					
					Expect(wayPoints, 8);
					
					collected.AddFrom(wayPoints);
				}
				
				wayPoints.MoveFrom(collected);
			}
			finally
			{
				WayPointListCache.Put(collected);
			}

		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	
	/// <summary>
	/// Runs the statement body first and then the optional 305 clause, so that clause can only
	/// follow the whole body.
	/// </summary>
	public void ParseStatement(WayPointList wayPoints)
	{
		ParseStatementBody2(wayPoints);
		
		ParseOptional305Clause(wayPoints);
	}
	
	/// <summary>
	/// Neither this rule nor the plain sequences below check for an empty list; they pass the list
	/// straight on to their sub-rules.
	/// </summary>
	public void ParseStatementBody2(WayPointList wayPoints)
	{
		ParseOptional226Then280(wayPoints);
		
		// ParseSearchCondition goes through ParseNotCondition and ParseBooleanTerm down to
		// ParsePredicate, whose first required token is 226.
		ParseSearchCondition(wayPoints);
		
		ParseOptional182Clause(wayPoints);
		
		ParseOptional104Clause(wayPoints);
		
		ParseOptional305Alternative(wayPoints);
	}
	
	/// <summary>
	/// Requires 280 before the optional list head, the having clause and the repeated 306 group.
	/// </summary>
	public void ParseClauseKeyword(WayPointList wayPoints)
	{
		Expect(wayPoints, 280);
		
		ParseOptionalListHeadThen296(wayPoints);
		
		ParseHavingClause(wayPoints);
		
		ParseRepeated306Group(wayPoints);
	}
	
	/// <summary>
	/// Called from ParseStatementBody2 and ParseOrderedItems, so a change here affects both
	/// statements and ordered items.
	/// </summary>
	public void ParseSearchCondition(WayPointList wayPoints)
	{
		ParseNotCondition(wayPoints);
		
		ParseRepeated262Group(wayPoints);
	}
	
	/// <summary>
	/// Requires 182 and then 37 before the source and its repeated alternatives.
	/// </summary>
	public void ParseAliasClause2(WayPointList wayPoints)
	{
		Expect(wayPoints, 182);
		
		Expect(wayPoints, 37);
		
		ParseFromSource6(wayPoints);
		
		ParseRepeated306Alternative(wayPoints);
	}
	
	/// <summary>
	/// Requires 104 and then 264; the 176 sequence after them is optional.
	/// </summary>
	public void ParseTableReference(WayPointList wayPoints)
	{
		Expect(wayPoints, 104);
		
		Expect(wayPoints, 264);
		
		ParseOptional176Sequence(wayPoints);
	}
	
	public void ParseSelectItem6(WayPointList wayPoints)
	{
		ParseOptionalListHeadThen335(wayPoints);
		
		ParseColumnReference(wayPoints);
	}
	
	public void ParseOrderedItems(WayPointList wayPoints)
	{
		ParseSearchCondition(wayPoints);
		
		ParseOptional182Alternative(wayPoints);
	}
	
	public void ParseGroupedItems(WayPointList wayPoints)
	{
		ParseGroupPrefix(wayPoints);
		
		ParseRepeated306Second(wayPoints);
	}
	
	public void ParseGroupPrefix(WayPointList wayPoints)
	{
		ParseChoiceOf7Or8(wayPoints);
	}
	
	/// <summary>
	/// The column reference and the optional group come before the required run of 21, 307, the
	/// ordered items and 308.
	/// </summary>
	public void ParseHavingClause(WayPointList wayPoints)
	{
		ParseColumnReference(wayPoints);
		
		ParseOptional21Then307Then308(wayPoints);
		
		Expect(wayPoints, 21);
		
		Expect(wayPoints, 307);
		
		ParseOrderedItems(wayPoints);
		
		Expect(wayPoints, 308);
	}
	
	public void ParseColumnReference(WayPointList wayPoints)
	{
		ParseChoiceOf4Or5(wayPoints);
	}
	
	public void ParseFromSource6(WayPointList wayPoints)
	{
		ParseValueExpression(wayPoints);
		
		ParseOptional76Or22(wayPoints);
		
		ParseOptional309Then(wayPoints);
	}
	
	/// <summary>
	/// Entry point of the chain ParseExpressionAtom, ParseAdditiveTerms and ParseLiteral, which is
	/// used by ParseExpressionChain, ParseExpressionList and several plain rules below.
	/// </summary>
	public void ParseValueExpression(WayPointList wayPoints)
	{
		ParseExpressionAtom(wayPoints);
	}
	
	public void ParseNotCondition(WayPointList wayPoints)
	{
		ParseBooleanTerm(wayPoints);
	}
	
	/// <summary>
	/// The predicate is required, and the five clauses after it are each parsed by an optional
	/// rule, in this fixed order.
	/// </summary>
	public void ParseBooleanTerm(WayPointList wayPoints)
	{
		ParsePredicate(wayPoints);
		
		ParseOptional108Clause(wayPoints);
		
		ParseOptional278Clause(wayPoints);
		
		ParseOptional116Clause(wayPoints);
		
		ParseOptional119Then278(wayPoints);
		
		ParseOptional193Clause(wayPoints);
	}
	
	/// <summary>
	/// Starts with a required 226, so every search condition begins with that token.
	/// </summary>
	public void ParsePredicate(WayPointList wayPoints)
	{
		Expect(wayPoints, 226);
		
		ParseOptional256Clause(wayPoints);
		
		ParseOptional310Then1(wayPoints);
		
		ParseChoice17Or82(wayPoints);
		
		ParseNullCheck(wayPoints);
	}
	
	public void ParseKeywordPredicate(WayPointList wayPoints)
	{
		Expect(wayPoints, 108);
		
		ParseOptionalSuffix(wayPoints);
	}
	
	/// <summary>
	/// Called last by the full-join branch of ParseJoinClause, after 177 has been expected.
	/// </summary>
	public void ParseTypeSpecification(WayPointList wayPoints)
	{
		ParseFactorChain(wayPoints);
		
		ParseRepeatedGroupByItems(wayPoints);
	}
	
	public void ParseIntoTarget(WayPointList wayPoints)
	{
		Expect(wayPoints, 116);
		
		Expect(wayPoints, 37);
		
		ParseValueExpression(wayPoints);
		
		ParseRepeatedOrderItems(wayPoints);
	}
	
	public void ParseBetweenPredicate2(WayPointList wayPoints)
	{
		Expect(wayPoints, 193);
		
		ParseBetweenBounds(wayPoints);
	}
	
	public void ParseBetweenBounds(WayPointList wayPoints)
	{
		ParseSelectAlternatives(wayPoints);
	}
	
	public void ParseCastSpecification(WayPointList wayPoints)
	{
		ParseFunctionCall(wayPoints);
		
		ParseOptionalModifierList(wayPoints);
	}
	
	/// <summary>
	/// Requires 237 and then 307, parses the window frame, and closes with 308.
	/// </summary>
	public void ParseCaseExpression(WayPointList wayPoints)
	{
		Expect(wayPoints, 237);
		
		Expect(wayPoints, 307);
		
		ParseWindowFrame(wayPoints);
		
		Expect(wayPoints, 308);
	}
	
	/// <summary>
	/// Requires 139 and then 307, parses the argument list, and closes with 308.
	/// </summary>
	public void ParseCoalesceArguments(WayPointList wayPoints)
	{
		Expect(wayPoints, 139);
		
		Expect(wayPoints, 307);
		
		ParseArgumentList(wayPoints);
		
		Expect(wayPoints, 308);
	}
	
	/// <summary>
	/// The optional leading sign comes before the required 157, 307, the case-when list and 308.
	/// </summary>
	public void ParseCaseBranches(WayPointList wayPoints)
	{
		ParseOptionalLeadingSign(wayPoints);
		
		Expect(wayPoints, 157);
		
		Expect(wayPoints, 307);
		
		ParseCaseWhenList(wayPoints);
		
		Expect(wayPoints, 308);
	}
	
	public void ParseFunctionCall(WayPointList wayPoints)
	{
		ParseAlternativeExpressions(wayPoints);
	}
	
	public void ParseLikePredicate2(WayPointList wayPoints)
	{
		ParseTermOperand(wayPoints);
		
		Expect(wayPoints, 166);
	}
	
	public void ParseSimilarPredicate(WayPointList wayPoints)
	{
		ParseTermOperand(wayPoints);
		
		ParseUnaryExpression(wayPoints);
	}
	
	/// <summary>
	/// The column reference is required after 182, and the trailing clause after it is optional.
	/// </summary>
	public void ParseEscapePredicate(WayPointList wayPoints)
	{
		ParseTermOperand(wayPoints);
		
		Expect(wayPoints, 182);
		
		ParseColumnReference(wayPoints);
		
		ParseOptionalTrailingClause(wayPoints);
	}
	
	public void ParseTermOperand(WayPointList wayPoints)
	{
		ParseColumnReference(wayPoints);
	}
	
	/// <summary>
	/// Requires 126 and then 307, a column reference and an optional repeat, and closes with 308.
	/// </summary>
	public void ParseUnaryExpression(WayPointList wayPoints)
	{
		Expect(wayPoints, 126);
		
		Expect(wayPoints, 307);
		
		ParseColumnReference(wayPoints);
		
		ParseOptionalLeadingKeywordRepeat(wayPoints);
		
		Expect(wayPoints, 308);
	}
	
	public void ParseWindowFrame(WayPointList wayPoints)
	{
		ParseOptionalFunctionCall(wayPoints);
	}
	
	public void ParseArgumentList(WayPointList wayPoints)
	{
		ParseOptionalFunctionCallWithTail(wayPoints);
	}
	
	public void ParseCaseWhenList(WayPointList wayPoints)
	{
		ParseAlternativeTypedOperand(wayPoints);
	}
	
	public void ParseNullCheck(WayPointList wayPoints)
	{
		ParseExpressionStatement(wayPoints);
	}
	
	public void ParseSetItem(WayPointList wayPoints)
	{
		ParseValueExpression(wayPoints);
		
		ParseRepeatedWithSecondTerm(wayPoints);
	}
	
	public void ParseFactorChain(WayPointList wayPoints)
	{
		ParseFactor(wayPoints);
		
		ParseRepeatedIntervalItems(wayPoints);
	}
	
	public void ParseFactor(WayPointList wayPoints)
	{
		ParseNotPredicateAlternatives(wayPoints);
	}
	
	public void ParseTermAtom(WayPointList wayPoints)
	{
		ParseSubqueryAlternatives(wayPoints);
	}
	
	public void ParseSubqueryOperand(WayPointList wayPoints)
	{
		ParseNineAlternatives313To343(wayPoints);
	}
	
	/// <summary>
	/// Same inner part as ParseHavingClause's closing run: 307, the ordered items, then 308.
	/// </summary>
	public void ParseOverClause(WayPointList wayPoints)
	{
		ParseAlternatives17Or236Or20(wayPoints);
		
		Expect(wayPoints, 307);
		
		ParseOrderedItems(wayPoints);
		
		Expect(wayPoints, 308);
	}
	
	/// <summary>
	/// The additive terms come first, so any repeated 318, 317, 319 group applies to a whole
	/// additive term.
	/// </summary>
	public void ParseExpressionAtom(WayPointList wayPoints)
	{
		ParseAdditiveTerms(wayPoints);
		
		ParseRepeatedGroup318317319(wayPoints);
	}
	
	public void ParseAdditiveTerms(WayPointList wayPoints)
	{
		ParseLiteral(wayPoints);
		
		ParseRepeatedGroup320321(wayPoints);
	}
	
	public void ParseLiteral(WayPointList wayPoints)
	{
		ParseAlternativesWithSuffix318317322(wayPoints);
	}
	
	public void ParseIdentifier7(WayPointList wayPoints)
	{
		ParseOperand(wayPoints);
	}
	
	public void ParseParameterMarker(WayPointList wayPoints)
	{
		ParseBinaryOperator(wayPoints);
	}
	
	/// <summary>
	/// The query primary comes first, followed by the required 307, the inner expression and 308.
	/// </summary>
	public void ParseFilterClause(WayPointList wayPoints)
	{
		ParseQueryPrimary(wayPoints);
		
		Expect(wayPoints, 307);
		
		ParseExpression4(wayPoints);
		
		Expect(wayPoints, 308);
	}
	
	/// <summary>
	/// Requires 287 at the start and 90 at the end; the comma between them is optional.
	/// </summary>
	public void ParseWithinGroup(WayPointList wayPoints)
	{
		Expect(wayPoints, 287);
		
		ParseQualifiedName(wayPoints);
		
		ParseOptionalComma(wayPoints);
		
		Expect(wayPoints, 90);
	}
	
	/// <summary>
	/// Two value expressions separated by a required 21, placed between 307 and 308 after the
	/// leading 332.
	/// </summary>
	public void ParseOrderByClause(WayPointList wayPoints)
	{
		Expect(wayPoints, 332);
		
		Expect(wayPoints, 307);
		
		ParseValueExpression(wayPoints);
		
		Expect(wayPoints, 21);
		
		ParseValueExpression2(wayPoints);
		
		Expect(wayPoints, 308);
	}
	#endregion
}
