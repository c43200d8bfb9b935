/*
 * Parses SELECT statements by recursive descent in two layers. The WayPointList rule methods each
 * run a fixed sequence of sub-rule calls and Expect calls with numeric codes, passing the same
 * list down the whole chain and returning no value. The tree-building layer, entered through
 * ParseSelect, builds an SQLSelectStatement: it consumes tokens with Get, branches on the Data of
 * the current way node, and fills the with clause, the union members, the ordering clause and the
 * extender clauses in that order. The current token t and the way node position are shared by all
 * methods, so each method must be called where its first token begins.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser3 : BaseParser
{
	/// <summary>
	/// Adds nothing over ParseQuery, so both names run the same six-step sequence.
	/// </summary>
	public void ParseQueryEntry(WayPointList wayPoints)
	{
		ParseQuery(wayPoints);
	}
	/// <summary>
	/// The sub-rules run strictly in this order on one list. The ParseFromPart then
	/// ParseTermWithSuffix pair is the same sequence ParseTableReferences runs, so a change to that
	/// pair may need mirroring there.
	/// </summary>
	public void ParseQuery(WayPointList wayPoints)
	{
		ParseBracketedTermList(wayPoints);
		ParseOptionalSignedTerm(wayPoints);
		ParseFromPart(wayPoints);
		ParseTermWithSuffix(wayPoints);
		ParseRepeatedOperand(wayPoints);
		ParseCommaSeparatedList(wayPoints);
	}
	public void ParseQueryBody(WayPointList wayPoints)
	{
		Expect(wayPoints, 404);
		ParseParenthesizedClause(wayPoints);
		ParseDotSeparatedNames(wayPoints);
	}
	/// <summary>
	/// Shared by ParseQuery, ParseTableReferences and, through them, every bracketed
	/// ParseTableReferences call, so a change here reaches all of them.
	/// </summary>
	public void ParseFromPart(WayPointList wayPoints)
	{
		ParseTableName(wayPoints);
		ParseJoinClause(wayPoints);
	}
	public void ParseJoinList(WayPointList wayPoints)
	{
		Expect(wayPoints, 275);
		Expect(wayPoints, 65);
		ParseOperandList2(wayPoints);
		ParseSemicolonList(wayPoints);
	}
	public void ParseGroupingPart(WayPointList wayPoints)
	{
		Expect(wayPoints, 168);
		Expect(wayPoints, 386);
		ParseOptionalClause(wayPoints);
	}
	public void ParseTrailer(WayPointList wayPoints)
	{
		Expect(wayPoints, 168);
		ParseSortDirection(wayPoints);
		Expect(wayPoints, 471);
	}
	public void ParseColumnList(WayPointList wayPoints)
	{
		Expect(wayPoints, 272);
		Expect(wayPoints, 168);
		Expect(wayPoints, 2);
		ParseNullOrNot(wayPoints);
	}
	public void ParseExpressionList2(WayPointList wayPoints)
	{
		Expect(wayPoints, 404);
		ParseRelationalOperator(wayPoints);
		ParseBracketedSubscript(wayPoints);
	}
	public void ParseCondition(WayPointList wayPoints)
	{
		ParseOptionalExpression(wayPoints);
		ParsePredicate2(wayPoints);
	}
	public void ParseTableReferences(WayPointList wayPoints)
	{
		ParseFromPart(wayPoints);
		ParseTermWithSuffix(wayPoints);
	}
	public void ParseSelectItems(WayPointList wayPoints)
	{
		Expect(wayPoints, 392);
		ParseSelectItemEntry(wayPoints);
		ParseCommaSeparatedItems2(wayPoints);
	}
	public void ParseSelectItemEntry(WayPointList wayPoints)
	{
		ParseExpression2(wayPoints);
	}
	/// <summary>
	/// Entry to a single-call chain of ParseAdditiveExpression, ParseMultiplicativeExpression,
	/// ParseUnaryExpression and ParsePrimaryTerm. ParseSecondarySequence and ParseOperandSequence
	/// run only after the deeper levels return.
	/// </summary>
	public void ParseExpression2(WayPointList wayPoints)
	{
		ParseAdditiveExpression(wayPoints);
	}
	/// <summary>
	/// The Expect of 524 and the Expect of 525 bracket ParseTableReferences. In every method here,
	/// an Expect of 524 is matched later in the same method by an Expect of 525, so steps meant to
	/// sit inside must go between them.
	/// </summary>
	public void ParseParenthesizedClause(WayPointList wayPoints)
	{
		ParsePredicate2(wayPoints);
		ParseBracketedClauseOne(wayPoints);
		Expect(wayPoints, 50);
		Expect(wayPoints, 524);
		ParseTableReferences(wayPoints);
		Expect(wayPoints, 525);
	}
	public void ParseSearchCondition(WayPointList wayPoints)
	{
		ParseBooleanTerm2(wayPoints);
		ParseCommaSeparatedItems(wayPoints);
	}
	public void ParseBooleanTerm2(WayPointList wayPoints)
	{
		ParsePredicate2(wayPoints);
	}
	/// <summary>
	/// ParseCondition, ParseParenthesizedClause, ParseBooleanTerm2, ParseInPredicate and
	/// ParseOptionalDefault all reach ParseAlternatives through this one method.
	/// </summary>
	public void ParsePredicate2(WayPointList wayPoints)
	{
		ParseAlternatives(wayPoints);
	}
	public void ParseOperandList2(WayPointList wayPoints)
	{
		ParseExpression2(wayPoints);
		ParseOptionalRelationalTail(wayPoints);
		ParseOptionalSignedTail(wayPoints);
	}
	public void ParseTableName(WayPointList wayPoints)
	{
		ParseParenthesizedOrPrimary(wayPoints);
	}
	/// <summary>
	/// The alias list and the 171-led clause come first, then four optional tails in fixed order;
	/// reordering the tails changes which one sees the next input.
	/// </summary>
	public void ParseJoinClause2(WayPointList wayPoints)
	{
		ParseAliasList(wayPoints);
		ParseAsClause(wayPoints);
		ParseOptionalNotTail(wayPoints);
		ParseOptionalLikeTail(wayPoints);
		ParseOptionalBetweenTail(wayPoints);
		ParseOptionalNullTestTail(wayPoints);
	}
	public void ParseAliasList(WayPointList wayPoints)
	{
		Expect(wayPoints, 344);
		ParseCommaSeparatedTail(wayPoints);
		ParseNamePart(wayPoints);
	}
	public void ParseAsClause(WayPointList wayPoints)
	{
		Expect(wayPoints, 171);
		ParseOptionalExpressionStart(wayPoints);
	}
	public void ParseFunctionCall(WayPointList wayPoints)
	{
		ParseMultiplicative(wayPoints);
		ParseRepeatedOrderItems(wayPoints);
	}
	public void ParseCaseExpression(WayPointList wayPoints)
	{
		Expect(wayPoints, 182);
		Expect(wayPoints, 65);
		ParseExpression2(wayPoints);
		ParseRepeatedAndOperands(wayPoints);
	}
	/// <summary>
	/// Opens with 164 and 528 and closes with 471, the same closing code ParseTrailer uses after
	/// its 168 opener.
	/// </summary>
	public void ParseLikePredicate(WayPointList wayPoints)
	{
		Expect(wayPoints, 164);
		Expect(wayPoints, 528);
		ParseOptionalSetQuantifierTail(wayPoints);
		ParseDistinctOrAllChoice(wayPoints);
		Expect(wayPoints, 471);
	}
	public void ParseNamePart(WayPointList wayPoints)
	{
		ParseOptionalSelectList(wayPoints);
	}
	public void ParseIdentifierList(WayPointList wayPoints)
	{
		ParseWayPointGroup(wayPoints);
	}
	public void ParseLiteral(WayPointList wayPoints)
	{
		ParseWayPointChoice(wayPoints);
	}
	public void ParseUnaryOperand(WayPointList wayPoints)
	{
		ParseTermOperand(wayPoints);
		ParseWayPointRepetition(wayPoints);
	}
	public void ParseTermOperand(WayPointList wayPoints)
	{
		ParseWayPointAlternatives(wayPoints);
	}
	public void ParseCastExpression(WayPointList wayPoints)
	{
		ParseComplexAlternatives(wayPoints);
	}
	public void ParseBetweenPredicate(WayPointList wayPoints)
	{
		Expect(wayPoints, 322);
		Expect(wayPoints, 106);
		Expect(wayPoints, 385);
		ParseComparison(wayPoints);
		ParseCommaSeparatedList2(wayPoints);
	}
	public void ParseInPredicate(WayPointList wayPoints)
	{
		ParseOptionalTail(wayPoints);
		ParsePredicate2(wayPoints);
	}
	public void ParseExistsPredicate(WayPointList wayPoints)
	{
		ParseRequiredHeadOptionalBody(wayPoints);
	}
	/// <summary>
	/// After 494 and a two-way choice, a bracketed ParseExpression2 is followed by
	/// ParseBracketedGroup outside the 524/525 pair.
	/// </summary>
	public void ParseIsNullPredicate(WayPointList wayPoints)
	{
		Expect(wayPoints, 494);
		ParseChoiceOf535Or370(wayPoints);
		Expect(wayPoints, 524);
		ParseExpression2(wayPoints);
		Expect(wayPoints, 525);
		ParseBracketedGroup(wayPoints);
	}
	public void ParseComparison(WayPointList wayPoints)
	{
		Expect(wayPoints, 533);
		Expect(wayPoints, 487);
		ParseOptionalModifierThenKeyword(wayPoints);
		ParseComparisonOperator4(wayPoints);
		ParseKeywordThenList(wayPoints);
	}
	public void ParseComparisonOperator4(WayPointList wayPoints)
	{
		ParseChoiceOfFour(wayPoints);
	}
	public void ParseArithmetic(WayPointList wayPoints)
	{
		ParseExpression2(wayPoints);
		ParseCommaSeparatedItems2(wayPoints);
	}
	public void ParseMultiplicative(WayPointList wayPoints)
	{
		ParseFactor(wayPoints);
		ParseRepeatedKeywordItems(wayPoints);
	}
	public void ParseFactor(WayPointList wayPoints)
	{
		ParseAlternativeWithLookahead(wayPoints);
	}
	public void ParseSignedFactor(WayPointList wayPoints)
	{
		ParseBooleanExpression(wayPoints);
	}
	public void ParseParenthesizedExpression(WayPointList wayPoints)
	{
		ParseComparisonOperator2(wayPoints);
	}
	public void ParseParenthesizedList(WayPointList wayPoints)
	{
		ParseListSeparator(wayPoints);
		Expect(wayPoints, 524);
		ParseTableReferences(wayPoints);
		Expect(wayPoints, 525);
	}
	public void ParseAdditiveExpression(WayPointList wayPoints)
	{
		ParseMultiplicativeExpression(wayPoints);
		ParseOperandSequence(wayPoints);
	}
	public void ParseMultiplicativeExpression(WayPointList wayPoints)
	{
		ParseUnaryExpression(wayPoints);
		ParseSecondarySequence(wayPoints);
	}
	public void ParseUnaryExpression(WayPointList wayPoints)
	{
		ParsePrimaryTerm(wayPoints);
	}
	public void ParseConcatenation(WayPointList wayPoints)
	{
		ParseConcatOperand(wayPoints);
		ParseOptionalModifier(wayPoints);
	}
	public void ParseConcatOperand(WayPointList wayPoints)
	{
		ParseExpression(wayPoints);
	}
	public void ParseCollate(WayPointList wayPoints)
	{
		ParsePrimary(wayPoints);
	}
	public void ParseParenthesizedSubQuery(WayPointList wayPoints)
	{
		ParseLogicalOperand(wayPoints);
		Expect(wayPoints, 524);
		ParseNegatedOperand(wayPoints);
		Expect(wayPoints, 525);
	}
	public void ParseSubQueryTerm(WayPointList wayPoints)
	{
		ParseParenthesizedSubQuery(wayPoints);
		Expect(wayPoints, 278);
		Expect(wayPoints, 524);
		ParseSubqueryPredicate(wayPoints);
		ParseTokenWithPrefix(wayPoints);
		Expect(wayPoints, 525);
	}
	public void ParseFunctionArguments(WayPointList wayPoints)
	{
		Expect(wayPoints, 72);
		ParseDottedReference(wayPoints);
		ParseOptionalTail142(wayPoints);
		Expect(wayPoints, 147);
	}
	public void ParseCaseWhen(WayPointList wayPoints)
	{
		Expect(wayPoints, 73);
		Expect(wayPoints, 524);
		ParseExpression2(wayPoints);
		Expect(wayPoints, 50);
		ParseTypeSpec(wayPoints);
		Expect(wayPoints, 525);
	}
	public void ParseCastArgs(WayPointList wayPoints)
	{
		Expect(wayPoints, 162);
		Expect(wayPoints, 524);
		ParseCastTarget(wayPoints);
		Expect(wayPoints, 171);
		ParseExpression2(wayPoints);
		Expect(wayPoints, 525);
	}
	/// <summary>
	/// Two ParseExpression2 calls are separated by 171, and the optional tail is parsed before the
	/// closing 525, so it stays inside the brackets.
	/// </summary>
	public void ParseCoalesce(WayPointList wayPoints)
	{
		Expect(wayPoints, 367);
		Expect(wayPoints, 524);
		ParseExpression2(wayPoints);
		Expect(wayPoints, 171);
		ParseExpression2(wayPoints);
		ParseOptionalTail168(wayPoints);
		Expect(wayPoints, 525);
	}
	public void ParseTrimFunction(WayPointList wayPoints)
	{
		Expect(wayPoints, 293);
		Expect(wayPoints, 524);
		ParseExpression2(wayPoints);
		ParseSpecialOperator(wayPoints);
		Expect(wayPoints, 525);
	}
	public void ParseSubstring(WayPointList wayPoints)
	{
		Expect(wayPoints, 380);
		Expect(wayPoints, 524);
		ParseExpressionSuffixes(wayPoints);
		ParseOptionalUnaryPrefix(wayPoints);
		Expect(wayPoints, 171);
		ParseExpression2(wayPoints);
		Expect(wayPoints, 525);
	}
	/// <summary>
	/// ParseExtractFunction, ParseTimestampFunction, ParseRowExpression and ParseValuesClause each
	/// open with 544 and close with 548. This one differs from ParseTimestampFunction only by
	/// calling ParseComparisonOperator3 where that method expects a fixed 549.
	/// </summary>
	public void ParseExtractFunction(WayPointList wayPoints)
	{
		Expect(wayPoints, 544);
		ParseComparisonOperator3(wayPoints);
		Expect(wayPoints, 7);
		Expect(wayPoints, 548);
	}
	public void ParseTimestampFunction(WayPointList wayPoints)
	{
		Expect(wayPoints, 544);
		Expect(wayPoints, 549);
		Expect(wayPoints, 7);
		Expect(wayPoints, 548);
	}
	public void ParseRowExpression(WayPointList wayPoints)
	{
		Expect(wayPoints, 544);
		ParseOptionalNotOperator(wayPoints);
		Expect(wayPoints, 67);
		ParseSelectOperand(wayPoints);
		Expect(wayPoints, 548);
	}
	public void ParseValuesClause(WayPointList wayPoints)
	{
		Expect(wayPoints, 544);
		Expect(wayPoints, 551);
		ParseParenthesizedSubQuery(wayPoints);
		Expect(wayPoints, 548);
	}
	/// <summary>
	/// Holds two bracketed sections: ParseExpression2 with an optional is clause, then, after 512
	/// and 182, a section holding ParseJoinList.
	/// </summary>
	public void ParseFetchClause(WayPointList wayPoints)
	{
		Expect(wayPoints, 543);
		Expect(wayPoints, 524);
		ParseExpression2(wayPoints);
		ParseOptionalIsClause(wayPoints);
		Expect(wayPoints, 525);
		Expect(wayPoints, 512);
		Expect(wayPoints, 182);
		Expect(wayPoints, 524);
		ParseJoinList(wayPoints);
		Expect(wayPoints, 525);
	}
	public void ParseDateFunction(WayPointList wayPoints)
	{
		ParseLogicalOperator(wayPoints);
	}
	public void ParseCastTarget(WayPointList wayPoints)
	{
		ParseTailSelection(wayPoints);
	}
	public void ParseTypeName(WayPointList wayPoints)
	{
		ParseKeywordAlternative(wayPoints);
	}
	public void ParseLengthArgument(WayPointList wayPoints)
	{
		ParseRelationalOperator3(wayPoints);
	}
	public void ParseScaleArgument(WayPointList wayPoints)
	{
		ParseJoinKeyword(wayPoints);
	}
	public void ParseDecimalType(WayPointList wayPoints)
	{
		ParseIntegerType(wayPoints);
	}
	public void ParseIntegerType(WayPointList wayPoints)
	{
		ParseExpressionChain(wayPoints);
	}
	public void ParseTypeSpec(WayPointList wayPoints)
	{
		ParseDataType(wayPoints);
	}
	/// <summary>
	/// ParseScaleArgument runs first here, but it only forwards to ParseJoinKeyword.
	/// </summary>
	public void ParseNumericType(WayPointList wayPoints)
	{
		ParseScaleArgument(wayPoints);
		ParseBracketedName(wayPoints);
	}
	public void ParseCharType(WayPointList wayPoints)
	{
		ParseEntryPoint(wayPoints);
	}
	public void ParseVarcharType(WayPointList wayPoints)
	{
		ParseCompoundExpression(wayPoints);
	}
	public void ParseBinaryType(WayPointList wayPoints)
	{
		ParseReservedWord(wayPoints);
	}
	/// <summary>
	/// The two ParsePredicate2 calls parse the same rule on either side of 540.
	/// </summary>
	public void ParseOptionalDefault(WayPointList wayPoints)
	{
		ParsePredicate2(wayPoints);
		Expect(wayPoints, 540);
		ParsePredicate2(wayPoints);
	}
	public void ParseDefaultValue(WayPointList wayPoints)
	{
		ParseWayPoints(wayPoints);
	}
	/// <summary>
	/// Wraps the out-parameter form so callers get the statement as a return value.
	/// </summary>
	public override SQLSelectStatement ParseSelect()
	{
		SQLSelectStatement __result;
		ParseSelectStatement(out __result);
		return __result;
	}
	public void ParseSelectStatement(out SQLSelectStatement __result)
	{
		__result = new SQLSelectStatement(this.SQLContext);
		// A direct cast, so an Extender of any other type throws InvalidCastException before any
		// token is read.
		DB2SQLSelectStatementExtender exts = (DB2SQLSelectStatementExtender)__result.Extender;
		// The while (true) body runs exactly once and ends at the break. It only groups the steps.
		while (true)
		{
			while (GetWayNode().Data == 1)
			{
				Get();
			}
			if (GetWayNode().Data == 1)
			{
				// Writes straight into the statement's WithClause field through the out parameter.
				ParseWithClause(out __result.WithClause);
			}
			// The statement itself is passed where an SQLSubQueryExpressions is expected, so the
			// union members are added to it.
			ParseSubQueryUnions(__result);
			if (GetWayNode().Data == 1)
			{
				ParseOrderByClause(out __result.OrderBy);
			}
			while (GetWayNode().Data == 1)
			{
				// 0 and 1 both write exts.ForClause, so when both kinds appear the one parsed last
				// replaces the other; 2 and 3 fill their own fields.
				switch (GetWayNode().Data)
				{
					case 0:
						ParseForUpdateClause(out exts.ForClause);
						break;
					case 1:
						ParseReadOrFetchClause(out exts.ForClause);
						break;
					case 2:
						ParseOptimizeForClause(out exts.OptimizeForClause);
						break;
					case 3:
						ParseIsolationClause(out exts.IsolationClause);
						break;
					default:
						// Any Data outside 0 to 3 throws a plain System.Exception whose message
						// comes from the resource table.
						throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
				}
			}
			while (GetWayNode().Data == 1)
			{
				Get();
			}
			break;
		}
	}
	public void ParseWithClause(out SQLWithClause __result)
	{
		__result = new SQLWithClause(this.SQLContext);
		while (true)
		{
			// Consumes the opening token before the first item, so the first item needs no
			// separator.
			Get();
			SQLWithClauseItem F_item = null;
			ParseWithClauseItem(out F_item);
			__result.Add(F_item);
			// Each further item needs one separator token consumed before it. For example, three
			// items need two separators.
			while (GetWayNode().Data == 1)
			{
				Get();
				ParseWithClauseItem(out F_item);
				__result.Add(F_item);
			}
			break;
		}
	}
	public void ParseSubQueryUnions(SQLSubQueryExpressions __result)
	{
		while (true)
		{
			SQLSubQueryExpression F_item = null;
			ParseSubQueryExpression(out F_item);
			// The first member is added only when non-null, and it never gets an operator or All
			// flag from this method.
			if (F_item != null)
			{
				__result.Add(F_item);
			}
			while (GetWayNode().Data == 1)
			{
				switch (GetWayNode().Data)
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
						throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
				}
				// Read right after the Get that consumed one of the three operator tokens, before
				// any other token is taken, so it holds that operator's text.
				string unionOperator = t.val;
				bool varAll = false;
				if (GetWayNode().Data == 1)
				{
					Get();
					varAll = true;
				}
				// When the next member comes back null, continue skips the Add, and its operator
				// and All flag are dropped.
				ParseSubQueryExpression(out F_item);
				if (F_item == null)
				{
					continue;
				}
				__result.Add(F_item);
				// Each later member carries the operator that preceded it. For a op1 b op2 c, b
				// gets op1 and c gets op2.
				F_item.UnionOperator = unionOperator;
				F_item.All = varAll;
			}
			break;
		}
	}
	public void ParseOrderByClause(out SQLOrderByClause __result)
	{
		__result = new SQLOrderByClause(this.SQLContext);
		while (true)
		{
			// The two Gets consume the clause's two leading tokens, and the items follow with
			// separators as in ParseWithClause.
			Get();
			Get();
			SQLOrderByItem F_item = null;
			ParseOrderByItem(out F_item);
			__result.Add(F_item);
			while (GetWayNode().Data == 1)
			{
				Get();
				ParseOrderByItem(out F_item);
				__result.Add(F_item);
			}
			break;
		}
	}
	public void ParseForUpdateClause(out AstNode __result)
	{
		__result = new DB2SQLForUpdateClause(this.SQLContext);
		while (true)
		{
			Get();
			Get();
			// The column list is optional; without it the clause is returned with no columns
			// added.
			if (GetWayNode().Data == 1)
			{
				Get();
				SQLObjectColumn F_item = null;
				ParseObjectColumn(out F_item);
				((DB2SQLForUpdateClause)__result).Add(F_item);
				while (GetWayNode().Data == 1)
				{
					Get();
					ParseObjectColumn(out F_item);
					((DB2SQLForUpdateClause)__result).Add(F_item);
				}
			}
			break;
		}
	}
	public void ParseReadOrFetchClause(out AstNode __result)
	{
		Get();
		// The choice decides the node type: 0 gives the read-only clause, 1 the fetch-only clause,
		// and anything else throws, which also satisfies definite assignment of the out parameter.
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				__result = new DB2SQLForReadOnlyClause(this.SQLContext);
				break;
			case 1:
				Get();
				__result = new DB2SQLForFetchOnlyClause(this.SQLContext);
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
		// Consumes the clause's closing token after either branch.
		Get();
	}
	public void ParseOptimizeForClause(out DB2SQLOptimizeForClause __result)
	{
		Get();
		Get();
		Get();
		__result = new DB2SQLOptimizeForClause(this.SQLContext);
		// t.val after the third Get is taken as the count text, so the count must be the third
		// token of the clause.
		__result.Count = new AstTokenNumber(this.SQLContext, t.val);
		// One of two closing tokens is consumed; any other Data throws after __result was
		// assigned, but the exception keeps the caller from using it.
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				break;
			case 1:
				Get();
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}
}
}
