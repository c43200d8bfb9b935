using CyviNix.SyveVio;
using System;
namespace CyviNix.SyveVio
{

/// <summary>
/// Advantage grammar (scanner QueryScanner5): constructor, entry points and the way-calc rules that the
/// rules in BaseQueryParser.cs call. Each rule adds its way nodes in the order in which the parse pass
/// (BaseQueryParser.cs, .Predicates.cs, .PrimaryExpressions.cs) reads them with GetWayNode().
/// Symbols: 2 integer, 3 float, 4 identifier, 5 [identifier], 6 "identifier", 7 hex, 8 string, 9 '.',
/// 10 ',', 107 ';', 108 '(', 109 ')', 113 '*', 114 '=', 115 '.*', 119-123 bitwise operators, 124 '+',
/// 125 '-', 126 '/', 127 '%', 128 prefix operator, 129 '?', 130 ':', 131 '{', 135 '}', 137 '?=',
/// 191-195 comparison operators.
/// Keywords: QueryScanner5's keyword table is hidden, so the numbers below are inferred from the grammar's
/// layout (reserved words 11-103 in alphabetical order around those the existing rules fix: AS 21,
/// CASE 27, CAST 28, END 43, FROM 49; non-reserved words 110-190 in order of first use). They cannot be
/// checked against the scanner in this repository.
/// </summary>
internal partial class BaseQueryParser : BaseParser
{
  private const int KwAll = 12, KwAnd = 14, KwAny = 15, KwAs = 21, KwAsc = 22, KwAt = 23, KwBetween = 24,
    KwBy = 26, KwCross = 33, KwDesc = 36, KwDistinct = 38, KwElse = 42, KwEscape = 44, KwExists = 46,
    KwFalse = 47, KwFor = 48, KwFrom = 49, KwFull = 51, KwGroup = 53, KwHaving = 55, KwIn = 56, KwInner = 59, KwIs = 62,
    KwJoin = 63, KwLeft = 64, KwLike = 67, KwNot = 70, KwNull = 72, KwOn = 75, KwOr = 76, KwOrder = 77,
    KwOuter = 78, KwRight = 83, KwSelect = 86, KwSome = 88, KwThen = 92, KwTrue = 94, KwUnion = 95,
    KwWhen = 99, KwWhere = 100, KwTop = 110, KwPercent = 111, KwStart = 112;

  /// <summary>Interval names of the 140 function (its first argument).</summary>
  private static readonly int[] IntervalKeywords = { 142, 143, 144, 145, 146, 147, 148, 149, 150 };
  /// <summary>Date parts of the 141 function (before FROM).</summary>
  private static readonly int[] DatePartKeywords = { 151, 152, 153, 154, 155, 156 };
  /// <summary>Type names after CAST ... AS.</summary>
  private static readonly int[] DataTypeKeywords = { 157, 158, 159, 160, 161, 162, 163, 164, 165, 166, 167, 168, 169, 170, 171 };
  /// <summary>Non-reserved keywords, which may stand as identifiers.</summary>
  private static readonly int[] NonReservedKeywords = { 110, 111, 112, 116, 117, 118, 132, 133, 134, 136, 138, 139,
    140, 141, 142, 143, 144, 145, 146, 147, 148, 149, 150, 151, 152, 153, 154, 155, 156, 157, 158, 159, 160, 161, 162,
    163, 164, 165, 166, 167, 168, 169, 170, 171, 172, 173, 174, 175, 176, 177, 178, 179, 180, 181, 182, 183, 184, 185,
    186, 187, 188, 189, 190 };

  public BaseQueryParser(BaseScanner scanner, BaseSQLContext context) : base(scanner, context)
  {
  }

  public override void ParseSelectWayCalc(WayPointList ways)
  {
    this.ParseSelectStatement(ways);
  }

  public override SQLSelectStatement ParseSelect()
  {
    SQLSelectStatement statement;
    this.ParseSelectStatement(out statement);
    return statement;
  }

  public override void ParseSubQueryWayCalc(WayPointList ways)
  {
    this.SubSelectStatementWay(ways);
  }

  public override SQLSubSelectStatement ParseSubQuery()
  {
    SQLSubSelectStatement statement;
    this.ParseSubSelectStatement(out statement);
    return statement;
  }

  public override void ParseExpressionWayCalc(WayPointList ways)
  {
    this.ValueExpressionWay(ways);
  }

  public override SQLExpressionItem ParseExpression()
  {
    SQLExpressionItem expression;
    this.ParseValueExpression(out expression);
    return expression;
  }

  public override void ParseLogicalExpressionWayCalc(WayPointList ways)
  {
    this.ParseCondition(ways);
  }

  public override SQLExpressionItem ParseLogicalExpression()
  {
    SQLExpressionItem expression;
    this.ParseOrExpression(out expression);
    return expression;
  }

  public override void ParseSelectItemWayCalc(WayPointList ways)
  {
    this.ParseSelectItem(ways);
  }

  public override SQLSelectItem ParseSelectItem()
  {
    SQLSelectItem selectItem;
    this.ParseSelectItem(out selectItem);
    return selectItem;
  }

  public override void ParseFromSourceWayCalc(WayPointList ways)
  {
    this.ParseFromSource(ways);
  }

  public override SQLFromSource ParseFromSource()
  {
    SQLFromSource source;
    this.ParseFromSource(out source);
    return source;
  }

  public override void ParseIdentifierWayCalc(WayPointList ways)
  {
    this.ParseIdentifier(ways);
  }

  public override AstTokenIdentifier ParseIdentifier()
  {
    AstTokenIdentifier identifier;
    this.ParseIdentifier(out identifier);
    return identifier;
  }

  public override void ParseObjectNameWayCalc(WayPointList ways)
  {
    this.ParseDatabaseObjectName(ways);
  }

  public override SQLDatabaseObject ParseObjectName()
  {
    SQLDatabaseObject databaseObject;
    this.ParseDatabaseObjectName(out databaseObject);
    return databaseObject;
  }

  /// <summary>
  /// Optional part: the paths that skip it get node 0, the others node 1 before the part.
  /// </summary>
  private void OptionalWay(WayPointList wayPoints, Action<WayPointList> part)
  {
    if (wayPoints.Count == 0)
      return;
    WayPointList skipped = Helpers.WayPointListCache.Get();
    try
    {
      skipped.CopyFrom(wayPoints);
      this.AddWayNode(skipped, 0);
      this.AddWayNode(wayPoints, 1);
      part(wayPoints);
      wayPoints.AddFrom(skipped);
    }
    finally
    {
      Helpers.WayPointListCache.Put(skipped);
    }
  }

  /// <summary>
  /// Repeated part (zero or more times): node 1 before each pass, node 0 where the paths leave.
  /// </summary>
  private void RepeatWay(WayPointList wayPoints, Action<WayPointList> part)
  {
    if (wayPoints.Count == 0)
      return;
    WayPointList exits = Helpers.WayPointListCache.Get();
    try
    {
      exits.CopyFrom(wayPoints);
      this.AddWayNode(exits, 0);
      while (wayPoints.Count != 0)
      {
        this.AddWayNode(wayPoints, 1);
        part(wayPoints);
        this.ListAddWithWayNode(exits, wayPoints, 0);
      }
      wayPoints.MoveFrom(exits);
    }
    finally
    {
      Helpers.WayPointListCache.Put(exits);
    }
  }

  /// <summary>
  /// Alternatives: alternative i is marked with node i; a null alternative reads nothing.
  /// </summary>
  private void AlternativeWays(WayPointList wayPoints, params Action<WayPointList>[] alternatives)
  {
    if (wayPoints.Count == 0)
      return;
    WayPointList result = Helpers.WayPointListCache.Get();
    WayPointList branch = Helpers.WayPointListCache.Get();
    try
    {
      for (int i = 0; i < alternatives.Length; i++)
      {
        branch.CopyFrom(wayPoints);
        this.AddWayNode(branch, i);
        if (alternatives[i] != null)
          alternatives[i](branch);
        result.AddFrom(branch);
      }
      wayPoints.MoveFrom(result);
    }
    finally
    {
      Helpers.WayPointListCache.Put(branch);
      Helpers.WayPointListCache.Put(result);
    }
  }

  /// <summary>
  /// One token out of several: token i is marked with node i.
  /// </summary>
  private void TokenWays(WayPointList wayPoints, params int[] kinds)
  {
    if (wayPoints.Count == 0)
      return;
    WayPointList result = Helpers.WayPointListCache.Get();
    WayPointList branch = Helpers.WayPointListCache.Get();
    try
    {
      for (int i = 0; i < kinds.Length; i++)
      {
        branch.CopyFrom(wayPoints);
        this.AddWayNode(branch, i);
        this.Expect(branch, kinds[i]);
        result.AddFrom(branch);
      }
      wayPoints.MoveFrom(result);
    }
    finally
    {
      Helpers.WayPointListCache.Put(branch);
      Helpers.WayPointListCache.Put(result);
    }
  }

  // ParseSelectStatement: ';'* union [ORDER BY] ';'*
  private void SelectStatementWay(WayPointList wayPoints)
  {
    this.RepeatWay(wayPoints, w => this.Expect(w, 107));
    this.ParseUnionQueries(wayPoints);
    this.OptionalWay(wayPoints, this.ParseOrderByClause);
    this.RepeatWay(wayPoints, w => this.Expect(w, 107));
  }

  // ParseSubSelectStatement: union [ORDER BY]
  private void SubSelectStatementWay(WayPointList wayPoints)
  {
    this.ParseUnionQueries(wayPoints);
    this.OptionalWay(wayPoints, this.ParseOrderByClause);
  }

  // ParseUnionQueries, the repeated part: UNION [ALL] sub-query
  private void UnionTailWay(WayPointList wayPoints)
  {
    this.RepeatWay(wayPoints, w =>
    {
      this.Expect(w, KwUnion);
      this.OptionalWay(w, x => this.Expect(x, KwAll));
      this.ParseSubQueryExpression(w);
    });
  }

  // ParseSubQueryExpression: select | '(' union ')'
  private void SubQueryExpressionWay(WayPointList wayPoints)
  {
    this.AlternativeWays(wayPoints, this.ParseSubQuerySelect, w =>
    {
      this.Expect(w, 108);
      this.ParseUnionQueries(w);
      this.Expect(w, 109);
    });
  }

  // ParseOrderByClause: ORDER BY item {',' item}
  public void ParseOrderByClause(WayPointList wayPoints)
  {
    this.Expect(wayPoints, KwOrder);
    this.Expect(wayPoints, KwBy);
    this.ParseOrderByItem(wayPoints);
    this.RepeatWay(wayPoints, w =>
    {
      this.Expect(w, 10);
      this.ParseOrderByItem(w);
    });
  }

  // ParseOrderByItem, the sort order: [ASC | DESC]
  private void SortOrderWay(WayPointList wayPoints)
  {
    this.OptionalWay(wayPoints, w => this.TokenWays(w, KwAsc, KwDesc));
  }

  // ParseValueExpression
  private void ValueExpressionWay(WayPointList wayPoints)
  {
    this.ParseBitwise(wayPoints);
  }

  // ParseSubQuerySelect: modifiers [FROM] [WHERE] [GROUP BY] [HAVING]
  private void SubQuerySelectWay(WayPointList wayPoints)
  {
    this.ParseSelectModifiers(wayPoints);
    this.OptionalWay(wayPoints, this.ParseFromClause);
    this.OptionalWay(wayPoints, w =>
    {
      this.Expect(w, KwWhere);
      this.ParseCondition(w);
    });
    this.OptionalWay(wayPoints, this.ParseGroupByClause);
    this.OptionalWay(wayPoints, w =>
    {
      this.Expect(w, KwHaving);
      this.ParseCondition(w);
    });
  }

  // ParseSelectModifiers: SELECT [ALL | DISTINCT] [TOP n [PERCENT | START AT m]] select list
  public void ParseSelectModifiers(WayPointList wayPoints)
  {
    this.Expect(wayPoints, KwSelect);
    this.AlternativeWays(wayPoints, null, w => this.Expect(w, KwAll), w => this.Expect(w, KwDistinct));
    this.OptionalWay(wayPoints, w =>
    {
      this.Expect(w, KwTop);
      this.ValueExpressionWay(w);
      this.AlternativeWays(w, null, x => this.Expect(x, KwPercent), x =>
      {
        this.Expect(x, KwStart);
        this.Expect(x, KwAt);
        this.ValueExpressionWay(x);
      });
    });
    this.ParseSelectItemList(wayPoints);
  }

  // ParseFromClause: FROM [sources]
  public void ParseFromClause(WayPointList wayPoints)
  {
    this.Expect(wayPoints, KwFrom);
    this.OptionalWay(wayPoints, this.ParseFromGroupSources);
  }

  // ParseGroupByClause: GROUP BY expression {',' expression}
  public void ParseGroupByClause(WayPointList wayPoints)
  {
    this.Expect(wayPoints, KwGroup);
    this.Expect(wayPoints, KwBy);
    this.ExpressionListWay(wayPoints);
  }

  private void ExpressionListWay(WayPointList wayPoints)
  {
    this.ValueExpressionWay(wayPoints);
    this.RepeatWay(wayPoints, w =>
    {
      this.Expect(w, 10);
      this.ValueExpressionWay(w);
    });
  }

  // ParseSetItems
  private void SetItemsWay(WayPointList wayPoints)
  {
    this.ExpressionListWay(wayPoints);
  }

  // ParseSelectItemList: nothing | item {',' item}
  private void SelectItemListWay(WayPointList wayPoints)
  {
    this.AlternativeWays(wayPoints, null, w =>
    {
      this.ParseSelectItem(w);
      this.RepeatWay(w, x =>
      {
        this.Expect(x, 10);
        this.ParseSelectItem(x);
      });
    });
  }

  // ParseSelectItem: '*' | alias '=' expression | object '.*' | expression [[AS] alias]
  private void SelectItemWay(WayPointList wayPoints)
  {
    this.AlternativeWays(wayPoints,
      w => this.Expect(w, 113),
      w =>
      {
        this.ParseAliasExpression(w);
        this.Expect(w, 114);
        this.ValueExpressionWay(w);
      },
      w =>
      {
        this.ParseDatabaseObjectName(w);
        this.Expect(w, 115);
      },
      w =>
      {
        this.ValueExpressionWay(w);
        this.OptionalWay(w, x =>
        {
          this.AsKeywordWay(x);
          this.ParseAliasExpression(x);
        });
      });
  }

  // ParseAliasExpression: identifier | string
  private void AliasExpressionWay(WayPointList wayPoints)
  {
    this.AlternativeWays(wayPoints, this.ParseIdentifier, this.ParseStringToken);
  }

  // ParseAlias, the keyword: [AS]
  private void AsKeywordWay(WayPointList wayPoints)
  {
    this.OptionalWay(wayPoints, w => this.Expect(w, KwAs));
  }

  // ParseIdentifier: identifier | [identifier] | "identifier" | non-reserved keyword
  private void IdentifierWay(WayPointList wayPoints)
  {
    this.AlternativeWays(wayPoints, w => this.Expect(w, 4), w => this.Expect(w, 5), w => this.Expect(w, 6), this.ParseKeywordAsIdentifier);
  }

  public void ParseKeywordAsIdentifier(WayPointList wayPoints)
  {
    this.TokenWays(wayPoints, NonReservedKeywords);
  }

  // ParseDatabaseObjectName, the prefix: [[[name '.'] name '.'] name '.']
  private void ObjectNamePrefixWay(WayPointList wayPoints)
  {
    this.QualifierWay(wayPoints, 3);
  }

  // ParseColumnReference, the prefix: [[[[name '.'] name '.'] name '.'] name '.']
  private void ColumnPrefixWay(WayPointList wayPoints)
  {
    this.QualifierWay(wayPoints, 4);
  }

  // function name, the prefix: [name '.']
  private void FunctionNamePrefixWay(WayPointList wayPoints)
  {
    this.QualifierWay(wayPoints, 1);
  }

  private void QualifierWay(WayPointList wayPoints, int depth)
  {
    if (depth == 0)
      return;
    this.OptionalWay(wayPoints, w =>
    {
      this.QualifierWay(w, depth - 1);
      this.ParseIdentifier(w);
      this.Expect(w, 9);
    });
  }

  // ParseFromGroupSources, the joined sources
  private void JoinedSourcesWay(WayPointList wayPoints)
  {
    this.RepeatWay(wayPoints, this.ParseJoinedSource);
  }

  // ParseFromSource: '(' (sources ')' | sub-query ')' [alias]) | name '(' arguments ')' [alias] | name [alias]
  private void FromSourceWay(WayPointList wayPoints)
  {
    this.AlternativeWays(wayPoints,
      w =>
      {
        this.Expect(w, 108);
        this.AlternativeWays(w, x =>
        {
          this.ParseFromGroupSources(x);
          this.Expect(x, 109);
        }, x =>
        {
          this.SubSelectStatementWay(x);
          this.Expect(x, 109);
          this.OptionalWay(x, this.ParseAlias);
        });
      },
      w =>
      {
        this.ParseDatabaseObjectName(w);
        this.Expect(w, 108);
        this.ParseFunctionArguments(w);
        this.Expect(w, 109);
        this.OptionalWay(w, this.ParseAlias);
      },
      w =>
      {
        this.ParseDatabaseObjectName(w);
        this.OptionalWay(w, this.ParseAlias);
      });
  }

  // ParseJoinedSource: ',' source | CROSS JOIN source | [INNER | (LEFT | RIGHT | FULL) [OUTER]] JOIN source [joins] ON condition
  private void JoinedSourceWay(WayPointList wayPoints)
  {
    this.AlternativeWays(wayPoints,
      w =>
      {
        this.Expect(w, 10);
        this.ParseFromSource(w);
      },
      w =>
      {
        this.Expect(w, KwCross);
        this.Expect(w, KwJoin);
        this.ParseFromSource(w);
      },
      w =>
      {
        this.AlternativeWays(w, x => this.AlternativeWays(x, y => this.Expect(y, KwInner), y =>
        {
          this.TokenWays(y, KwLeft, KwRight, KwFull);
          this.OptionalWay(y, z => this.Expect(z, KwOuter));
        }), null);
        this.Expect(w, KwJoin);
        this.ParseFromSource(w);
        this.OptionalWay(w, x =>
        {
          this.ParseJoinedSource(x);
          this.RepeatWay(x, this.ParseJoinedSource);
        });
        this.Expect(w, KwOn);
        this.ParseCondition(w);
      });
  }

  // ParseFunctionArguments(out): [expression {',' expression}]
  private void FunctionArgumentsWay(WayPointList wayPoints)
  {
    this.OptionalWay(wayPoints, this.ExpressionListWay);
  }

  // ParseOrExpression: and-chain {OR and-chain}
  private void OrExpressionWay(WayPointList wayPoints)
  {
    this.ParseAndChain(wayPoints);
    this.RepeatWay(wayPoints, w =>
    {
      this.Expect(w, KwOr);
      this.ParseAndChain(w);
    });
  }

  // ParseAndChain, the repeated part: {AND not-expression}
  private void AndTailWay(WayPointList wayPoints)
  {
    this.RepeatWay(wayPoints, w =>
    {
      this.Expect(w, KwAnd);
      this.ParseNotExpression(w);
    });
  }

  // ParseNotExpression: NOT not-expression | predicate
  private void NotExpressionWay(WayPointList wayPoints)
  {
    this.AlternativeWays(wayPoints, w =>
    {
      this.Expect(w, KwNot);
      this.ParseNotExpression(w);
    }, this.ParsePredicate);
  }

  private void NotWay(WayPointList wayPoints)
  {
    this.Expect(wayPoints, KwNot);
  }

  // ParsePredicate
  private void PredicateWay(WayPointList wayPoints)
  {
    this.AlternativeWays(wayPoints,
      w =>
      {
        this.Expect(w, 108);
        this.ParseCondition(w);
        this.Expect(w, 109);
      },
      w =>
      {
        this.AlternativeWays(w, null, this.ValueExpressionWay);
        this.AlternativeWays(w,
          x =>
          {
            this.Expect(x, KwIs);
            this.TokenWays(x, KwTrue, KwFalse);
          },
          x =>
          {
            this.ParseComparisonOperator(x);
            this.AlternativeWays(x, this.ValueExpressionWay, this.ParseQuantifiedSubQuery);
          },
          x =>
          {
            this.Expect(x, KwIs);
            this.OptionalWay(x, this.NotWay);
            this.Expect(x, KwNull);
          },
          x =>
          {
            this.OptionalWay(x, this.NotWay);
            this.Expect(x, KwLike);
            this.ValueExpressionWay(x);
            this.OptionalWay(x, y =>
            {
              this.Expect(y, KwEscape);
              this.ValueExpressionWay(y);
            });
          },
          x =>
          {
            this.OptionalWay(x, this.NotWay);
            this.Expect(x, KwBetween);
            this.ValueExpressionWay(x);
            this.Expect(x, KwAnd);
            this.ValueExpressionWay(x);
          },
          x =>
          {
            this.OptionalWay(x, this.NotWay);
            this.Expect(x, KwIn);
            this.Expect(x, 108);
            this.AlternativeWays(x, this.SubSelectStatementWay, this.ParseSetItems);
            this.Expect(x, 109);
          });
      },
      w =>
      {
        this.Expect(w, KwExists);
        this.Expect(w, 108);
        this.SubSelectStatementWay(w);
        this.Expect(w, 109);
      },
      this.ParseFulltextSearch);
  }

  // ParseComparisonOperator
  private void ComparisonOperatorWay(WayPointList wayPoints)
  {
    this.TokenWays(wayPoints, 114, 191, 192, 193, 194, 195);
  }

  // ParseQuantifiedSubQuery, the quantifier: ALL | SOME | ANY
  private void QuantifierWay(WayPointList wayPoints)
  {
    this.TokenWays(wayPoints, KwAll, KwSome, KwAny);
  }

  // ParseFulltextSearch, the column: column | '*'
  private void FulltextColumnWay(WayPointList wayPoints)
  {
    this.AlternativeWays(wayPoints, this.ParseColumnReference, w => this.Expect(w, 113));
  }

  // ParseBitwise, the repeated part
  private void BitwiseTailWay(WayPointList wayPoints)
  {
    this.RepeatWay(wayPoints, w =>
    {
      this.TokenWays(w, 119, 120, 121, 122, 123);
      this.ParseAdditive(w);
    });
  }

  // ParseAdditive, the repeated part
  private void AdditiveTailWay(WayPointList wayPoints)
  {
    this.RepeatWay(wayPoints, w =>
    {
      this.TokenWays(w, 124, 125);
      this.ParseMultiplicative(w);
    });
  }

  // ParseMultiplicative, the repeated part
  private void MultiplicativeTailWay(WayPointList wayPoints)
  {
    this.RepeatWay(wayPoints, w =>
    {
      this.TokenWays(w, 113, 126, 127);
      this.ParseUnary(w);
    });
  }

  // ParseUnary: prefix operator unary | primary
  private void UnaryWay(WayPointList wayPoints)
  {
    this.AlternativeWays(wayPoints, w =>
    {
      this.TokenWays(w, 124, 125, 128);
      this.ParseUnary(w);
    }, this.ParsePrimaryExpression);
  }

  // ParsePrimaryExpression
  private void PrimaryExpressionWay(WayPointList wayPoints)
  {
    this.AlternativeWays(wayPoints,
      w => this.TokenWays(w, 2, 3, 7),
      this.ParseStringToken,
      w => this.Expect(w, KwNull),
      w => this.Expect(w, 129),
      w =>
      {
        this.Expect(w, 130);
        this.ParseIdentifier(w);
      },
      w =>
      {
        this.Expect(w, 108);
        this.AlternativeWays(w, this.ValueExpressionWay, this.SubSelectStatementWay);
        this.Expect(w, 109);
      },
      this.ParseCaseExpression,
      this.ParseCastExpression,
      this.ParseIntervalFunction,
      this.ParseExtractFunction,
      this.ParseSubstringFunction,
      this.ParseEscapeLiteralOfThreeKinds,
      this.ParseEscapeLiteralOfOneKind,
      this.ParseEscapeCall,
      this.ParseEscapeFunction,
      this.ParseFunctionCall,
      this.ParseColumnReference);
  }

  // CASE, the branches: expression WHEN expression THEN expression {...} | WHEN condition THEN expression {...}
  private void CaseBranchesWay(WayPointList wayPoints)
  {
    this.AlternativeWays(wayPoints, w =>
    {
      this.ValueExpressionWay(w);
      this.CaseWhenWay(w, this.ValueExpressionWay);
      this.RepeatWay(w, x => this.CaseWhenWay(x, this.ValueExpressionWay));
    }, w =>
    {
      this.CaseWhenWay(w, this.ParseCondition);
      this.RepeatWay(w, x => this.CaseWhenWay(x, this.ParseCondition));
    });
  }

  private void CaseWhenWay(WayPointList wayPoints, Action<WayPointList> test)
  {
    this.Expect(wayPoints, KwWhen);
    test(wayPoints);
    this.Expect(wayPoints, KwThen);
    this.ValueExpressionWay(wayPoints);
  }

  // CASE, the else branch: [ELSE expression]
  private void CaseElseWay(WayPointList wayPoints)
  {
    this.OptionalWay(wayPoints, w =>
    {
      this.Expect(w, KwElse);
      this.ValueExpressionWay(w);
    });
  }

  // CAST, the type: type name ['(' integer [',' integer] ')']
  private void DataTypeWay(WayPointList wayPoints)
  {
    this.TokenWays(wayPoints, DataTypeKeywords);
    this.OptionalWay(wayPoints, w =>
    {
      this.Expect(w, 108);
      this.Expect(w, 2);
      this.OptionalWay(w, x =>
      {
        this.Expect(x, 10);
        this.Expect(x, 2);
      });
      this.Expect(w, 109);
    });
  }

  // the 140 function, the interval name
  private void IntervalNameWay(WayPointList wayPoints)
  {
    this.TokenWays(wayPoints, IntervalKeywords);
  }

  // the 141 function, the date part
  private void DatePartWay(WayPointList wayPoints)
  {
    this.TokenWays(wayPoints, DatePartKeywords);
  }

  // the 172 function, the length: [FOR expression]
  private void SubstringLengthWay(WayPointList wayPoints)
  {
    this.OptionalWay(wayPoints, w =>
    {
      this.Expect(w, KwFor);
      this.ValueExpressionWay(w);
    });
  }

  // '{' literal escape, the kind
  private void EscapeLiteralKindWay(WayPointList wayPoints)
  {
    this.TokenWays(wayPoints, 132, 133, 134);
  }

  // '{' call escape, the result marker: ['?=']
  private void EscapeCallResultWay(WayPointList wayPoints)
  {
    this.OptionalWay(wayPoints, w => this.Expect(w, 137));
  }

  // '{' call escape, the procedure: name ['(' arguments ')']
  private void EscapeCallProcedureWay(WayPointList wayPoints)
  {
    this.ParseFunctionName(wayPoints);
    this.OptionalWay(wayPoints, w =>
    {
      this.Expect(w, 108);
      this.ParseFunctionArguments(w);
      this.Expect(w, 109);
    });
  }

  // function call, the name: name | LEFT | RIGHT
  private void FunctionCallNameWay(WayPointList wayPoints)
  {
    this.AlternativeWays(wayPoints, this.ParseFunctionName, w => this.Expect(w, KwLeft), w => this.Expect(w, KwRight));
  }

  // function call, the arguments: '*' | [ALL | DISTINCT] arguments
  private void FunctionCallArgumentsWay(WayPointList wayPoints)
  {
    this.AlternativeWays(wayPoints, w => this.Expect(w, 113), w =>
    {
      this.OptionalWay(w, x => this.TokenWays(x, KwAll, KwDistinct));
      this.ParseFunctionArguments(w);
    });
  }
}
}
