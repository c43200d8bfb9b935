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
	/// <summary>Interval fields other than SECOND (the lookahead set of ParseJoinSpecification).</summary>
	private static readonly int[] IntervalFields = { 239, 146, 71, 116, 144 };

	public WayPointParser(BaseScanner scanner, BaseSQLContext context) : base(scanner, context)
	{
	}

	public override void ParseSelectWayCalc(WayPointList ways)
	{
		ParseWayPointList(ways);
	}

	public override SQLSelectStatement ParseSelect()
	{
		SQLSelectStatement statement;
		ParseSelectStatement(out statement);
		return statement;
	}

	public override void ParseSubQueryWayCalc(WayPointList ways)
	{
		ParseSubqueryTail(ways);
	}

	public override SQLSubSelectStatement ParseSubQuery()
	{
		SQLSubSelectStatement statement;
		ParseSubSelectStatement(out statement);
		return statement;
	}

	public override void ParseExpressionWayCalc(WayPointList ways)
	{
		ParseTerm(ways);
	}

	public override SQLExpressionItem ParseExpression()
	{
		SQLExpressionItem expression;
		ParseValueExpression(out expression);
		return expression;
	}

	public override void ParseLogicalExpressionWayCalc(WayPointList ways)
	{
		ParseFromClauseItem(ways);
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
		ParseIdentifierReference(ways);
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
			ParseIdentifierReference(w);
			Expect(w, SymDot);
		});
	}

	// statement, the leading part: {';'}
	private void bch(WayPointList a)
	{
		RepeatWay(a, w => Expect(w, SymSemicolon));
	}

	// statement, the sort order: [ORDER BY ...]
	private void bci(WayPointList a)
	{
		OptionalWay(a, ParseGroupedExpressionOptions);
	}

	// statement, the trailing part: {';'}
	private void bcj(WayPointList a)
	{
		RepeatWay(a, w => Expect(w, SymSemicolon));
	}

	// union chain, the repeated part: {UNION [ALL] query}
	private void bck(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			Expect(w, KwUnion);
			OptionalWay(w, x => Expect(x, KwAll));
			ParseSimpleStatement(w);
		});
	}

	// ORDER BY, the further items: {',' item}
	private void bcn(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			Expect(w, SymComma);
			ParseOperandGroup(w);
		});
	}

	// sub-query, the sort order: [ORDER BY ...]
	private void bco(WayPointList a)
	{
		OptionalWay(a, ParseGroupedExpressionOptions);
	}

	// ORDER BY item, the direction: [ASC | DESC]
	private void bcp(WayPointList a)
	{
		OptionalWay(a, w => TokenWays(w, KwAsc, KwDesc));
	}

	// query term: select | '(' union chain ')'
	private void bcr(WayPointList a)
	{
		AlternativeWays(a, ParseSelectItemList, w =>
		{
			Expect(w, SymLParen);
			ParseStatementPart(w);
			Expect(w, SymRParen);
		});
	}

	// select: [FROM ...]
	private void bcs(WayPointList a)
	{
		OptionalWay(a, ParseAsKeywordClause);
	}

	// select: [WHERE condition]
	private void bct(WayPointList a)
	{
		OptionalWay(a, w =>
		{
			Expect(w, KwWhere);
			ParseFromClauseItem(w);
		});
	}

	// select: [GROUP BY ...]
	private void bcu(WayPointList a)
	{
		OptionalWay(a, ParseWhereGroup);
	}

	// select: [HAVING condition]
	private void bcv(WayPointList a)
	{
		OptionalWay(a, w =>
		{
			Expect(w, KwHaving);
			ParseFromClauseItem(w);
		});
	}

	// SELECT, the mode: [ALL | DISTINCT]
	private void bcw(WayPointList a)
	{
		AlternativeWays(a, null, w => Expect(w, KwAll), w => Expect(w, KwDistinct));
	}

	// SELECT, the row limit: [TOP number [PERCENT]]
	private void bcx(WayPointList a)
	{
		OptionalWay(a, w =>
		{
			Expect(w, KwTop);
			ParseNumericLiteral(w);
			OptionalWay(w, x => Expect(x, KwPercent));
		});
	}

	// FROM, the sources: source {joined source}
	private void bcy(WayPointList a)
	{
		FromSourceWay(a);
		RepeatWay(a, JoinedSourceWay);
	}

	// condition, the repeated part: {OR and-chain}
	private void bcz(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			Expect(w, KwOr);
			ParseUnaryExpression(w);
		});
	}

	// GROUP BY, the further items: {',' expression}
	private void bda(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			Expect(w, SymComma);
			ParseTerm(w);
		});
	}

	// select list: nothing (while a query is being built) | item {',' item}
	private void bdb(WayPointList a)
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
			ParseTerm(w);
			OptionalWay(w, ParseAliasDeclaration);
		});
	}

	// literal: number | string | NULL | TRUE | FALSE
	private void bdd(WayPointList a)
	{
		AlternativeWays(a, ParseNumericLiteral, ParseStarToken, w => TokenWays(w, KwNull, KwTrue, KwFalse));
	}

	// identifier: name | [name] | "name"
	private void bdg(WayPointList a)
	{
		TokenWays(a, 4, 5, 6);
	}

	// column: [[[name '.'] name '.'] name '.'] name
	private void bdh(WayPointList a)
	{
		QualifierWay(a, 3);
		ParseIdentifierReference(a);
	}

	// table: [alias]
	private void bdl(WayPointList a)
	{
		OptionalWay(a, ParseAliasDeclaration);
	}

	// object name: [[name '.'] name '.'] name
	private void bdm(WayPointList a)
	{
		QualifierWay(a, 2);
		ParseIdentifierReference(a);
	}

	// alias: [AS] name
	private void bdp(WayPointList a)
	{
		OptionalWay(a, w => Expect(w, KwAs));
		ParseIdentifierReference(a);
	}

	// number: integer | float | hex
	private void bdw(WayPointList a)
	{
		TokenWays(a, 2, 3, 7);
	}

	// function call: ([name '.'] name | LEFT | RIGHT) '(' ('*' | [ALL | DISTINCT] [arguments]) ')'
	private void bdy(WayPointList a)
	{
		AlternativeWays(a, w =>
		{
			QualifierWay(w, 1);
			ParseIdentifierReference(w);
		}, w => TokenWays(w, KwLeft, KwRight));
		Expect(a, SymLParen);
		AlternativeWays(a, w => Expect(w, SymStar), w =>
		{
			OptionalWay(w, x => TokenWays(x, KwAll, KwDistinct));
			OptionalWay(w, ParseExpressionTail);
		});
		Expect(a, SymRParen);
	}

	// path into a semi-structured value: {':' name}
	private void bdz(WayPointList a)
	{
		RepeatWay(a, w => Expect(w, SymPath));
	}

	// expression list, the further items: {',' expression}
	private void bea(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			Expect(w, SymComma);
			ParseTerm(w);
		});
	}

	// and-chain, the repeated part: {AND not-expression}
	private void beb(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			Expect(w, KwAnd);
			ParsePrimaryPrefix(w);
		});
	}

	// not-expression: NOT not-expression | predicate
	private void bec(WayPointList a)
	{
		AlternativeWays(a, w =>
		{
			Expect(w, KwNot);
			ParsePrimaryPrefix(w);
		}, ParseNegation);
	}

	// primary expression
	private void bed(WayPointList a)
	{
		AlternativeWays(a,
			ParseLiteralValue,
			w => TokenWays(w, 9, 10, 11),
			ParseBetweenSuffix,
			ParseExistsTail,
			ParseLikeSuffix,
			ParseCaseExpression,
			ParseAggregateCall,
			ParseColumnReference);
	}

	// interval literal: INTERVAL string qualifier
	private void beo(WayPointList a)
	{
		Expect(a, KwInterval);
		ParseStarToken(a);
		ParseJoinSpecification(a);
	}

	// quantifier: ALL | SOME | ANY
	private void bep(WayPointList a)
	{
		TokenWays(a, KwAll, KwSome, KwAny);
	}

	// additive, the repeated part: {('+' | '-' | '||') multiplicative}
	private void beq(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			TokenWays(w, SymPlus, SymMinus, SymConcat);
			ParseAdditive(w);
		});
	}

	// multiplicative, the repeated part: {('*' | '/' | '%') unary}
	private void bes(WayPointList a)
	{
		RepeatWay(a, w =>
		{
			TokenWays(w, SymStar, SymSlash, SymPercent);
			ParseMultiplicative(w);
		});
	}

	// unary: ('+' | '-') unary | primary
	private void beu(WayPointList a)
	{
		AlternativeWays(a, w =>
		{
			TokenWays(w, SymPlus, SymMinus);
			ParseMultiplicative(w);
		}, ParseCastExpression);
	}

	// predicate, the part after the first expression
	private void bew(WayPointList a)
	{
		AlternativeWays(a,
			w =>
			{
				TokenWays(w, ComparisonOperators);
				AlternativeWays(w, ParseTerm, ParseOrderedItem);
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
				ParseTerm(w);
				OptionalWay(w, x =>
				{
					Expect(x, KwEscape);
					ParseTerm(x);
				});
			},
			w =>
			{
				OptionalWay(w, x => Expect(x, KwNot));
				Expect(w, KwBetween);
				ParseTerm(w);
				Expect(w, KwAnd);
				ParseTerm(w);
			},
			ParseInListSuffix);
	}

	// predicate: '(' condition ')' | expression predicate part | EXISTS '(' sub-query ')'
	private void bex(WayPointList a)
	{
		AlternativeWays(a, w =>
		{
			Expect(w, SymLParen);
			ParseFromClauseItem(w);
			Expect(w, SymRParen);
		}, w =>
		{
			ParseTerm(w);
			ParseConcatenation(w);
		}, w =>
		{
			Expect(w, KwExists);
			Expect(w, SymLParen);
			ParseSubqueryTail(w);
			Expect(w, SymRParen);
		});
	}

	// bracketed expression (before its path): '(' (expression | sub-query) ')'
	private void bey(WayPointList a)
	{
		Expect(a, SymLParen);
		AlternativeWays(a, ParseTerm, ParseSubqueryTail);
		Expect(a, SymRParen);
	}

	// IN predicate, the head: [NOT] IN
	private void bfd(WayPointList a)
	{
		OptionalWay(a, w => Expect(w, KwNot));
		Expect(a, KwIn);
	}

	// IN predicate, the set: sub-query | expression list
	private void bfe(WayPointList a)
	{
		AlternativeWays(a, ParseSubqueryTail, ParseExpressionTail);
	}

	// CASE, the branches: expression WHEN expression THEN expression {...} | WHEN condition THEN expression {...}
	private void bfh(WayPointList a)
	{
		AlternativeWays(a, w =>
		{
			ParseTerm(w);
			CaseWhenWay(w, ParseTerm);
			RepeatWay(w, x => CaseWhenWay(x, ParseTerm));
		}, w =>
		{
			CaseWhenWay(w, ParseFromClauseItem);
			RepeatWay(w, x => CaseWhenWay(x, ParseFromClauseItem));
		});
	}

	private void CaseWhenWay(WayPointList a, Action<WayPointList> test)
	{
		Expect(a, KwWhen);
		test(a);
		Expect(a, KwThen);
		ParseTerm(a);
	}

	// CASE, the else branch: [ELSE expression]
	private void bfk(WayPointList a)
	{
		OptionalWay(a, w =>
		{
			Expect(w, KwElse);
			ParseTerm(w);
		});
	}

	// interval field other than SECOND
	private void biv(WayPointList a)
	{
		TokenWays(a, IntervalFields);
	}

	// data type
	private void biy(WayPointList a)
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
				ParseSortDirectionOptions(w);
				ParseBracketedGroupWithNested(w);
			},
			w =>
			{
				ParseNullsOrderOptions(w);
				ParseParenthesizedLiteral(w);
				ParseTokenTripleSuffix(w);
			},
			w =>
			{
				Expect(w, KwInterval);
				ParseJoinSpecification(w);
			});
	}

	// interval qualifier, the start field: field ['(' precision ')']
	private void biz(WayPointList a)
	{
		biv(a);
		ParseBracketedGroupE(a);
	}

	// interval qualifier, the end field
	private void bja(WayPointList a)
	{
		ParseOptionalCompoundExpression(a);
	}

	// interval qualifier, the single field
	private void bjb(WayPointList a)
	{
		ParseCompoundWithOperator(a);
	}

	// FROM source: table [alias] | '(' sources ')'
	private void FromSourceWay(WayPointList a)
	{
		AlternativeWays(a, ParseTableReference, w =>
		{
			Expect(w, SymLParen);
			bcy(w);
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
				ParseFromClauseItem(w);
			});
	}
}
}
