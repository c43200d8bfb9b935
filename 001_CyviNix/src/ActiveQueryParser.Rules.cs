using System;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

/// <summary>
/// Sequence rules of the way pass that the alternatives call but that were declared nowhere.
/// Each one runs its steps in grammar order, like the sequences in ActiveQueryParser.SequenceRules.cs; the parse
/// pass reads them in the same order (see the parse method named in each comment).
/// </summary>
internal partial class ActiveQueryParser : BaseParser
{
	// String literal: optional character set prefix, then the literal (ParseStringLiteral).
	public void ParseValueExpression(WayPointList wayPoints)
	{
		ParseOptionalJoinKeyword(wayPoints);
		ParseSixOrEightAlternatives(wayPoints);
	}

	// Qualified name: {name .} name (ParseQualifiedName, ParseTypeReference).
	public void ParseTableExpression(WayPointList wayPoints)
	{
		ParseRepeatedItems2(wayPoints);
		ParseBasicTerm(wayPoints);
	}

	// AT LOCAL | AT expression | AT TIME ZONE string after a time value (ParseCastExpression(SQLExpressionConstant)).
	public void ParseBracketedIdentifier(WayPointList wayPoints)
	{
		Expect(wayPoints, 34);
		ParseSelectClause2(wayPoints);
	}

	// ( number ) after a time value (ParseNumberOrSymbol).
	public void ParseParenthesizedList(WayPointList wayPoints)
	{
		Expect(wayPoints, 485);
		Expect(wayPoints, 1);
		Expect(wayPoints, 486);
	}

	// INTERVAL [sign] string qualifier (ParseConstantExpression).
	public void ParseAggregateCall(WayPointList wayPoints)
	{
		Expect(wayPoints, 211);
		ParseOptionalListTail(wayPoints);
		ParseValueExpression(wayPoints);
		ParseJoinOptions(wayPoints);
	}

	// SUBSTRING ( expression FROM expression [FOR expression] ) (ParseSubstringFunction).
	public void ParseSelectBlock(WayPointList wayPoints)
	{
		Expect(wayPoints, 409);
		Expect(wayPoints, 485);
		ParseLiteral(wayPoints);
		Expect(wayPoints, 172);
		ParseLiteral(wayPoints);
		ParseNullableOption(wayPoints);
		Expect(wayPoints, 486);
	}

	// EXTRACT ( field FROM expression ) (ParseAssignmentList).
	public void ParseQueryExpression(WayPointList wayPoints)
	{
		Expect(wayPoints, 161);
		Expect(wayPoints, 485);
		ParseMultiplicativeOperand(wayPoints);
		Expect(wayPoints, 172);
		ParseLiteral(wayPoints);
		Expect(wayPoints, 486);
	}

	// Character type with optional length (ParseDeleteOptions).
	public void ParseComparison2(WayPointList wayPoints)
	{
		ParseIntervalAlternatives(wayPoints);
		ParseOptionalTrailingPart(wayPoints);
	}

	// INTERVAL type with its fields (ParseCreateOption).
	public void ParseColumnReference(WayPointList wayPoints)
	{
		Expect(wayPoints, 211);
		ParseWayNodeGroup(wayPoints);
	}

	// PERIOD ( DATE | TIME ... | TIMESTAMP ... ) (ParseBetweenPredicate).
	public void ParseCaseExpression2(WayPointList wayPoints)
	{
		Expect(wayPoints, 510);
		Expect(wayPoints, 485);
		ParseWayNodeChoiceH(wayPoints);
		Expect(wayPoints, 486);
	}

	// ( number [unit] | * [, number] ) of a type (ParseNumericTypeSpec).
	public void ParseParenthesizedExpression(WayPointList wayPoints)
	{
		Expect(wayPoints, 485);
		ParseEitherOfTwoKeywords(wayPoints);
		ParseOptionalTenOrOne(wayPoints);
		Expect(wayPoints, 486);
	}
}
}
