/*
 * Parses a query grammar in two styles within one parser. The WayPointList rules advance every
 * live parse position at once: each rule passes the same list through its sub-rules in order, and
 * the two alternatives methods branch the list, keeping each position that any single-token
 * alternative can take and tagging it with that alternative's index through AddWayNode. The
 * methods without a list argument build SQLSelectStatement trees instead. At each choice point
 * they branch on GetWayNode().Data, consume tokens with Get and fill the statement, order-by,
 * subquery and select-clause objects. Every switch throws an exception with the message "dyn is
 * not true" for a value it does not list.
 */
namespace CyviNix.SyveVio
{

internal partial class UniversalExpressionParser : CyviNix.SyveVio.BaseParser
{

	/// <summary>
	/// Branches every position in a over 25 single-token alternatives and merges the results. Each
	/// alternative is tried from the same starting set. For example, if a holds one position whose
	/// lookahead is token 111, only that test passes, so a ends with one position tagged with
	/// alternative 2 and moved past the token.
	/// </summary>
	protected void ParseKeywordAlternatives(CyviNix.SyveVio.WayPointList a)
	{
		// An empty set has nothing to extend, so the method returns before taking any list from
		// the cache.
		if (a.Count == 0)
		{
			return;
		}
		// b keeps the starting positions for the whole method. Both cached lists are returned in
		// finally blocks, so an exception thrown by Expect still hands them back.
		var b = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			b.MoveFrom(a);
			// c gathers the positions produced by every matching alternative.
			var c = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				// Reset a to the starting set before each test, because the previous alternative's
				// AddWayNode and Expect advanced it. Without the reset, later alternatives would
				// be tried from the wrong positions.
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{109}))
				{
					AddWayNode(a, 0);
					Expect(a, 109);
					// c.AddFrom adds this alternative's advanced positions to c, so several
					// alternatives can contribute positions for the same input.
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{110}))
				{
					AddWayNode(a, 1);
					Expect(a, 110);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{111}))
				{
					AddWayNode(a, 2);
					Expect(a, 111);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{112}))
				{
					AddWayNode(a, 3);
					Expect(a, 112);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{113}))
				{
					AddWayNode(a, 4);
					Expect(a, 113);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{114}))
				{
					AddWayNode(a, 5);
					Expect(a, 114);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{107}))
				{
					AddWayNode(a, 6);
					Expect(a, 107);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{115}))
				{
					AddWayNode(a, 7);
					Expect(a, 115);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{116}))
				{
					AddWayNode(a, 8);
					Expect(a, 116);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{117}))
				{
					AddWayNode(a, 9);
					Expect(a, 117);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{118}))
				{
					AddWayNode(a, 10);
					Expect(a, 118);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{119}))
				{
					AddWayNode(a, 11);
					Expect(a, 119);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{46}))
				{
					AddWayNode(a, 12);
					Expect(a, 46);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{47}))
				{
					AddWayNode(a, 13);
					Expect(a, 47);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{120}))
				{
					AddWayNode(a, 14);
					Expect(a, 120);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{121}))
				{
					AddWayNode(a, 15);
					Expect(a, 121);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{73}))
				{
					AddWayNode(a, 16);
					Expect(a, 73);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{74}))
				{
					AddWayNode(a, 17);
					Expect(a, 74);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{122}))
				{
					AddWayNode(a, 18);
					Expect(a, 122);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{75}))
				{
					AddWayNode(a, 19);
					Expect(a, 75);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{72}))
				{
					AddWayNode(a, 20);
					Expect(a, 72);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{105}))
				{
					AddWayNode(a, 21);
					Expect(a, 105);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{71}))
				{
					AddWayNode(a, 22);
					Expect(a, 71);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{123}))
				{
					AddWayNode(a, 23);
					Expect(a, 123);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{124}))
				{
					AddWayNode(a, 24);
					Expect(a, 124);
					c.AddFrom(a);
				}
				// a is rebuilt from c and not from b, so positions that matched no alternative are
				// not carried over.
				a.MoveFrom(c);
			}
			finally
			{
				// c is returned before b, the reverse of the order in which they were taken.
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(c);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(b);
		}

	}


	/// <summary>
	/// Uses the same branching scheme as ParseKeywordAlternatives, over seven single-token
	/// alternatives. The index given to AddWayNode is the alternative's position in this sequence,
	/// not its token kind: token 14 is alternative 1 and token 13 is alternative 2.
	/// </summary>
	protected void ParseOperatorAlternatives(CyviNix.SyveVio.WayPointList a)
	{
		if (a.Count == 0)
		{
			return;
		}
		var b = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			b.MoveFrom(a);
			var c = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{12}))
				{
					AddWayNode(a, 0);
					Expect(a, 12);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{14}))
				{
					AddWayNode(a, 1);
					Expect(a, 14);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{13}))
				{
					AddWayNode(a, 2);
					Expect(a, 13);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{15}))
				{
					AddWayNode(a, 3);
					Expect(a, 15);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{16}))
				{
					AddWayNode(a, 4);
					Expect(a, 16);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{54}))
				{
					AddWayNode(a, 5);
					Expect(a, 54);
					c.AddFrom(a);
				}
				a.CopyFrom(b);
				if (CheckLAToken(a, new int[]{55}))
				{
					AddWayNode(a, 6);
					Expect(a, 55);
					c.AddFrom(a);
				}
				// As above, a keeps only the positions of the alternatives that matched.
				a.MoveFrom(c);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(c);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(b);
		}

	}
	/// <summary>
	/// Sequence rules like this one pass the same list to each step in order, so each step starts
	/// from all the positions the previous step left.
	/// </summary>
	public void ParseQuery(CyviNix.SyveVio.WayPointList a)
	{
		ParseUnionList(a);
		ParseOptional22Clause(a);
	}

	public void ParseUnionList(CyviNix.SyveVio.WayPointList a)
	{
		ParseUnionTerm(a);
		ParseOptional23Clause(a);
		ParseOptionalSetClause22(a);
	}

	public void ParseUnionTerm(CyviNix.SyveVio.WayPointList a)
	{
		ParseSelectBase(a);
		ParseRepeatedClauseGroup(a);
	}

	/// <summary>
	/// The two fixed tokens are checked before the tail rule runs, so a position that lacks either
	/// token never reaches ParseSelectTail.
	/// </summary>
	public void ParseCommaSeparatedList(CyviNix.SyveVio.WayPointList a)
	{
		Expect(a, 23);
		Expect(a, 24);
		ParseSelectTail(a);
		ParseRepeatedElement11(a);
	}

	public void ParseIntersectTerm(CyviNix.SyveVio.WayPointList a)
	{
		ParseUnionTerm(a);
		ParseOptionalDtdClause(a);
	}

	public void ParseSelectTail(CyviNix.SyveVio.WayPointList a)
	{
		ParseTableReference(a);
		ParseOptionalPairClause(a);
	}

	/// <summary>
	/// This single step is the route to ParseValueExpression2 for ParseSelectTail,
	/// ParseOptionalAlias2, ParseIdentifierList, ParseExistsClause and ParseSearchedCase, so a
	/// change here affects all of them.
	/// </summary>
	public void ParseTableReference(CyviNix.SyveVio.WayPointList a)
	{
		ParseValueExpression2(a);
	}

	public void ParseSelectBase(CyviNix.SyveVio.WayPointList a)
	{
		ParseOptionalBracketedGroup(a);
	}

	public void ParseJoinChain(CyviNix.SyveVio.WayPointList a)
	{
		ParseListElement(a);
		ParseOptional42Clause(a);
		ParseOptional33Clause(a);
		ParseOptional37Clause(a);
		ParseOptional34Clause(a);
	}

	public void ParseListElement(CyviNix.SyveVio.WayPointList a)
	{
		Expect(a, 35);
		ParseEitherOf30Or36(a);
		ParseExpressionWrapper(a);
	}

	public void ParseBracketedList(CyviNix.SyveVio.WayPointList a)
	{
		Expect(a, 42);
		ParseOptionalOperandSet(a);
	}

	public void ParseTableSource(CyviNix.SyveVio.WayPointList a)
	{
		ParseNumericExpression(a);
		ParseRepeatedClause51(a);
	}

	/// <summary>
	/// Has the same shape as ParseCommaSeparatedList, with token 37 in place of 23 and a different
	/// repeated-element rule at the end.
	/// </summary>
	public void ParseOptionalAlias2(CyviNix.SyveVio.WayPointList a)
	{
		Expect(a, 37);
		Expect(a, 24);
		ParseTableReference(a);
		ParseRepeatedElement11Alt(a);
	}

	public void ParseExpressionWrapper(CyviNix.SyveVio.WayPointList a)
	{
		ParseOptionalExpression(a);
	}

	public void ParseCondition(CyviNix.SyveVio.WayPointList a)
	{
		ParseSelectClauseGroup(a);
	}

	public void ParsePredicate2(CyviNix.SyveVio.WayPointList a)
	{
		ParseOptionalSortOrder(a);
	}

	public void ParseComparison(CyviNix.SyveVio.WayPointList a)
	{
		ParseOptionalTrailer(a);
		ParseCastOperand(a);
	}

	public void ParseArithmetic(CyviNix.SyveVio.WayPointList a)
	{
		ParseTerm(a);
		ParseRepeatedSetItems(a);
	}

	public void ParseTerm(CyviNix.SyveVio.WayPointList a)
	{
		ParseParenthesizedWayPoints(a);
	}

	public void ParseUnaryOperand(CyviNix.SyveVio.WayPointList a)
	{
		ParseStatementWayPoints(a);
	}

	public void ParseFunctionCall2(CyviNix.SyveVio.WayPointList a)
	{
		ParseOptionalTerminalGroup(a);
		ParseCastOperand(a);
	}

	public void ParseLiteralList(CyviNix.SyveVio.WayPointList a)
	{
		ParseExpressionWayPoints(a);
	}

	/// <summary>
	/// Shared tail of ParseComparison, ParseFunctionCall2, ParseIsNullClause and ParseTypeCast, so
	/// all four end with ParseBracketedOperators.
	/// </summary>
	public void ParseCastOperand(CyviNix.SyveVio.WayPointList a)
	{
		ParseBracketedOperators(a);
	}

	public void ParseTerminator(CyviNix.SyveVio.WayPointList a)
	{
		Expect(a, 9);
	}

	public void ParseIdentifierList(CyviNix.SyveVio.WayPointList a)
	{
		ParseTableReference(a);
		ParseSecondCommaSeparatedItems(a);
	}

	public void ParseNumericExpression(CyviNix.SyveVio.WayPointList a)
	{
		ParseParenthesizedValue(a);
		ParseRepeatedKeywordItems(a);
	}

	public void ParseParenthesizedValue(CyviNix.SyveVio.WayPointList a)
	{
		ParseCheckedPredicate(a);
	}

	public void ParseUnaryMinus(CyviNix.SyveVio.WayPointList a)
	{
		ParseSearchCondition(a);
	}

	public void ParseLikeOperand(CyviNix.SyveVio.WayPointList a)
	{
		ParseComparisonOperator(a);
	}

	/// <summary>
	/// Tokens 31 and 32 enclose the inner rule here, as they do in ParseInClause, ParseExistsClause
	/// and ParseSearchedCase.
	/// </summary>
	public void ParseParenthesizedList2(CyviNix.SyveVio.WayPointList a)
	{
		ParseJoinType(a);
		Expect(a, 31);
		ParseIntersectTerm(a);
		Expect(a, 32);
	}

	public void ParseValueExpression2(CyviNix.SyveVio.WayPointList a)
	{
		ParseSimpleValue(a);
		ParseAdditiveChain(a);
	}

	public void ParseSimpleValue(CyviNix.SyveVio.WayPointList a)
	{
		ParseLiteralValue(a);
		ParseMultiplicativeChain(a);
	}

	public void ParseLiteralValue(CyviNix.SyveVio.WayPointList a)
	{
		ParseConcatenationTail(a);
	}

	public void ParseCaseClause(CyviNix.SyveVio.WayPointList a)
	{
		ParseValueExpression(a);
	}

	public void ParseBetweenClause2(CyviNix.SyveVio.WayPointList a)
	{
		ParseComparisonOperator2(a);
	}

	public void ParseIsNullClause(CyviNix.SyveVio.WayPointList a)
	{
		ParseConcatenation(a);
		ParseCastOperand(a);
	}

	public void ParseInClause(CyviNix.SyveVio.WayPointList a)
	{
		ParseUnaryOperation(a);
		Expect(a, 31);
		ParsePredicate(a);
		Expect(a, 32);
	}

	/// <summary>
	/// The opening token 107 is also alternative 6 in ParseKeywordAlternatives.
	/// </summary>
	public void ParseExistsClause(CyviNix.SyveVio.WayPointList a)
	{
		Expect(a, 107);
		Expect(a, 31);
		ParseTableReference(a);
		Expect(a, 42);
		ParseTableReference(a);
		ParseOptionalArgument(a);
		Expect(a, 32);
	}

	public void ParseCaseWhen(CyviNix.SyveVio.WayPointList a)
	{
		Expect(a, 76);
		ParseRangePredicate(a);
		ParseOptionalSignedOperand(a);
		Expect(a, 80);
	}

	public void ParseSearchedCase(CyviNix.SyveVio.WayPointList a)
	{
		Expect(a, 106);
		Expect(a, 31);
		ParseTableReference(a);
		Expect(a, 41);
		ParseSubQueryOperand(a);
		Expect(a, 32);
	}

	public void ParseDateLiteral(CyviNix.SyveVio.WayPointList a)
	{
		ParseUnaryOperator(a);
	}

	public void ParseIntervalLiteral(CyviNix.SyveVio.WayPointList a)
	{
		ParseTypeCast(a);
	}

	public void ParseTypeCast(CyviNix.SyveVio.WayPointList a)
	{
		ParseItemList(a);
		ParseCastOperand(a);
	}

	public void ParseSubQueryOperand(CyviNix.SyveVio.WayPointList a)
	{
		ParseSignedExpression(a);
	}

	public void ParseAggregateCall(CyviNix.SyveVio.WayPointList a)
	{
		ParseDateLiteral(a);
		ParseBracketedValue(a);
	}

	public void ParseWindowSpec(CyviNix.SyveVio.WayPointList a)
	{
		ParseKeywordChoice(a);
	}

	public void ParseNullValue(CyviNix.SyveVio.WayPointList a)
	{
		ParseJoinOrderChoice(a);
	}

	/// <summary>
	/// Delegates to the branching method, so this rule can leave a holding positions from several
	/// alternatives at once.
	/// </summary>
	public void ParseSortedSelect(CyviNix.SyveVio.WayPointList a)
	{
		ParseKeywordAlternatives(a);
	}

	public void ParseSortedWay(CyviNix.SyveVio.WayPointList a)
	{
		ParseOperatorAlternatives(a);
	}

	/// <summary>
	/// After the body, one more token is consumed when GetWayNode().Data is 1, on top of the
	/// optional token the body may already consume.
	/// </summary>
	public void ParseSelectStatement()
	{
		CyviNix.SyveVio.SQLSelectStatement a;
		ParseSelectStatementBody(out a);
		if(GetWayNode().Data == 1)
		{
			Get();
		}
	}

	public void ParseSelectStatementBody(out CyviNix.SyveVio.SQLSelectStatement a)
	{
		// The statement is created first so that ParseSubQueryExpressions can fill it and
		// ParseOrderByClause can write its OrderBy field through out. When the decision is not 1,
		// OrderBy keeps whatever the constructor set.
		a = new CyviNix.SyveVio.SQLSelectStatement(SQLContext);
		ParseSubQueryExpressions(a);
		if(GetWayNode().Data == 1)
		{
			ParseOrderByClause(out a.OrderBy);
		}
		if(GetWayNode().Data == 1)
		{
			Get();
		}
	}

	/// <summary>
	/// Reads a chain of subquery expressions joined by operator tokens. An expression that comes
	/// back null is skipped, so a can hold fewer items than were parsed.
	/// </summary>
	public void ParseSubQueryExpressions(CyviNix.SyveVio.SQLSubQueryExpressions a)
	{
		CyviNix.SyveVio.SQLSubQueryExpression b;
		ParseSubQueryExpression(out b);
		if(b != null)
		{
			a.Add(b);
		}
		// Each pass handles one operator and the expression after it, and passes continue while
		// GetWayNode().Data is 1.
		while(GetWayNode().Data == 1)
		{
			// Each of the three listed cases consumes one token with Get, and any other value
			// throws.
			switch(GetWayNode().Data)
			{
				case 0:
				Get();
				break;
				case 1:
				Get();
				break;
				case 2:
				Get();
				break;
				default:
				throw new System.Exception("dyn is not true");
				
			}
			// Read after Get, so d is the text of currentToken at that point; it becomes the
			// UnionOperator of the expression that follows.
			var d = currentToken.Text2;
			var c = false;
			// An optional extra token sets c, which is later stored as that expression's All flag.
			if(GetWayNode().Data == 1)
			{
				Get();
				c = true;
			}
			ParseSubQueryExpression(out b);
			if(b != null)
			{
				a.Add(b);
				// The operator and flag go on the right-hand expression, so the first expression
				// in a never receives them.
				b.UnionOperator = d;
				b.All = c;
			}
		}
	}

	public void ParseOrderByClause(out CyviNix.SyveVio.SQLOrderByClause a)
	{
		// The two Get calls consume the clause's two leading tokens. At least one item is always
		// read, and then one more after each separator token while Data is 1.
		a = new CyviNix.SyveVio.SQLOrderByClause(SQLContext);
		Get();
		Get();
		CyviNix.SyveVio.SQLOrderByItem b;
		ParseOrderByItem(out b);
		a.Add(b);
		while(GetWayNode().Data == 1)
		{
			Get();
			ParseOrderByItem(out b);
			a.Add(b);
		}
	}

	public void ParseSubSelectStatement(out CyviNix.SyveVio.SQLSubSelectStatement a)
	{
		a = new CyviNix.SyveVio.SQLSubSelectStatement(SQLContext);
		ParseSubQueryExpressions(a);
		if(GetWayNode().Data == 1)
		{
			ParseOrderByClause(out a.OrderBy);
		}
	}

	public void ParseOrderByItem(out CyviNix.SyveVio.SQLOrderByItem a)
	{
		a = new CyviNix.SyveVio.SQLOrderByItem(SQLContext);
		ParseExpressionItem(out a.Expression);
		// Sort changes only in case 1, where it becomes Desc. Case 0 consumes its token and
		// returns, leaving Sort as the constructor set it, as does a decision other than 1.
		if(GetWayNode().Data == 1)
		{
			switch(GetWayNode().Data)
			{
				case 0:
				Get();
				return;
				case 1:
				Get();
				break;
				default:
				throw new System.Exception("dyn is not true");
				
			}
			a.Sort = CyviNix.SyveVio.SQLOrderByOrders.Desc;
		}
	}

	public void ParseExpressionItem(out CyviNix.SyveVio.SQLExpressionItem a)
	{
		ParseLogicalExpression2(out a);
	}

	public void ParseSubQueryExpression(out CyviNix.SyveVio.SQLSubQueryExpression a)
	{
		// a is set to null first so the out parameter is assigned on every path, including the one
		// where the switch throws.
		CyviNix.SyveVio.SQLSubQueryExpression b = null;
		a = b;
		switch(GetWayNode().Data)
		{
			// Case 0 is a plain select. Case 1 consumes an opening token, parses a nested chain
			// and then consumes one closing token with the final Get.
			case 0:
			ParseSubQuerySelect(out a);
			return;
			case 1:
			Get();
			break;
			default:
			throw new System.Exception("dyn is not true");
			
		}
		// The nested chain is itself an SQLSubQueryExpressions, which the assignment to a shows is
		// also an SQLSubQueryExpression, so chains can nest to any depth.
		var c = new CyviNix.SyveVio.SQLSubQueryExpressions(SQLContext);
		a = c;
		ParseSubQueryExpressions(c);
		Get();
	}

	public void ParseSubQuerySelect(out CyviNix.SyveVio.SQLSubQueryExpression a)
	{
		// Each of the four optional parts has its own GetWayNode().Data check, in the order From,
		// Where, GroupBy, Having. Where and Having consume one token here before their condition
		// is parsed.
		var b = new CyviNix.SyveVio.SQLSubQuerySelectExpression(SQLContext);
		a = b;
		ParseSelectClause(b);
		if(GetWayNode().Data == 1)
		{
			ParseFromClause(out b.From);
		}
		if(GetWayNode().Data == 1)
		{
			Get();
			ParseOrExpression(out b.Where);
		}
		if(GetWayNode().Data == 1)
		{
			ParseGroupByList(out b.GroupBy);
		}
		if(GetWayNode().Data == 1)
		{
			Get();
			ParseOrExpression(out b.Having);
		}
	}

	public void ParseSelectClause(CyviNix.SyveVio.SQLSubQuerySelectExpression a)
	{
		// After the leading token, a null SelectMode marks the case where no mode token was
		// consumed. The All and Distinct modes each consume their own token first.
		Get();
		switch(GetWayNode().Data)
		{
			case 0:
			a.SelectMode = null;
			break;
			case 1:
			Get();
			a.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeAll(SQLContext);
			break;
			case 2:
			Get();
			a.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeDistinct(SQLContext);
			break;
			default:
			throw new System.Exception("dyn is not true");
			
		}
		ParseSelectItems(out a.SelectItems);
	}

}
}
