using CyviNix.SyveVio;
using System;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

/// <summary>
/// QuickBooks grammar (scanner QuickBooksScanner): constructor, entry points and the way-calc rules that the
/// rules in WayPointParser.cs call. Each rule adds its way nodes in the order in which the parse pass
/// (WayPointParser.ParsePass.cs) reads them with GetWayNode().
/// Symbols: 2 integer, 3 float, 4 identifier, 5 [identifier], 6 "identifier", 7 hex number, 8 string,
/// 9 '?' parameter, 10 ':' name, 11 '@' parameter, 12 '.', 13 ',', 243 ';', 244 '(', 245 ')', 247 '*',
/// 248 '=', 249 '.*', 250 '+', 251 '-', 252 '||', 253 '/', 254 '%', 267-274 the other comparison operators.
/// Keywords: QuickBooksScanner's keyword table is hidden. The rules in WayPointParser.cs fix AS 28, BY 38,
/// CASE 41, CAST 42, DAY 71, END 90, FROM 107, GROUP 114, HOUR 116, MINUTE 144, MONTH 146, ORDER 164,
/// SECOND 190, SELECT 192, TIME 209, TIMESTAMP 210, TO 213, WITH 236, YEAR 239, ZONE 240, which shows the
/// reserved words 14-240 in alphabetical order; the other numbers below are placed in that order around
/// them. They cannot be checked against the scanner in this repository.
/// </summary>
internal partial class WayPointParser : BaseParser
{
	private const int KwAll = 19, KwAnd = 21, KwAny = 22, KwAs = 28, KwAsc = 29, KwBetween = 32, KwCross = 56,
		KwDesc = 76, KwDistinct = 80, KwElse = 88, KwEscape = 92, KwExists = 95, KwFalse = 97, KwFull = 108,
		KwHaving = 115, KwIn = 119, KwInner = 121, KwInterval = 125, KwIs = 127, KwJoin = 128, KwLeft = 132,
		KwLike = 134, KwNot = 158, KwNull = 159, KwOn = 162, KwOr = 163, KwOuter = 166, KwPercent = 168,
		KwRight = 178, KwSome = 200, KwThen = 208, KwTop = 215, KwTrue = 220, KwUnion = 222, KwWhen = 234,
		KwWhere = 235;

	private const int SymDot = 12, SymComma = 13, SymSemicolon = 243, SymLParen = 244, SymRParen = 245,
		SymStar = 247, SymDotStar = 249, SymPlus = 250, SymMinus = 251, SymConcat = 252, SymSlash = 253,
		SymPercent = 254, SymPath = 10;

	/// <summary>Comparison operators: = &lt;&gt; != &lt;= !&gt; &lt; &gt;= !&lt; &gt;.</summary>
	private static readonly int[] ComparisonOperators = { 248, 267, 268, 269, 270, 271, 272, 273, 274 };
	/// <summary>Interval fields other than SECOND (the lookahead set of ParseIntervalQualifier).</summary>
	private static readonly int[] IntervalFields = { 239, 146, 71, 116, 144 };

	public WayPointParser(BaseScanner scanner, BaseSQLContext context) : base(scanner, context)
	{
	}

	public override void ParseSelectWayCalc(WayPointList ways)
	{
		ParseSelectStatement(ways);
	}

	public override SQLSelectStatement ParseSelect()
	{
		SQLSelectStatement statement;
		ParseSelectStatement(out statement);
		return statement;
	}

	public override void ParseSubQueryWayCalc(WayPointList ways)
	{
		ParseSubSelectStatement(ways);
	}

	public override SQLSubSelectStatement ParseSubQuery()
	{
		SQLSubSelectStatement statement;
		ParseSubSelectStatement(out statement);
		return statement;
	}

	public override void ParseExpressionWayCalc(WayPointList ways)
	{
		ParseValueExpression(ways);
	}

	public override SQLExpressionItem ParseExpression()
	{
		SQLExpressionItem expression;
		ParseValueExpression(out expression);
		return expression;
	}

	public override void ParseLogicalExpressionWayCalc(WayPointList ways)
	{
		ParseOrExpression(ways);
	}

	public override SQLExpressionItem ParseLogicalExpression()
	{
		SQLExpressionItem expression;
		ParseOrExpression(out expression);
		return expression;
	}

	public override void ParseSelectItemWayCalc(WayPointList ways)
	{
		SelectItemWay(ways);
	}

	public override SQLSelectItem ParseSelectItem()
	{
		SQLSelectItem selectItem;
		ParseSelectItem(out selectItem);
		return selectItem;
	}

	public override void ParseFromSourceWayCalc(WayPointList ways)
	{
		FromSourceWay(ways);
	}

	public override SQLFromSource ParseFromSource()
	{
		SQLFromSource source;
		ParseFromSource(out source);
		return source;
	}

	public override void ParseIdentifierWayCalc(WayPointList ways)
	{
		ParseIdentifier(ways);
	}

	public override AstTokenIdentifier ParseIdentifier()
	{
		AstTokenIdentifier identifier;
		ParseIdentifier(out identifier);
		return identifier;
	}

	public override void ParseObjectNameWayCalc(WayPointList ways)
	{
		ParseQualifiedName(ways);
	}

	public override SQLDatabaseObject ParseObjectName()
	{
		SQLDatabaseObject databaseObject;
		ParseDatabaseObjectName(out databaseObject);
		return databaseObject;
	}

	/// <summary>
	/// Optional part: the paths that skip it get node 0, the others node 1 before the part.
	/// </summary>
	private void OptionalWay(WayPointList a, Action<WayPointList> part)
	{
		if (a.Count == 0)
			return;
		WayPointList c = WayPointListCache.Get();
		try
		{
			c.CopyFrom(a);
			AddWayNode(c, 0);
			AddWayNode(a, 1);
			part(a);
			a.AddFrom(c);
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Repeated part (zero or more times): node 1 before each pass, node 0 where the paths leave.
	/// </summary>
	private void RepeatWay(WayPointList a, Action<WayPointList> part)
	{
		if (a.Count == 0)
			return;
		WayPointList e = WayPointListCache.Get();
		try
		{
			e.CopyFrom(a);
			AddWayNode(e, 0);
			while (a.Count != 0)
			{
				AddWayNode(a, 1);
				part(a);
				ListAddWithWayNode(e, a, 0);
			}
			a.MoveFrom(e);
		}
		finally
		{
			WayPointListCache.Put(e);
		}
	}

	/// <summary>
	/// Alternatives: alternative i is marked with node i; a null alternative reads nothing.
	/// </summary>
	private void AlternativeWays(WayPointList a, params Action<WayPointList>[] alternatives)
	{
		if (a.Count == 0)
			return;
		WayPointList e = WayPointListCache.Get();
		WayPointList c = WayPointListCache.Get();
		try
		{
			for (int i = 0; i < alternatives.Length; i++)
			{
				c.CopyFrom(a);
				AddWayNode(c, i);
				if (alternatives[i] != null)
					alternatives[i](c);
				e.AddFrom(c);
			}
			a.MoveFrom(e);
		}
		finally
		{
			WayPointListCache.Put(c);
			WayPointListCache.Put(e);
		}
	}

	/// <summary>
	/// One token out of several: token i is marked with node i.
	/// </summary>
	private void TokenWays(WayPointList a, params int[] kinds)
	{
		if (a.Count == 0)
			return;
		WayPointList e = WayPointListCache.Get();
		WayPointList c = WayPointListCache.Get();
		try
		{
			for (int i = 0; i < kinds.Length; i++)
			{
				c.CopyFrom(a);
				AddWayNode(c, i);
				Expect(c, kinds[i]);
				e.AddFrom(c);
			}
			a.MoveFrom(e);
		}
		finally
		{
			WayPointListCache.Put(c);
			WayPointListCache.Put(e);
		}
	}

	/// <summary>
	/// [[name '.'] ... name '.'] up to depth qualifiers, each level an optional part.
	/// </summary>
	private void QualifierWay(WayPointList a, int depth)
	{
		if (depth == 0)
			return;
		OptionalWay(a, w =>
		{
			QualifierWay(w, depth - 1);
			ParseIdentifier(w);
			Expect(w, SymDot);
		});
	}

	// statement, the leading part: {';'}
	private void LeadingSemicolonsWay(WayPointList a)
	{
		RepeatWay(a, w => Expect(w, SymSemicolon));
	}

	// statement, the sort order: [ORDER BY ...]
	private void StatementOrderByWay(WayPointList a)
	{
		OptionalWay(a, ParseOrderByClause);
	}

	// statement, the trailing part: {';'}
	private void TrailingSemicolonsWay(WayPointList a)
	{
		RepeatWay(a, w => Expect(w, SymSemicolon));
	}

	// union chain, the repeated part: {UNION [ALL] query}
	private void UnionTailWay(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			Expect(w, KwUnion);
			OptionalWay(w, x => Expect(x, KwAll));
			ParseQueryTerm(w);
		});
	}

	// ORDER BY, the further items: {',' item}
	private void OrderByTailWay(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			Expect(w, SymComma);
			ParseOrderByItem(w);
		});
	}

	// sub-query, the sort order: [ORDER BY ...]
	private void SubQueryOrderByWay(WayPointList a)
	{
		OptionalWay(a, ParseOrderByClause);
	}

	// ORDER BY item, the direction: [ASC | DESC]
	private void SortOrderWay(WayPointList a)
	{
		OptionalWay(a, w => TokenWays(w, KwAsc, KwDesc));
	}

	// query term: select | '(' union chain ')'
	private void QueryTermWay(WayPointList a)
	{
		AlternativeWays(a, ParseQuerySelect, w =>
		{
			Expect(w, SymLParen);
			ParseUnionChain(w);
			Expect(w, SymRParen);
		});
	}

	// select: [FROM ...]
	private void OptionalFromWay(WayPointList a)
	{
		OptionalWay(a, ParseFromClause);
	}

	// select: [WHERE condition]
	private void OptionalWhereWay(WayPointList a)
	{
		OptionalWay(a, w =>
		{
			Expect(w, KwWhere);
			ParseOrExpression(w);
		});
	}

	// select: [GROUP BY ...]
	private void OptionalGroupByWay(WayPointList a)
	{
		OptionalWay(a, ParseGroupByClause);
	}

	// select: [HAVING condition]
	private void OptionalHavingWay(WayPointList a)
	{
		OptionalWay(a, w =>
		{
			Expect(w, KwHaving);
			ParseOrExpression(w);
		});
	}

	// SELECT, the mode: [ALL | DISTINCT]
	private void SelectModeWay(WayPointList a)
	{
		AlternativeWays(a, null, w => Expect(w, KwAll), w => Expect(w, KwDistinct));
	}

	// SELECT, the row limit: [TOP number [PERCENT]]
	private void RowLimitWay(WayPointList a)
	{
		OptionalWay(a, w =>
		{
			Expect(w, KwTop);
			ParseNumericLiteral(w);
			OptionalWay(w, x => Expect(x, KwPercent));
		});
	}

	// FROM, the sources: source {joined source}
	private void FromSourcesWay(WayPointList a)
	{
		FromSourceWay(a);
		RepeatWay(a, JoinedSourceWay);
	}

	// condition, the repeated part: {OR and-chain}
	private void OrTailWay(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			Expect(w, KwOr);
			ParseAndExpression(w);
		});
	}

	// GROUP BY, the further items: {',' expression}
	private void GroupByTailWay(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			Expect(w, SymComma);
			ParseValueExpression(w);
		});
	}

	// select list: nothing (while a query is being built) | item {',' item}
	private void SelectListWay(WayPointList a)
	{
		AlternativeWays(a, w =>
		{
			if (!AllowEmptySelectList)
				w.Clear();
		}, w =>
		{
			SelectItemWay(w);
			RepeatWay(w, x =>
			{
				Expect(x, SymComma);
				SelectItemWay(x);
			});
		});
	}

	// select item: '*' | name '.*' | expression [alias]
	private void SelectItemWay(WayPointList a)
	{
		AlternativeWays(a, w => Expect(w, SymStar), w =>
		{
			ParseQualifiedName(w);
			Expect(w, SymDotStar);
		}, w =>
		{
			ParseValueExpression(w);
			OptionalWay(w, ParseAliasDeclaration);
		});
	}

	// literal: number | string | NULL | TRUE | FALSE
	private void LiteralWay(WayPointList a)
	{
		AlternativeWays(a, ParseNumericLiteral, ParseString, w => TokenWays(w, KwNull, KwTrue, KwFalse));
	}

	// identifier: name | [name] | "name"
	private void IdentifierWay(WayPointList a)
	{
		TokenWays(a, 4, 5, 6);
	}

	// column: [[[name '.'] name '.'] name '.'] name
	private void ColumnNameWay(WayPointList a)
	{
		QualifierWay(a, 3);
		ParseIdentifier(a);
	}

	// table: [alias]
	private void OptionalAliasWay(WayPointList a)
	{
		OptionalWay(a, ParseAliasDeclaration);
	}

	// object name: [[name '.'] name '.'] name
	private void ObjectNameWay(WayPointList a)
	{
		QualifierWay(a, 2);
		ParseIdentifier(a);
	}

	// alias: [AS] name
	private void AliasWay(WayPointList a)
	{
		OptionalWay(a, w => Expect(w, KwAs));
		ParseIdentifier(a);
	}

	// number: integer | float | hex
	private void NumberWay(WayPointList a)
	{
		TokenWays(a, 2, 3, 7);
	}

	// function call: ([name '.'] name | LEFT | RIGHT) '(' ('*' | [ALL | DISTINCT] [arguments]) ')'
	private void FunctionCallWay(WayPointList a)
	{
		AlternativeWays(a, w =>
		{
			QualifierWay(w, 1);
			ParseIdentifier(w);
		}, w => TokenWays(w, KwLeft, KwRight));
		Expect(a, SymLParen);
		AlternativeWays(a, w => Expect(w, SymStar), w =>
		{
			OptionalWay(w, x => TokenWays(x, KwAll, KwDistinct));
			OptionalWay(w, ParseExpressionList);
		});
		Expect(a, SymRParen);
	}

	// path into a semi-structured value: {':' name}
	private void PathWay(WayPointList a)
	{
		RepeatWay(a, w => Expect(w, SymPath));
	}

	// expression list, the further items: {',' expression}
	private void ExpressionListTailWay(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			Expect(w, SymComma);
			ParseValueExpression(w);
		});
	}

	// and-chain, the repeated part: {AND not-expression}
	private void AndTailWay(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			Expect(w, KwAnd);
			ParseNotExpression(w);
		});
	}

	// not-expression: NOT not-expression | predicate
	private void NotExpressionWay(WayPointList a)
	{
		AlternativeWays(a, w =>
		{
			Expect(w, KwNot);
			ParseNotExpression(w);
		}, ParsePredicate);
	}

	// primary expression
	private void PrimaryExpressionWay(WayPointList a)
	{
		AlternativeWays(a,
			ParseLiteral,
			w => TokenWays(w, 9, 10, 11),
			ParseBracketedExpression,
			ParseCaseFunction,
			ParseCast,
			ParseIntervalLiteral,
			ParseFunctionCall,
			ParseColumnReference);
	}

	// interval literal: INTERVAL string qualifier
	private void IntervalLiteralWay(WayPointList a)
	{
		Expect(a, KwInterval);
		ParseString(a);
		ParseIntervalQualifier(a);
	}

	// quantifier: ALL | SOME | ANY
	private void QuantifierWay(WayPointList a)
	{
		TokenWays(a, KwAll, KwSome, KwAny);
	}

	// additive, the repeated part: {('+' | '-' | '||') multiplicative}
	private void AdditiveTailWay(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			TokenWays(w, SymPlus, SymMinus, SymConcat);
			ParseProduct(w);
		});
	}

	// multiplicative, the repeated part: {('*' | '/' | '%') unary}
	private void MultiplicativeTailWay(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			TokenWays(w, SymStar, SymSlash, SymPercent);
			ParseSigned(w);
		});
	}

	// unary: ('+' | '-') unary | primary
	private void SignedWay(WayPointList a)
	{
		AlternativeWays(a, w =>
		{
			TokenWays(w, SymPlus, SymMinus);
			ParseSigned(w);
		}, ParsePrimaryExpression);
	}

	// predicate, the part after the first expression
	private void PredicatePartWay(WayPointList a)
	{
		AlternativeWays(a,
			w =>
			{
				TokenWays(w, ComparisonOperators);
				AlternativeWays(w, ParseValueExpression, ParseQuantifiedSubQuery);
			},
			w =>
			{
				Expect(w, KwIs);
				OptionalWay(w, x => Expect(x, KwNot));
				Expect(w, KwNull);
			},
			w =>
			{
				OptionalWay(w, x => Expect(x, KwNot));
				Expect(w, KwLike);
				ParseValueExpression(w);
				OptionalWay(w, x =>
				{
					Expect(x, KwEscape);
					ParseValueExpression(x);
				});
			},
			w =>
			{
				OptionalWay(w, x => Expect(x, KwNot));
				Expect(w, KwBetween);
				ParseValueExpression(w);
				Expect(w, KwAnd);
				ParseValueExpression(w);
			},
			ParseInPredicate);
	}

	// predicate: '(' condition ')' | expression predicate part | EXISTS '(' sub-query ')'
	private void PredicateWay(WayPointList a)
	{
		AlternativeWays(a, w =>
		{
			Expect(w, SymLParen);
			ParseOrExpression(w);
			Expect(w, SymRParen);
		}, w =>
		{
			ParseValueExpression(w);
			ParsePredicatePart(w);
		}, w =>
		{
			Expect(w, KwExists);
			Expect(w, SymLParen);
			ParseSubSelectStatement(w);
			Expect(w, SymRParen);
		});
	}

	// bracketed expression (before its path): '(' (expression | sub-query) ')'
	private void BracketedExpressionWay(WayPointList a)
	{
		Expect(a, SymLParen);
		AlternativeWays(a, ParseValueExpression, ParseSubSelectStatement);
		Expect(a, SymRParen);
	}

	// IN predicate, the head: [NOT] IN
	private void InHeadWay(WayPointList a)
	{
		OptionalWay(a, w => Expect(w, KwNot));
		Expect(a, KwIn);
	}

	// IN predicate, the set: sub-query | expression list
	private void InSetWay(WayPointList a)
	{
		AlternativeWays(a, ParseSubSelectStatement, ParseExpressionList);
	}

	// CASE, the branches: expression WHEN expression THEN expression {...} | WHEN condition THEN expression {...}
	private void CaseBranchesWay(WayPointList a)
	{
		AlternativeWays(a, w =>
		{
			ParseValueExpression(w);
			CaseWhenWay(w, ParseValueExpression);
			RepeatWay(w, x => CaseWhenWay(x, ParseValueExpression));
		}, w =>
		{
			CaseWhenWay(w, ParseOrExpression);
			RepeatWay(w, x => CaseWhenWay(x, ParseOrExpression));
		});
	}

	private void CaseWhenWay(WayPointList a, Action<WayPointList> test)
	{
		Expect(a, KwWhen);
		test(a);
		Expect(a, KwThen);
		ParseValueExpression(a);
	}

	// CASE, the else branch: [ELSE expression]
	private void CaseElseWay(WayPointList a)
	{
		OptionalWay(a, w =>
		{
			Expect(w, KwElse);
			ParseValueExpression(w);
		});
	}

	// interval field other than SECOND
	private void IntervalFieldWay(WayPointList a)
	{
		TokenWays(a, IntervalFields);
	}

	// data type
	private void DataTypeWay(WayPointList a)
	{
		AlternativeWays(a,
			w =>
			{
				ParseReservedWordChoice(w);
				ParseOptionalTrailingTerminator(w);
				ParseBracketedLiteralGroup(w);
			},
			w =>
			{
				ParseOperatorChoice(w);
				ParseOptionalTrailingSeparator(w);
				ParseBracketedGroupC(w);
			},
			w =>
			{
				ParseScaledTypeName(w);
				ParseBracketedGroupWithNested(w);
			},
			w =>
			{
				ParseTimeTypeName(w);
				ParseParenthesizedLiteral(w);
				ParseOptionalWithTimeZone(w);
			},
			w =>
			{
				Expect(w, KwInterval);
				ParseIntervalQualifier(w);
			});
	}

	// interval qualifier, the start field: field ['(' precision ')']
	private void IntervalStartFieldWay(WayPointList a)
	{
		IntervalFieldWay(a);
		ParseBracketedGroupE(a);
	}

	// interval qualifier, the end field
	private void IntervalEndFieldWay(WayPointList a)
	{
		ParseIntervalEndField(a);
	}

	// interval qualifier, the single field
	private void IntervalSingleFieldWay(WayPointList a)
	{
		ParseIntervalSingleField(a);
	}

	// FROM source: table [alias] | '(' sources ')'
	private void FromSourceWay(WayPointList a)
	{
		AlternativeWays(a, ParseTableReference, w =>
		{
			Expect(w, SymLParen);
			FromSourcesWay(w);
			Expect(w, SymRParen);
		});
	}

	// joined source: ',' source | CROSS JOIN source | [INNER | (LEFT | RIGHT | FULL) [OUTER]] JOIN source ON condition
	private void JoinedSourceWay(WayPointList a)
	{
		AlternativeWays(a,
			w =>
			{
				Expect(w, SymComma);
				FromSourceWay(w);
			},
			w =>
			{
				Expect(w, KwCross);
				Expect(w, KwJoin);
				FromSourceWay(w);
			},
			w =>
			{
				AlternativeWays(w, null, x => Expect(x, KwInner), x =>
				{
					TokenWays(x, KwLeft, KwRight, KwFull);
					OptionalWay(x, y => Expect(y, KwOuter));
				});
				Expect(w, KwJoin);
				FromSourceWay(w);
				Expect(w, KwOn);
				ParseOrExpression(w);
			});
	}
}
}
