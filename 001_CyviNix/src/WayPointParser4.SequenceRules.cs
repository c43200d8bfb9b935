/*
 * Recognises runs of grammar symbols for WayPointParser4 by threading one WayPointList through
 * every rule; each rule reads the list it is given and leaves in it the way points that survive.
 * The choice rules at the top restore a saved copy of the input before each alternative. They
 * enter an alternative only when CheckLAToken accepts it, tag it with AddWayNode using the
 * alternative's index, consume its token with Expect and pool every surviving branch, so several
 * alternatives can stay alive at once rather than the first one winning. The remaining rules are
 * fixed sequences of Expect calls and sub-rules, run in order on the same list. Scratch lists are
 * borrowed from WayPointListCache and handed back in finally blocks.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser4 : BaseParser
{
	/// <summary>
	/// Choice among 31 single-token alternatives, indexed 0 to 30 for AddWayNode in the order
	/// written. Every alternative is tried against the same starting state and all that pass are
	/// merged. If, say, only the checks for 43 and 108 pass, result ends up holding the branch
	/// tagged 1 followed by the branch tagged 4.
	/// </summary>
	protected void ParseComparisonOperators(WayPointList wp)
	{
		// An empty list means no way point reached this rule, so there is nothing to extend and no
		// cache lists are borrowed.
		if (wp.Count == 0)
			return;
		// save holds the incoming way points for the whole method; the outer finally returns it to
		// the cache even if a later call throws.
		WayPointList save = WayPointListCache.Get();
		try
		{
			// Moving rather than copying leaves save as the single starting point that every
			// alternative restores from with CopyFrom.
			save.MoveFrom(wp);
			// result collects the way points of each alternative that passes; it is borrowed after
			// save, so the inner finally puts it back first.
			WayPointList result = WayPointListCache.Get();
			try
			{
				// Each alternative starts from a fresh copy of save, so whatever an earlier
				// alternative's Expect consumed never leaks into the next check.
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{197}))
				{
					// The index passed to AddWayNode is the alternative's position in this choice,
					// so inserting a case in the middle shifts every later index.
					AddWayNode(wp, 0);
					Expect(wp, 197);
					// AddFrom appends instead of replacing, which keeps branches from earlier
					// alternatives alive alongside this one.
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{43}))
				{
					AddWayNode(wp, 1);
					Expect(wp, 43);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{45}))
				{
					AddWayNode(wp, 2);
					Expect(wp, 45);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{179}))
				{
					AddWayNode(wp, 3);
					Expect(wp, 179);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{108}))
				{
					AddWayNode(wp, 4);
					Expect(wp, 108);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{36}))
				{
					AddWayNode(wp, 5);
					Expect(wp, 36);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{11}))
				{
					AddWayNode(wp, 6);
					Expect(wp, 11);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{162}))
				{
					AddWayNode(wp, 7);
					Expect(wp, 162);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{150}))
				{
					AddWayNode(wp, 8);
					Expect(wp, 150);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{106}))
				{
					AddWayNode(wp, 9);
					Expect(wp, 106);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{198}))
				{
					AddWayNode(wp, 10);
					Expect(wp, 198);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{249}))
				{
					AddWayNode(wp, 11);
					Expect(wp, 249);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{113}))
				{
					AddWayNode(wp, 12);
					Expect(wp, 113);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{40}))
				{
					AddWayNode(wp, 13);
					Expect(wp, 40);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{41}))
				{
					AddWayNode(wp, 14);
					Expect(wp, 41);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{293}))
				{
					AddWayNode(wp, 15);
					Expect(wp, 293);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{255}))
				{
					AddWayNode(wp, 16);
					Expect(wp, 255);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{281}))
				{
					AddWayNode(wp, 17);
					Expect(wp, 281);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{154}))
				{
					AddWayNode(wp, 18);
					Expect(wp, 154);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{57}))
				{
					AddWayNode(wp, 19);
					Expect(wp, 57);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{269}))
				{
					AddWayNode(wp, 20);
					Expect(wp, 269);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{273}))
				{
					AddWayNode(wp, 21);
					Expect(wp, 273);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{191}))
				{
					AddWayNode(wp, 22);
					Expect(wp, 191);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{174}))
				{
					AddWayNode(wp, 23);
					Expect(wp, 174);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{72}))
				{
					AddWayNode(wp, 24);
					Expect(wp, 72);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{152}))
				{
					AddWayNode(wp, 25);
					Expect(wp, 152);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{73}))
				{
					AddWayNode(wp, 26);
					Expect(wp, 73);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{153}))
				{
					AddWayNode(wp, 27);
					Expect(wp, 153);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{177}))
				{
					AddWayNode(wp, 28);
					Expect(wp, 177);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{49}))
				{
					AddWayNode(wp, 29);
					Expect(wp, 49);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{239}))
				{
					AddWayNode(wp, 30);
					Expect(wp, 239);
					result.AddFrom(wp);
				}
				// The merged branches become the rule's output in wp; when no check passed, result
				// received nothing, and that is what the caller continues with.
				wp.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(save);
		}
	} // ParseComparisonOperators

	/// <summary>
	/// Same all-alternatives choice as ParseComparisonOperators, over ten single-token cases tagged
	/// 0 to 9. Tokens 321, 322 and 323 are consecutive but are still tested one by one, so each
	/// gets its own AddWayNode index.
	/// </summary>
	protected void ParseAdditiveOperators(WayPointList wp)
	{
		if (wp.Count == 0)
			return;
		WayPointList save = WayPointListCache.Get();
		try
		{
			save.MoveFrom(wp);
			WayPointList result = WayPointListCache.Get();
			try
			{
				// Restoring from save before the first check as well puts every case, the first
				// included, on identical footing.
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{25}))
				{
					AddWayNode(wp, 0);
					Expect(wp, 25);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{156}))
				{
					AddWayNode(wp, 1);
					Expect(wp, 156);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{160}))
				{
					AddWayNode(wp, 2);
					Expect(wp, 160);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{256}))
				{
					AddWayNode(wp, 3);
					Expect(wp, 256);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{60}))
				{
					AddWayNode(wp, 4);
					Expect(wp, 60);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{274}))
				{
					AddWayNode(wp, 5);
					Expect(wp, 274);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{109}))
				{
					AddWayNode(wp, 6);
					Expect(wp, 109);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{321}))
				{
					AddWayNode(wp, 7);
					Expect(wp, 321);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{322}))
				{
					AddWayNode(wp, 8);
					Expect(wp, 322);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{323}))
				{
					AddWayNode(wp, 9);
					Expect(wp, 323);
					result.AddFrom(wp);
				}
				// Hands back the pooled branches; result then goes back to the cache in the
				// finally.
				wp.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(save);
		}
	} // ParseAdditiveOperators

	/// <summary>
	/// Optional part built from two branches that both survive. save is a copy of the input
	/// standing for the skipped branch, wp carries the branch that goes on through
	/// ParseConcatOperator, and the two are merged at the end.
	/// </summary>
	protected void ParseConcatenationTail(WayPointList wp)
	{
		if (wp.Count == 0)
			return;
		WayPointList save = WayPointListCache.Get();
		try
		{
			// CopyFrom, not MoveFrom, because wp itself must still hold the input for the taken
			// branch below.
			save.CopyFrom(wp);
			// The skipped branch is tagged 0 only when the check on 8, 5, 6 and 7 passes; this
			// check runs on save, so it cannot disturb wp.
			if (CheckLAToken(save, new int[]{8, 5, 6, 7}))
			{
				AddWayNode(save, 0);
			}
			// The taken branch is tagged 1 and its operator parsed only when the check on 313 and
			// 312 passes, the same two tokens ParseConcatOperator accepts.
			if (CheckLAToken(wp, new int[]{313, 312}))
			{
				AddWayNode(wp, 1);
				ParseConcatOperator(wp);
			}
			// Appends the skipped branch to whatever the taken branch left, so the caller sees
			// both possibilities; save is then pooled again in the finally.
			wp.AddFrom(save);
		}
		finally
		{
			WayPointListCache.Put(save);
		}
	} // ParseConcatenationTail

	/// <summary>
	/// Two-way choice between tokens 312 and 313, tagged 0 and 1, built like the larger choices
	/// above.
	/// </summary>
	protected void ParseConcatOperator(WayPointList wp)
	{
		if (wp.Count == 0)
			return;
		WayPointList save = WayPointListCache.Get();
		try
		{
			save.MoveFrom(wp);
			WayPointList result = WayPointListCache.Get();
			try
			{
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{312}))
				{
					AddWayNode(wp, 0);
					Expect(wp, 312);
					result.AddFrom(wp);
				}
				wp.CopyFrom(save);
				if (CheckLAToken(wp, new int[]{313}))
				{
					AddWayNode(wp, 1);
					Expect(wp, 313);
					result.AddFrom(wp);
				}
				// Both alternatives can contribute, and their union replaces the input in wp.
				wp.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(save);
		}
	} // ParseConcatOperator

	/// <summary>
	/// The table expression runs first and ParseOptional301 continues from the way points it
	/// leaves, so swapping the calls changes what input is accepted.
	/// </summary>
	public void ParseStatementHead(WayPointList wp)
	{
		ParseTableExpression(wp);
		ParseOptional301(wp);
	} // ParseStatementHead

	/// <summary>
	/// Four sub-rules applied in order to one shared list; each call's output is the next call's
	/// input.
	/// </summary>
	public void ParseTableExpression(WayPointList wp)
	{
		ParseOptional302Or236ThenOptional295(wp);
		ParseUnaryOperand2(wp);
		ParseOptional186Chain(wp);
		ParseOptional301Alt(wp);
	} // ParseTableExpression

	/// <summary>
	/// Expect on 295 runs before the nested rules, which then work on whatever it leaves in wp.
	/// </summary>
	public void ParseParenthesizedList2(WayPointList wp)
	{
		Expect(wp, 295);
		ParseCaseExpression(wp);
		ParseRepeated10Sequence(wp);
	} // ParseParenthesizedList2

	public void ParseUnaryOperand2(WayPointList wp)
	{
		ParseLiteralOperand(wp);
		ParseRepeated138102276(wp);
	} // ParseUnaryOperand2

	/// <summary>
	/// Requires 186 then 33 before the sort key list; ParseFromTail has the same two-token lead-in
	/// with 124 in place of 186.
	/// </summary>
	public void ParseBracketedArgument(WayPointList wp)
	{
		Expect(wp, 186);
		Expect(wp, 33);
		ParseSortKeyList(wp);
		ParseRepeated10WithQq(wp);
	} // ParseBracketedArgument

	/// <summary>
	/// After the identifier and the optional block, tokens 19 and 302 are expected unconditionally,
	/// and the value is closed by 303; ParseInsertTail uses the same 302, value, 303 shape.
	/// </summary>
	public void ParseCaseExpression(WayPointList wp)
	{
		ParseIdentifierReference(wp);
		ParseOptional19Then302Block(wp);
		Expect(wp, 19);
		Expect(wp, 302);
		ParseSimpleValue(wp);
		Expect(wp, 303);
	} // ParseCaseExpression

	public void ParseOperandChain(WayPointList wp)
	{
		ParseLeadingOperand(wp);
		ParseRepeated10WithQn(wp);
	} // ParseOperandChain

	public void ParseLeadingOperand(WayPointList wp)
	{
		ParseChoice25To3(wp);
	} // ParseLeadingOperand

	public void ParseIdentifierReference(WayPointList wp)
	{
		ParseChoice3Or4Or25Group(wp);
	} // ParseIdentifierReference

	public void ParseSimpleValue(WayPointList wp)
	{
		ParseUnaryOperand2(wp);
		ParseOptional186Alt(wp);
	} // ParseSimpleValue

	/// <summary>
	/// An expression list followed by two optional parts, kept in this order because each reads the
	/// way points the previous call leaves.
	/// </summary>
	public void ParseSortKeyList(WayPointList wp)
	{
		ParseExpressionList(wp);
		ParseOptional304Or305(wp);
		ParseOptional306(wp);
	} // ParseSortKeyList

	public void ParseExpressionList(WayPointList wp)
	{
		ParseColumnDefinitions(wp);
	} // ParseExpressionList

	public void ParseLiteralOperand(WayPointList wp)
	{
		ParseOptional236Or302(wp);
	} // ParseLiteralOperand

	/// <summary>
	/// One required condition followed by four optional clauses, called every time in the order
	/// 117, 292, 124, 126.
	/// </summary>
	public void ParseJoinClause(WayPointList wp)
	{
		ParseOnCondition(wp);
		ParseOptional117(wp);
		ParseOptional292(wp);
		ParseOptional124(wp);
		ParseOptional126(wp);
	} // ParseJoinClause

	public void ParseOnCondition(WayPointList wp)
	{
		Expect(wp, 236);
		ParseOptional12Or91(wp);
		ParsePredicateTail2(wp);
	} // ParseOnCondition

	public void ParseKeywordTail(WayPointList wp)
	{
		Expect(wp, 117);
		ParseOptionalLargeSet(wp);
	} // ParseKeywordTail

	/// <summary>
	/// Starts with ParseSetClause, so this rule and ParseSetClause share one item grammar before
	/// ParseRepeated185 runs.
	/// </summary>
	public void ParseHavingClause(WayPointList wp)
	{
		ParseSetClause(wp);
		ParseRepeated185(wp);
	} // ParseHavingClause

	public void ParseFromTail(WayPointList wp)
	{
		Expect(wp, 124);
		Expect(wp, 33);
		ParseExpressionList(wp);
		ParseRepeated10Alt(wp);
	} // ParseFromTail

	public void ParsePredicateTail2(WayPointList wp)
	{
		ParseOptionalBigSet(wp);
	} // ParsePredicateTail2

	public void ParseSubqueryClause(WayPointList wp)
	{
		ParseOptionalLeadingClauses(wp);
	} // ParseSubqueryClause

	public void ParseSelectAlias(WayPointList wp)
	{
		ParseTerminatedClauseA(wp);
		ParseIdentifierReference(wp);
	} // ParseSelectAlias

	public void ParseGroupByClause(WayPointList wp)
	{
		ParseGroupItem(wp);
		ParseRepeatedConditionItems(wp);
	} // ParseGroupByClause

	public void ParseGroupItem(WayPointList wp)
	{
		ParseBranchingClause302(wp);
	} // ParseGroupItem

	public void ParseOrderByItem(WayPointList wp)
	{
		ParseAlternativeWith10Or64(wp);
	} // ParseOrderByItem

	public void ParseLimitClause(WayPointList wp)
	{
		ParseOptionalToken19Tail(wp);
		ParseIdentifierReference(wp);
	} // ParseLimitClause

	public void ParseOffsetClause(WayPointList wp)
	{
		ParseOptionalBranchClause(wp);
	} // ParseOffsetClause

	public void ParseFetchClause(WayPointList wp)
	{
		ParseAlternativeFiveToEight(wp);
	} // ParseFetchClause

	public void ParseUnionClause(WayPointList wp)
	{
		ParseExpressionList(wp);
		ParseRepeatedTenItemsAlt(wp);
	} // ParseUnionClause

	public void ParseSetClause(WayPointList wp)
	{
		ParseSetItem(wp);
		ParseRepeatedFifteenItems(wp);
	} // ParseSetClause

	public void ParseSetItem(WayPointList wp)
	{
		ParseUnaryOperand(wp);
	} // ParseSetItem

	public void ParseAssignment(WayPointList wp)
	{
		ParseCallOrSubquery(wp);
	} // ParseAssignment

	public void ParseValuesClause(WayPointList wp)
	{
		ParseComparisonOperator(wp);
	} // ParseValuesClause

	public void ParseInsertTail(WayPointList wp)
	{
		ParseTestKeyword(wp);
		Expect(wp, 302);
		ParseSimpleValue(wp);
		Expect(wp, 303);
	} // ParseInsertTail

	/// <summary>
	/// Two groups of the same shape separated by token 190; each group is 302, an expression list,
	/// 10, another expression list and 303, so ParseExpressionList runs four times on the shared
	/// list.
	/// </summary>
	public void ParseCreateTableBody(WayPointList wp)
	{
		Expect(wp, 302);
		ParseExpressionList(wp);
		Expect(wp, 10);
		ParseExpressionList(wp);
		Expect(wp, 303);
		Expect(wp, 190);
		Expect(wp, 302);
		ParseExpressionList(wp);
		Expect(wp, 10);
		ParseExpressionList(wp);
		Expect(wp, 303);
	} // ParseCreateTableBody

	public void ParseColumnDefinitions(WayPointList wp)
	{
		ParseColumnDefinition(wp);
		ParseOrderItemList(wp);
	} // ParseColumnDefinitions

	public void ParseColumnDefinition(WayPointList wp)
	{
		ParseColumnType(wp);
		ParseGroupItemList(wp);
	} // ParseColumnDefinition

	public void ParseColumnType(WayPointList wp)
	{
		ParseLeadingModifiers(wp);
	} // ParseColumnType

	public void ParseConstraint(WayPointList wp)
	{
		ParseStatementBody(wp);
	} // ParseConstraint

	public void ParseDefaultValue(WayPointList wp)
	{
		ParseComparisonOperator2(wp);
	} // ParseDefaultValue

	public void ParseNullability(WayPointList wp)
	{
		ParseDelimitedItem(wp);
		ParseIdentifierReference(wp);
	} // ParseNullability

	/// <summary>
	/// The projection is enclosed between 302 and 303 and is parsed only after the source rule has
	/// run.
	/// </summary>
	public void ParseIndexList(WayPointList wp)
	{
		ParseFromSource13(wp);
		Expect(wp, 302);
		ParseProjection(wp);
		Expect(wp, 303);
	} // ParseIndexList

	public void ParseBetweenRange2(WayPointList wp)
	{
		Expect(wp, 38);
		ParseUnionQuery(wp);
		ParseOptionalBeforeAfterTerm(wp);
		Expect(wp, 98);
	} // ParseBetweenRange2

	/// <summary>
	/// As in ParseInPredicate and ParseIsPredicate, the inner part sits between 302 and 303; here
	/// token 19 splits it into an expression list and a window spec.
	/// </summary>
	public void ParseLikePattern(WayPointList wp)
	{
		Expect(wp, 39);
		Expect(wp, 302);
		ParseExpressionList(wp);
		Expect(wp, 19);
		ParseWindowSpec(wp);
		Expect(wp, 303);
	} // ParseLikePattern

	public void ParseNotModifier(WayPointList wp)
	{
		ParseIsPredicate(wp);
	} // ParseNotModifier

	/// <summary>
	/// Two expression lists separated by 117 inside 302 and 303, with an optional trailing term
	/// parsed before the closing token.
	/// </summary>
	public void ParseInPredicate(WayPointList wp)
	{
		Expect(wp, 255);
		Expect(wp, 302);
		ParseExpressionList(wp);
		Expect(wp, 117);
		ParseExpressionList(wp);
		ParseOptionalBeforeOrWithTerm(wp);
		Expect(wp, 303);
	} // ParseInPredicate

	/// <summary>
	/// Shares the 117 separator and the 302 and 303 pair with ParseInPredicate, but starts with 108
	/// and puts ParseNullTest2 on the left.
	/// </summary>
	public void ParseIsPredicate(WayPointList wp)
	{
		Expect(wp, 108);
		Expect(wp, 302);
		ParseNullTest2(wp);
		Expect(wp, 117);
		ParseExpressionList(wp);
		Expect(wp, 303);
	} // ParseIsPredicate

	public void ParseNullTest2(WayPointList wp)
	{
		ParseAlternativeSetOne(wp);
	} // ParseNullTest2

	public void ParseExistsClause(WayPointList wp)
	{
		ParseAlternativeSetTwo(wp);
	} // ParseExistsClause

	public void ParseAllAnyClause(WayPointList wp)
	{
		ParseEitherOfTwoTokens(wp);
	} // ParseAllAnyClause

	public void ParseCastTarget(WayPointList wp)
	{
		ParseFiveWayAlternatives(wp);
	} // ParseCastTarget

	/// <summary>
	/// ParseFunctionCall2 and ParseAliasedArgument both delegate to ParseArgumentList2, so a change
	/// there alters both; ParseNamedArgument reaches it after token 50.
	/// </summary>
	public void ParseFunctionCall2(WayPointList wp)
	{
		ParseArgumentList2(wp);
	} // ParseFunctionCall2

	/// <summary>
	/// The repeated expression part comes first, and an identifier reference ends the list.
	/// </summary>
	public void ParseArgumentList2(WayPointList wp)
	{
		ParseRepeatedExpression(wp);
		ParseIdentifierReference(wp);
	} // ParseArgumentList2

	public void ParseWindowSpec(WayPointList wp)
	{
		ParseAlternativeChainOne(wp);
	} // ParseWindowSpec

	public void ParseFrameBound(WayPointList wp)
	{
		ParseSevenWayAlternatives(wp);
	} // ParseFrameBound

	public void ParseIntervalUnit(WayPointList wp)
	{
		Expect(wp, 228);
		ParseUnionQuery2(wp);
	} // ParseIntervalUnit

	/// <summary>
	/// Token 208 comes first, then a call between 302 and 303; ParseOptionalTailThree runs only
	/// after the closing token.
	/// </summary>
	public void ParseTrimSpec(WayPointList wp)
	{
		Expect(wp, 208);
		Expect(wp, 302);
		ParseFunctionCall3(wp);
		Expect(wp, 303);
		ParseOptionalTailThree(wp);
	} // ParseTrimSpec

	public void ParseCollateClause(WayPointList wp)
	{
		ParseSixWayAlternatives(wp);
	} // ParseCollateClause

	public void ParseAliasedArgument(WayPointList wp)
	{
		ParseArgumentList2(wp);
	} // ParseAliasedArgument

	public void ParseNamedArgument(WayPointList wp)
	{
		Expect(wp, 50);
		ParseArgumentList2(wp);
	} // ParseNamedArgument

	/// <summary>
	/// Last rule of the set, passing the list straight to ParseSevenWayKeywordAlternatives.
	/// </summary>
	public void ParseTypeSuffix(WayPointList wp)
	{
		ParseSevenWayKeywordAlternatives(wp);
	} // ParseTypeSuffix
} // WayPointParser4
