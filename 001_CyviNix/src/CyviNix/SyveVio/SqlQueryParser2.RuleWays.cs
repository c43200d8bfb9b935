/*
 * Defines grammar rules as methods that call one another in a fixed order, all sharing one
 * WayPointList, with Expect adding a numbered token to that list between the sub-rule calls.
 * Because each rule is a plain sequence, the order of calls inside a method is the order in which
 * items reach the list. The methods from ParseStatement on work differently: they take no list,
 * look at GetWayNode().Data to choose a branch, call Get() to move past a node, and build
 * SQLSelectStatement, SQLWithClause and SQLOrderByClause objects that share the parser's
 * SQLContext.
 */
using System;

namespace CyviNix.SyveVio
{
	
	internal partial class SqlQueryParser2 : BaseParser
	{
		
		/// <summary>
		/// Runs the item list first, then token 27, then the inner list enclosed by 132 and 133. In
		/// every method here, an Expect of 132 is followed later in the same method by an Expect of
		/// 133, with the enclosed rule called between them, so adding a token inside a pair must
		/// keep that nesting.
		/// </summary>
		public void ParseBracketedList(WayPointList wayPoints)
		{
			ParseItemList(wayPoints);
			Expect(wayPoints, 27);
			Expect(wayPoints, 132);
			ParseInnerList(wayPoints);
			Expect(wayPoints, 133);
		}
		
		public void ParseItemList(WayPointList wayPoints)
		{
			ParseAlternatives4_5_Expression(wayPoints);
		}
		
		/// <summary>
		/// Always parses one item, then calls the two optional clause rules; any skipping is
		/// decided inside those callees, not here.
		/// </summary>
		public void ParseSeparatedItems(WayPointList wayPoints)
		{
			ParseItem(wayPoints);
			ParseOptional45_28Clause(wayPoints);
			ParseOptional135Clause(wayPoints);
		}
		
		/// <summary>
		/// Many rules in this file reuse this entry point. It goes down through ParseExpression7,
		/// ParseTerm and ParseFactor, and each level parses its operand before its trailing chain.
		/// </summary>
		public void ParseItem(WayPointList wayPoints)
		{
			ParseExpression7(wayPoints);
		}
		
		public void ParseOperand(WayPointList wayPoints)
		{
			ParseAlternatives101_132(wayPoints);
		}
		
		/// <summary>
		/// Seven sub-rules run in a fixed order, select list first. Moving one call changes where
		/// its tokens land in the shared list.
		/// </summary>
		public void ParseJoinClause2(WayPointList wayPoints)
		{
			ParseSelectList2(wayPoints);
			ParseOptional54Clause(wayPoints);
			ParseOptional126Clause(wayPoints);
			ParseVersionedOptionalTerm(wayPoints);
			ParseOptionalToken56Clause(wayPoints);
			ParseKeyword57Clause(wayPoints);
			ParseOptionalToken139Clause(wayPoints);
		}
		
		public void ParseSelectList2(WayPointList wayPoints)
		{
			Expect(wayPoints, 101);
			ParseRepeatedToken128List(wayPoints);
			ParseOptionalTokenGroup(wayPoints);
			ParseOrderBy(wayPoints);
		}
		
		public void ParseKeywordClause2(WayPointList wayPoints)
		{
			Expect(wayPoints, 54);
			ParseLookaheadPrefix(wayPoints);
		}
		
		public void ParseTableReference2(WayPointList wayPoints)
		{
			ParseSubQuery3(wayPoints);
			ParseRepeatedClause89(wayPoints);
		}
		
		public void ParseAlias(WayPointList wayPoints)
		{
			ParseBracketedAlternatives(wayPoints);
		}
		
		/// <summary>
		/// Token 56 followed by 31 also opens ParseModelClause's second part (173, 56, then a
		/// 132/133 pair), so these pairs show up in more than one rule.
		/// </summary>
		public void ParseGroupingClause(WayPointList wayPoints)
		{
			Expect(wayPoints, 56);
			Expect(wayPoints, 31);
			ParseItem(wayPoints);
			ParseRepeatedToken131List(wayPoints);
		}
		
		/// <summary>
		/// Ends by delegating to ParseSetExpression, which goes on to ParseFromItem and
		/// ParseHavingClause, so one call here covers a long stretch of the grammar.
		/// </summary>
		public void ParseCondition(WayPointList wayPoints)
		{
			Expect(wayPoints, 139);
			ParseLeadingKeywordSet(wayPoints);
			ParseOptionalLeadingThenClause(wayPoints);
			ParseRepeatedToken150List(wayPoints);
			ParseSetExpression(wayPoints);
		}
		
		public void ParseOperatorExpression(WayPointList wayPoints)
		{
			ParseAlternativeWith156(wayPoints);
			ParseAlternativeWith117Pair(wayPoints);
		}
		
		public void ParseNullTest2(WayPointList wayPoints)
		{
			Expect(wayPoints, 153);
			ParseOptionalEitherToken(wayPoints);
			Expect(wayPoints, 100);
		}
		
		/// <summary>
		/// Reuses the same item-list, 132/ParseInnerList/133 pattern as ParseBracketedList, with
		/// 150 and 86 in place of 27 at the start, and then continues into ParseFromItem.
		/// </summary>
		public void ParseComparison(WayPointList wayPoints)
		{
			Expect(wayPoints, 150);
			ParseItemList(wayPoints);
			Expect(wayPoints, 86);
			Expect(wayPoints, 132);
			ParseInnerList(wayPoints);
			Expect(wayPoints, 133);
			ParseFromItem(wayPoints);
			ParseMandatoryClauseWithWayNode(wayPoints);
		}
		
		public void ParseSetExpression(WayPointList wayPoints)
		{
			ParseOptionalPrefixThen140(wayPoints);
			ParseFromItem(wayPoints);
			ParseOptionalLeadIn141(wayPoints);
			ParseHavingClause(wayPoints);
		}
		
		/// <summary>
		/// Parses two enclosed where-clause groups one after the other: the first comes after 151
		/// and 31, the second after 152. Each group is wrapped in its own 132/133 pair.
		/// </summary>
		public void ParseFromItem(WayPointList wayPoints)
		{
			ParseOptionalPrefixThen189(wayPoints);
			Expect(wayPoints, 151);
			Expect(wayPoints, 31);
			Expect(wayPoints, 132);
			ParseWhereClause(wayPoints);
			Expect(wayPoints, 133);
			Expect(wayPoints, 152);
			Expect(wayPoints, 132);
			ParseWhereClause(wayPoints);
			Expect(wayPoints, 133);
		}
		
		/// <summary>
		/// Opens with 141, runs three sub-rules, and then encloses the group-by items and the
		/// repeated clause list in one 132/133 pair.
		/// </summary>
		public void ParseHavingClause(WayPointList wayPoints)
		{
			Expect(wayPoints, 141);
			ParseAlternativeGroupWithTerminators(wayPoints);
			ParseOptionalGroupPair(wayPoints);
			ParseBracketedRange(wayPoints);
			Expect(wayPoints, 132);
			ParseGroupByItems(wayPoints);
			ParseRepeatedClauseList(wayPoints);
			Expect(wayPoints, 133);
		}
		
		/// <summary>
		/// Two rules nest here: ParseOrderingTerm wraps a literal value and a prefixed list between
		/// 148 and 149. After it, this method expects 147 and finishes with a plain item.
		/// </summary>
		public void ParseGroupByItems(WayPointList wayPoints)
		{
			ParseSelectionAlternatives(wayPoints);
			ParseOrderingTerm(wayPoints);
			ParseOptionalSuffixedClause(wayPoints);
			Expect(wayPoints, 147);
			ParseItem(wayPoints);
		}
		
		public void ParseOrderingTerm(WayPointList wayPoints)
		{
			ParseColumnReference(wayPoints);
			Expect(wayPoints, 148);
			ParseLiteralValue(wayPoints);
			ParseListWithPrefix(wayPoints);
			Expect(wayPoints, 149);
		}
		
		public void ParseColumnReference(WayPointList wayPoints)
		{
			ParseTerminatedItemList(wayPoints);
			ParseOptionalItemWithKeyword(wayPoints);
			ParseKeywordClause(wayPoints);
			ParseBracketedKeyword(wayPoints);
		}
		
		public void ParseLiteralValue(WayPointList wayPoints)
		{
			ParseAlternativeExpressions(wayPoints);
		}
		
		public void ParseHierarchyClause(WayPointList wayPoints)
		{
			Expect(wayPoints, 189);
			Expect(wayPoints, 31);
			ParseParenthesizedList(wayPoints);
		}
		
		/// <summary>
		/// A predicate followed by repeated comma items. ParseFromItem calls this twice, once
		/// inside each of its enclosed groups.
		/// </summary>
		public void ParseWhereClause(WayPointList wayPoints)
		{
			ParsePredicate2(wayPoints);
			ParseRepeatedCommaItems(wayPoints);
		}
		
		public void ParsePredicate2(WayPointList wayPoints)
		{
			ParseItem(wayPoints);
			ParseOptionalAliasedExpression(wayPoints);
		}
		
		public void ParseFunctionCall(WayPointList wayPoints)
		{
			ParseOptionalOperatorTail(wayPoints);
		}
		
		public void ParseOrderBy(WayPointList wayPoints)
		{
			ParseOrChain(wayPoints);
		}
		
		public void ParseInPredicate(WayPointList wayPoints)
		{
			ParseItem(wayPoints);
			ParseAlternativeTail(wayPoints);
		}
		
		public void ParseSubQuery3(WayPointList wayPoints)
		{
			ParseQualifiedName(wayPoints);
			ParseAndTail(wayPoints);
		}
		
		public void ParseQualifiedName(WayPointList wayPoints)
		{
			ParseNegatablePredicate(wayPoints);
		}
		
		public void ParseCastExpression(WayPointList wayPoints)
		{
			ParsePredicate(wayPoints);
		}
		
		public void ParseCaseExpression(WayPointList wayPoints)
		{
			ParseComparisonOperator(wayPoints);
		}
		
		public void ParseParenthesizedTuple(WayPointList wayPoints)
		{
			ParseNullTest(wayPoints);
			Expect(wayPoints, 132);
			ParseExistsOrUnary(wayPoints);
			Expect(wayPoints, 133);
		}
		
		public void ParseUnaryOperator(WayPointList wayPoints)
		{
			ParseQueryStatement(wayPoints);
		}
		
		/// <summary>
		/// Parses exactly two items inside 132/133, with 131 between them, followed by an optional
		/// list before the closing token.
		/// </summary>
		public void ParseAggregate(WayPointList wayPoints)
		{
			Expect(wayPoints, 132);
			ParseItem(wayPoints);
			Expect(wayPoints, 131);
			ParseItem(wayPoints);
			ParseOptionalList(wayPoints);
			Expect(wayPoints, 133);
		}
		
		/// <summary>
		/// The expression levels: ParseExpression7 wraps a term with a comparison chain, and
		/// ParseTerm wraps a factor with an additive chain. Each operand is parsed before the chain
		/// that follows it.
		/// </summary>
		public void ParseExpression7(WayPointList wayPoints)
		{
			ParseTerm(wayPoints);
			ParseComparisonChain(wayPoints);
		}
		
		public void ParseTerm(WayPointList wayPoints)
		{
			ParseFactor(wayPoints);
			ParseAdditiveChain(wayPoints);
		}
		
		public void ParseFactor(WayPointList wayPoints)
		{
			ParseLogicalTerm(wayPoints);
		}
		
		public void ParseConcatenation(WayPointList wayPoints)
		{
			ParseSimpleOperand(wayPoints);
			ParseUnaryChain(wayPoints);
		}
		
		public void ParseSimpleOperand(WayPointList wayPoints)
		{
			ParsePrimaryExpression(wayPoints);
		}
		
		/// <summary>
		/// The enclosed signed term comes after the term suffix. ParseCollectionExpression and
		/// ParseSearchCondition both start with this rule before expecting their own tokens.
		/// </summary>
		public void ParseParenthesizedExpression(WayPointList wayPoints)
		{
			ParseTermSuffix(wayPoints);
			Expect(wayPoints, 132);
			ParseSignedTerm(wayPoints);
			Expect(wayPoints, 133);
		}
		
		public void ParseDateLiteral(WayPointList wayPoints)
		{
			ParseKeywordAlternatives(wayPoints);
		}
		
		public void ParseCollectionExpression(WayPointList wayPoints)
		{
			ParseParenthesizedExpression(wayPoints);
			Expect(wayPoints, 187);
			Expect(wayPoints, 132);
			ParseOptionalCountClause(wayPoints);
			ParseTrailingOptionalGroup(wayPoints);
			Expect(wayPoints, 133);
		}
		
		/// <summary>
		/// Token 193 is expected right after the opening 132, before the optional pair and the
		/// waypoint clause. After the closing 133, the bracketed group with keyword follows outside
		/// the pair.
		/// </summary>
		public void ParseSearchCondition(WayPointList wayPoints)
		{
			ParseParenthesizedExpression(wayPoints);
			Expect(wayPoints, 157);
			Expect(wayPoints, 132);
			Expect(wayPoints, 193);
			ParseOptionalEnclosedPair(wayPoints);
			ParseWayPointClause(wayPoints);
			Expect(wayPoints, 133);
			ParseBracketedGroupWithKeyword(wayPoints);
		}
		
		/// <summary>
		/// The only rule here that is framed by 240 and 242 rather than a 132/133 pair.
		/// </summary>
		public void ParseSampleClause(WayPointList wayPoints)
		{
			Expect(wayPoints, 240);
			ParseRepeatedDottedNames(wayPoints);
			ParseOptionalStarOrKeyword(wayPoints);
			Expect(wayPoints, 242);
		}
		
		/// <summary>
		/// The function-call arguments and the window spec share one 132/133 pair, separated by 27,
		/// the same separator ParseBracketedList uses.
		/// </summary>
		public void ParseConnectClause(WayPointList wayPoints)
		{
			Expect(wayPoints, 221);
			Expect(wayPoints, 132);
			ParseFunctionCallArgs(wayPoints);
			Expect(wayPoints, 27);
			ParseWindowSpec(wayPoints);
			Expect(wayPoints, 133);
		}
		
		/// <summary>
		/// Two items separated by 54 inside the pair, followed by an optional trailing clause.
		/// ParseLockingClause uses the same 54 separator after a sequence reference.
		/// </summary>
		public void ParseStartWithClause(WayPointList wayPoints)
		{
			Expect(wayPoints, 238);
			Expect(wayPoints, 132);
			ParseItem(wayPoints);
			Expect(wayPoints, 54);
			ParseItem(wayPoints);
			ParseOptionalTrailingClause(wayPoints);
			Expect(wayPoints, 133);
		}
		
		public void ParseFetchClause(WayPointList wayPoints)
		{
			Expect(wayPoints, 175);
			Expect(wayPoints, 132);
			ParseItem(wayPoints);
			ParseKeywordPairGroup(wayPoints);
			ParseItem(wayPoints);
			ParseOptionalCloseKeyword(wayPoints);
			Expect(wayPoints, 133);
		}
		
		public void ParseLockingClause(WayPointList wayPoints)
		{
			Expect(wayPoints, 178);
			Expect(wayPoints, 132);
			ParseSequenceReference(wayPoints);
			Expect(wayPoints, 54);
			ParseItem(wayPoints);
			Expect(wayPoints, 133);
		}
		
		public void ParseSubqueryClause(WayPointList wayPoints)
		{
			Expect(wayPoints, 177);
			Expect(wayPoints, 132);
			ParseInnerList(wayPoints);
			Expect(wayPoints, 133);
		}
		
		public void ParseHavingTerm(WayPointList wayPoints)
		{
			Expect(wayPoints, 174);
			Expect(wayPoints, 132);
			ParseItem(wayPoints);
			ParseWayPointClause(wayPoints);
			Expect(wayPoints, 133);
		}
		
		/// <summary>
		/// Two separate enclosed groups: an item with a leading qualifier inside the first, and a
		/// waypoint clause inside the second after 173 and 56.
		/// </summary>
		public void ParseModelClause(WayPointList wayPoints)
		{
			Expect(wayPoints, 172);
			Expect(wayPoints, 132);
			ParseItem(wayPoints);
			ParseLeadingQualifier(wayPoints);
			Expect(wayPoints, 133);
			Expect(wayPoints, 173);
			Expect(wayPoints, 56);
			Expect(wayPoints, 132);
			ParseWayPointClause(wayPoints);
			Expect(wayPoints, 133);
		}
		
		public void ParseSequenceReference(WayPointList wayPoints)
		{
			ParseTrailingAlternatives(wayPoints);
		}
		
		public void ParseIdentifierList(WayPointList wayPoints)
		{
			ParseBoundaryAlternatives(wayPoints);
		}
		
		public void ParseTypeName(WayPointList wayPoints)
		{
			ParseSignAlternatives2(wayPoints);
		}
		
		public void ParseNumericLiteral(WayPointList wayPoints)
		{
			ParseComparisonOperators(wayPoints);
		}
		
		public void ParseStringLiteral(WayPointList wayPoints)
		{
			ParseSelectList(wayPoints);
		}
		
		public void ParseNullableOperand(WayPointList wayPoints)
		{
			ParseOptionalPrefix(wayPoints);
		}
		
		/// <summary>
		/// Three sub-rules in a fixed order, with the item list between the comma-separated list
		/// and the grouping prefix. ParseNullableOperand consists only of this rule.
		/// </summary>
		public void ParseOptionalPrefix(WayPointList wayPoints)
		{
			ParseCommaSeparatedList(wayPoints);
			ParseItemList(wayPoints);
			ParseGroupingPrefix(wayPoints);
		}
		
		public void ParseWindowSpec(WayPointList wayPoints)
		{
			ParseFunctionOrPredicate(wayPoints);
		}
		
		public void ParseMemberAccess(WayPointList wayPoints)
		{
			ParseNumericLiteral(wayPoints);
			ParseBracketedGroupAlt(wayPoints);
		}
		
		public void ParseFrameClause(WayPointList wayPoints)
		{
			ParseSetWithCallAlt(wayPoints);
		}
		
		public void ParseAnalyticFunction(WayPointList wayPoints)
		{
			ParseSetWithChains(wayPoints);
		}
		
		public void ParseDirectiveList(WayPointList wayPoints)
		{
			ParseWayPointSequence(wayPoints);
		}
		
		public void ParseOptionalFlag(WayPointList wayPoints)
		{
			ParseOptionalTerminator2(wayPoints);
			ParseItemList(wayPoints);
			ParseParenthesizedList2(wayPoints);
		}
		
		public void ParsePivotClause(WayPointList wayPoints)
		{
			ParseUnpivotPart(wayPoints);
			ParseRepeatedItems(wayPoints);
		}
		
		public void ParseUnpivotPart(WayPointList wayPoints)
		{
			ParseParenthesizedSubclause(wayPoints);
		}
		
		public void ParseFlashbackClause(WayPointList wayPoints)
		{
			ParseVersionedClause(wayPoints);
		}
		
		public void ParseXmlTable(WayPointList wayPoints)
		{
			ParseComplexStatement(wayPoints);
		}
		
		public void ParseJsonClause(WayPointList wayPoints)
		{
			ParseOptionalSeparator(wayPoints);
			ParseItemList(wayPoints);
		}
		
		public void ParseTemplateClause(WayPointList wayPoints)
		{
			ParseSignedPairOptional(wayPoints);
			Expect(wayPoints, 132);
			ParseItemList(wayPoints);
			Expect(wayPoints, 133);
		}
		
		/// <summary>
		/// The ascending/descending pair is enclosed in 132/133 after token 228 and an optional
		/// prefix/suffix. The versioned bracketed rule follows outside the pair.
		/// </summary>
		public void ParseAssignment(WayPointList wayPoints)
		{
			Expect(wayPoints, 228);
			ParsePrefixSuffixOptional(wayPoints);
			Expect(wayPoints, 132);
			ParseAscDescPair(wayPoints);
			Expect(wayPoints, 133);
			ParseVersionedBracketed(wayPoints);
		}
		
		public void ParseDeclaration(WayPointList wayPoints)
		{
			ParseFiveKeywordAlternatives(wayPoints);
		}
		
		public void ParseAttribute(WayPointList wayPoints)
		{
			ParseWayPointAlternatives(wayPoints);
		}
		
		public void ParseOptionalComment(WayPointList wayPoints)
		{
			ParseWayPointPair(wayPoints);
		}
		
		/// <summary>
		/// ParseOptionalComment and ParseStatementEnd each forward to a single waypoint rule, so
		/// this sequence is 220, a prefix, a pair and then a group.
		/// </summary>
		public void ParseRowLimit(WayPointList wayPoints)
		{
			Expect(wayPoints, 220);
			ParseWayPointPrefix(wayPoints);
			ParseOptionalComment(wayPoints);
			ParseStatementEnd(wayPoints);
		}
		
		public void ParseStatementEnd(WayPointList wayPoints)
		{
			ParseWayPointGroup(wayPoints);
		}
		
		/// <summary>
		/// The statement built by ParseSelectStatement is kept only in a local variable and is not
		/// returned. Afterwards, one more node is consumed if its Data is 1.
		/// </summary>
		public void ParseStatement()
		{
			SQLSelectStatement statement;
			ParseSelectStatement(out statement);
			if (GetWayNode().Data == 1)
				Get();
		}
		
		/// <summary>
		/// The statement is created first so that its fields can be filled as out arguments. The
		/// Extender cast throws InvalidCastException if the extender is not an
		/// OracleSQLSelectStatementExtender. Data 0 skips the WITH clause, Data 1 parses it, and
		/// any other value throws. The subquery expressions are then parsed, and the ORDER BY, FOR
		/// UPDATE and restriction clauses are each tried only when the current node's Data is 1, in
		/// that fixed order.
		/// </summary>
		public void ParseSelectStatement(out SQLSelectStatement statement)
		{
			statement = new SQLSelectStatement(SQLContext);
			OracleSQLSelectStatementExtender extender = (OracleSQLSelectStatementExtender)statement.Extender;
			switch (GetWayNode().Data)
			{
				
				case 0: 
				break;
				
				case 1: 
					// Passing statement.WithClause as an out argument is legal only because
					// WithClause is a field, and the same holds for OrderBy, ForUpdate and
					// SubQueryRestriction.
					ParseWithClause(out statement.WithClause);
				break;
				
				default: 
					throw new System.Exception(StringResolver.Decode("", 61205));
			}
			ParseSubQueryExpressions(statement);
			if (GetWayNode().Data == 1)
				ParseOrderByClause(out statement.OrderBy);
			if (GetWayNode().Data == 1)
				ParseForUpdateClause(out extender.ForUpdate);
			if (GetWayNode().Data == 1)
				ParseSubQueryRestrictionClause(out extender.SubQueryRestriction);
			if (GetWayNode().Data == 1)
				Get();
		}
		
		/// <summary>
		/// The first Get() moves past the node that starts the clause. At least one item is always
		/// parsed, and each further item comes after another consumed node while Data is 1, so the
		/// clause is never empty.
		/// </summary>
		public void ParseWithClause(out SQLWithClause withClause)
		{
			withClause = new SQLWithClause(SQLContext);
			Get();
			SQLWithClauseItem item;
			ParseWithClauseItem(out item);
			withClause.Add(item);
			while (GetWayNode().Data == 1)
			{
				Get();
				ParseWithClauseItem(out item);
				withClause.Add(item);
			}
		}
		
		/// <summary>
		/// Expressions are appended to the collection passed in. A null result is not added,
		/// whether it comes from the first parse or from the loop.
		/// </summary>
		public void ParseSubQueryExpressions(SQLSubQueryExpressions expressions)
		{
			SQLSubQueryExpression expression;
			ParseSubQueryExpression(out expression);
			if (expression != null)
				expressions.Add(expression);
			while (GetWayNode().Data == 1)
			{
				// The flag is reset to false on each pass, so it is set only when branch 0 finds a
				// following node whose Data is 1.
				bool all = false;
				string unionOperator;
				switch (GetWayNode().Data)
				{
					
					case 0: 
						Get();
						unionOperator = StringResolver.Decode("", 63321);
						if (GetWayNode().Data == 1)
						{
							Get();
							all = true;
						}
					break;
					
					case 1: 
						Get();
						unionOperator = StringResolver.Decode("", 59318);
					break;
					
					case 2: 
						Get();
						unionOperator = StringResolver.Decode("", 62603);
					break;
					
					default: 
						throw new System.Exception(StringResolver.Decode("", 61205));
					
				}
				ParseSubQueryExpression(out expression);
				// When the expression after an operator is null, continue skips it, and that
				// pass's operator and flag are dropped.
				if (expression == null)
					continue;
				expressions.Add(expression);
				expression.UnionOperator = unionOperator;
				expression.All = all;
			}
		}
		
		/// <summary>
		/// The first Get() moves past the clause's opening node, and an optional node then sets
		/// Siblings. The second unconditional Get() moves past one more node before items start,
		/// and at least one item is always added.
		/// </summary>
		public void ParseOrderByClause(out SQLOrderByClause orderBy)
		{
			orderBy = new SQLOrderByClause(SQLContext);
			Get();
			if (GetWayNode().Data == 1)
			{
				Get();
				orderBy.Siblings = true;
			}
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
	}
}
