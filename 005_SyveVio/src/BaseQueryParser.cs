using CyviNix.SyveVio;
using System;
namespace CyviNix.SyveVio
{

internal partial class BaseQueryParser : BaseParser
{
  public void ParseQueryPrefix(WayPointList wayPoints)
  {
    this.uz(wayPoints);
    this.ParseTrailingClause(wayPoints);
  }

  public void ParseQueryTail(WayPointList wayPoints)
  {
    this.ParseQueryHead(wayPoints);
    this.vc(wayPoints);
  }

  public void ParseQueryHead(WayPointList wayPoints)
  {
    this.vd(wayPoints);
  }

  public void ParseWayPointSimple(WayPointList wayPoints)
  {
    this.vi(wayPoints);
  }

  public void ParseQueryWithSuffix(WayPointList wayPoints)
  {
    this.vp(wayPoints);
    this.ParseTrailingClause(wayPoints);
  }

  public void ParseLeadingClause(WayPointList wayPoints)
  {
    this.vq(wayPoints);
  }

  public void ParseTrailingClause(WayPointList wayPoints)
  {
    this.vs(wayPoints);
  }

  public void ParseSeparatorToken(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 8);
  }

  public void ParseSelectOptions(WayPointList wayPoints)
  {
    this.yy(wayPoints);
    this.vt(wayPoints);
  }

  public void ParseSelectHeader(WayPointList wayPoints)
  {
    this.ParseTableReferences(wayPoints);
    this.vu(wayPoints);
  }

  public void ParseTableReferences(WayPointList wayPoints)
  {
    this.vv(wayPoints);
  }

  public void ParseColumnList(WayPointList wayPoints)
  {
    this.vw(wayPoints);
  }

  public void ParseCondition(WayPointList wayPoints)
  {
    this.wh(wayPoints);
  }

  public void ParseParenthesizedList(WayPointList wayPoints)
  {
    this.wi(wayPoints);
    this.Expect(wayPoints, 108);
    this.yw(wayPoints);
    this.Expect(wayPoints, 109);
  }

  public void ParseNestedGroup(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 117);
    this.Expect(wayPoints, 108);
    this.wj(wayPoints);
    this.Expect(wayPoints, 10);
    this.ParseSeparatorToken(wayPoints);
    this.Expect(wayPoints, 109);
  }

  public void ParseFilterClause(WayPointList wayPoints)
  {
    this.wk(wayPoints);
    this.ParseTrailingClause(wayPoints);
  }

  public void ParseJoinClause(WayPointList wayPoints)
  {
    this.ParseJoinTail(wayPoints);
    this.wo(wayPoints);
  }

  public void ParseJoinTail(WayPointList wayPoints)
  {
    this.ParseOnClause(wayPoints);
    this.wr(wayPoints);
  }

  public void ParseOnClause(WayPointList wayPoints)
  {
    this.ParseJoinOperand(wayPoints);
    this.wt(wayPoints);
  }

  public void ParseJoinOperand(WayPointList wayPoints)
  {
    this.wv(wayPoints);
  }

  public void ParseAliasName(WayPointList wayPoints)
  {
    this.wx(wayPoints);
  }

  public void ParseTableAlias(WayPointList wayPoints)
  {
    this.xa(wayPoints);
  }

  public void ParseBracketedList(WayPointList wayPoints)
  {
    this.xb(wayPoints);
    this.Expect(wayPoints, 108);
    this.xc(wayPoints);
    this.Expect(wayPoints, 109);
  }

  public void ParseValueRow(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 27);
    this.xf(wayPoints);
    this.xi(wayPoints);
    this.Expect(wayPoints, 43);
  }

  public void ParseInsertColumns(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 28);
    this.Expect(wayPoints, 108);
    this.yy(wayPoints);
    this.Expect(wayPoints, 21);
    this.ParseLiteralValue(wayPoints);
    this.Expect(wayPoints, 109);
  }

  public void ParseUpdateAssignments(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 140);
    this.Expect(wayPoints, 108);
    this.zd(wayPoints);
    this.Expect(wayPoints, 10);
    this.yy(wayPoints);
    this.Expect(wayPoints, 10);
    this.yy(wayPoints);
    this.Expect(wayPoints, 109);
  }

  public void ParseAssignmentTarget(WayPointList wayPoints)
  {
    this.ParseFunctionArguments(wayPoints);
  }

  public void ParseDeleteTargets(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 172);
    this.Expect(wayPoints, 108);
    this.yy(wayPoints);
    this.Expect(wayPoints, 49);
    this.yy(wayPoints);
    this.xj(wayPoints);
    this.Expect(wayPoints, 109);
  }

  public void ParseCaseWhenClause(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 131);
    this.xk(wayPoints);
    this.Expect(wayPoints, 8);
    this.Expect(wayPoints, 135);
  }

  public void ParseCaseElseClause(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 131);
    this.Expect(wayPoints, 136);
    this.Expect(wayPoints, 8);
    this.Expect(wayPoints, 135);
  }

  public void ParseCaseBranch(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 131);
    this.xl(wayPoints);
    this.Expect(wayPoints, 138);
    this.xm(wayPoints);
    this.Expect(wayPoints, 135);
  }

  public void ParseCaseEnd(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 131);
    this.Expect(wayPoints, 139);
    this.ParseBracketedList(wayPoints);
    this.Expect(wayPoints, 135);
  }

  public void ParseFunctionArguments(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 141);
    this.Expect(wayPoints, 108);
    this.ParseArgumentValue(wayPoints);
    this.Expect(wayPoints, 49);
    this.yy(wayPoints);
    this.Expect(wayPoints, 109);
  }

  public void ParseArgumentValue(WayPointList wayPoints)
  {
    this.xn(wayPoints);
  }

  public void ParseNegatedExpression(WayPointList wayPoints)
  {
    this.xo(wayPoints);
  }

  public void ParseComparisonOperand(WayPointList wayPoints)
  {
    this.xp(wayPoints);
  }

  public void ParseAdditiveTerm(WayPointList wayPoints)
  {
    this.xq(wayPoints);
  }

  public void ParseMultiplicativeTerm(WayPointList wayPoints)
  {
    this.ParseUnaryTerm(wayPoints);
  }

  public void ParseUnaryTerm(WayPointList wayPoints)
  {
    this.xr(wayPoints);
    this.ParseTrailingClause(wayPoints);
  }

  public void ParseLiteralValue(WayPointList wayPoints)
  {
    this.xs(wayPoints);
  }

  public void ParseBetweenRange(WayPointList wayPoints)
  {
    this.ParseAdditiveTerm(wayPoints);
    this.yj(wayPoints);
  }

  public void ParseLikePattern(WayPointList wayPoints)
  {
    this.yk(wayPoints);
  }

  public void ParseIsNullCheck(WayPointList wayPoints)
  {
    this.ym(wayPoints);
  }

  public void ParseInListValues(WayPointList wayPoints)
  {
    this.yq(wayPoints);
  }

  public void ParseExistsPredicate(WayPointList wayPoints)
  {
    this.yr(wayPoints);
  }

  public void ParseSelectQuery()
  {
    SQLSelectStatement statement;
    this.ParseSelectStatement(out statement);
  }

  public void ParseSelectStatement(out SQLSelectStatement statement)
  {
    statement = new SQLSelectStatement(this.SQLContext);
    while (this.GetWayNode().Data == 1)
      this.Get();
    this.ParseUnionQueries(statement);
    if (this.GetWayNode().Data == 1)
      this.ParseOrderByClause(out statement.OrderBy);
    while (this.GetWayNode().Data == 1)
      this.Get();
  }

  public void ParseUnionQueries(SQLSubQueryExpressions expressions)
  {
    SQLSubQueryExpression sqlSubQueryExpression;
    this.ParseSubQueryExpression(out sqlSubQueryExpression);
    if (sqlSubQueryExpression != null)
      expressions.Add(sqlSubQueryExpression);
    while (this.GetWayNode().Data == 1)
    {
      this.Get();
      string val = this.t.val;
      bool flag = false;
      if (this.GetWayNode().Data == 1)
      {
        this.Get();
        flag = true;
      }
      this.ParseSubQueryExpression(out sqlSubQueryExpression);
      if (sqlSubQueryExpression != null)
      {
        expressions.Add(sqlSubQueryExpression);
        sqlSubQueryExpression.UnionOperator = val;
        sqlSubQueryExpression.All = flag;
      }
    }
  }

  public void ParseOrderByClause(out SQLOrderByClause orderBy)
  {
    orderBy = new SQLOrderByClause(this.SQLContext);
    this.Get();
    this.Get();
    SQLOrderByItem orderByItem;
    this.ParseOrderByItem(out orderByItem);
    orderBy.Add(orderByItem);
    while (this.GetWayNode().Data == 1)
    {
      this.Get();
      this.ParseOrderByItem(out orderByItem);
      orderBy.Add(orderByItem);
    }
  }

  public void ParseSubSelectStatement(out SQLSubSelectStatement statement)
  {
    statement = new SQLSubSelectStatement(this.SQLContext);
    this.ParseUnionQueries(statement);
    if (this.GetWayNode().Data == 1)
      this.ParseOrderByClause(out statement.OrderBy);
  }

  public void ParseOrderByItem(out SQLOrderByItem item)
  {
    item = new SQLOrderByItem(this.SQLContext);
    this.ParseValueExpression(out item.Expression);
    if (this.GetWayNode().Data != 1)
      return;
    switch (this.GetWayNode().Data)
    {
      case 0:
        this.Get();
        break;
      case 1:
        this.Get();
        item.Sort = SQLOrderByOrders.Desc;
        break;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  public void ParseValueExpression(out SQLExpressionItem expression)
  {
    this.ParseComparison(out expression);
  }

  public void ParseSubQueryExpression(out SQLSubQueryExpression expression)
  {
    switch (this.GetWayNode().Data)
    {
      case 0:
        this.ParseSubQuerySelect(out expression);
        break;
      case 1:
        this.Get();
        expression = new SQLSubQueryExpressions(this.SQLContext);
        this.ParseUnionQueries((SQLSubQueryExpressions) expression);
        this.Get();
        break;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  public void ParseSubQuerySelect(out SQLSubQueryExpression expression)
  {
    expression = new SQLSubQuerySelectExpression(this.SQLContext);
    SQLSubQuerySelectExpression subQuerySelectExpression = (SQLSubQuerySelectExpression) expression;
    this.ParseSelectModifiers(subQuerySelectExpression);
    if (this.GetWayNode().Data == 1)
      this.ParseFromClause(out ((SQLSubQuerySelectExpression) expression).From);
    if (this.GetWayNode().Data == 1)
    {
      this.Get();
      this.ParseOrExpression(out ((SQLSubQuerySelectExpression) expression).Where);
    }
    if (this.GetWayNode().Data == 1)
      this.ParseGroupByClause(out ((SQLSubQuerySelectExpression) expression).GroupBy);
    if (this.GetWayNode().Data != 1)
      return;
    this.Get();
    this.ParseOrExpression(out ((SQLSubQuerySelectExpression) expression).Having);
  }

  public void ParseSelectModifiers(SQLSubQuerySelectExpression selectExpression)
  {
    SQLExpressionItem count;
    this.Get();
    switch (this.GetWayNode().Data)
    {
      case 0:
        selectExpression.SelectMode = null;
        break;
      case 1:
        this.Get();
        selectExpression.SelectMode = new SQLSubQuerySelectModeAll(this.SQLContext);
        break;
      case 2:
        this.Get();
        selectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(this.SQLContext);
        break;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    if (this.GetWayNode().Data == 1)
    {
      this.Get();
      AdvantageSubQuerySelectExpressionExtender extender = (AdvantageSubQuerySelectExpressionExtender) selectExpression.Extender;
      this.ParseValueExpression(out count);
      switch (this.GetWayNode().Data)
      {
        case 0:
          extender.Top = new SQLSubQueryTopRows(this.SQLContext);
          ((SQLSubQueryTopRows) extender.Top).Count = count;
          break;
        case 1:
          this.Get();
          extender.Top = new SQLSubQueryTopPercent(this.SQLContext);
          ((SQLSubQueryTopPercent) extender.Top).Count = count;
          break;
        case 2:
          this.Get();
          this.Get();
          extender.Top = new SQLSubQueryTopRows(this.SQLContext);
          ((SQLSubQueryTopRows) extender.Top).Count = count;
          this.ParseValueExpression(out ((SQLSubQueryTopRows) extender.Top).Start);
          break;
        default:
          throw new Exception(ResourceStrings.GetInternedString("", 63448));
      }
    }
    this.ParseSelectItemList(out selectExpression.SelectItems);
  }

  public void ParseFromClause(out SQLFromClause fromClause)
  {
    fromClause = new SQLFromClause(this.SQLContext);
    this.Get();
    if (this.GetWayNode().Data != 1)
      return;
    this.ParseFromGroupSources(fromClause);
  }

  public void ParseOrExpression(out SQLExpressionItem expression)
  {
    SQLExpressionOr sqlExpressionOr = null;
    this.ParseAndChain(out expression);
    while (this.GetWayNode().Data == 1)
    {
      this.Get();
      if (sqlExpressionOr == null)
      {
        sqlExpressionOr = new SQLExpressionOr(this.SQLContext);
        sqlExpressionOr.Add(expression);
      }
      this.ParseAndChain(out expression);
      sqlExpressionOr.Add(expression);
    }
    if (sqlExpressionOr == null)
      return;
    expression = sqlExpressionOr;
  }

  public void ParseGroupByClause(out SQLGroupByList groupBy)
  {
    groupBy = new SQLGroupByList(this.SQLContext);
    this.Get();
    this.Get();
    SQLExpressionItem groupByItem;
    this.ParseValueExpression(out groupByItem);
    groupBy.Add(groupByItem);
    while (this.GetWayNode().Data == 1)
    {
      this.Get();
      this.ParseValueExpression(out groupByItem);
      groupBy.Add(groupByItem);
    }
  }

  public void ParseSelectItemList(out SQLSelectItems selectItems)
  {
    selectItems = new SQLSelectItems(this.SQLContext);
    int data = this.GetWayNode().Data;
    if (data == 0)
      return;
    if (data != 1)
      throw new Exception(ResourceStrings.GetInternedString("", 63448));
    SQLSelectItem selectItem;
    this.ParseSelectItem(out selectItem);
    selectItems.Add(selectItem);
    while (this.GetWayNode().Data == 1)
    {
      this.Get();
      this.ParseSelectItem(out selectItem);
      selectItems.Add(selectItem);
    }
  }

  public void ParseSelectItem(out SQLSelectItem selectItem)
  {
    selectItem = null;
    switch (this.GetWayNode().Data)
    {
      case 0:
        this.Get();
        selectItem = new SQLSelectItemAllColumns(this.SQLContext);
        break;
      case 1:
        SQLAliasEqualsExpression equalsAlias = new SQLAliasEqualsExpression(this.SQLContext);
        this.ParseAliasExpression(equalsAlias);
        this.Get();
        selectItem = new SQLSelectItemExpression(this.SQLContext);
        this.ParseValueExpression(out ((SQLSelectItemExpression) selectItem).Expression);
        ((SQLSelectItemExpression) selectItem).Alias = equalsAlias;
        break;
      case 2:
        selectItem = new SQLSelectItemAllTableColumns(this.SQLContext);
        this.ParseDatabaseObjectName(out ((SQLSelectItemAllTableColumns) selectItem).DatabaseObject);
        this.Get();
        break;
      case 3:
        selectItem = new SQLSelectItemExpression(this.SQLContext);
        this.ParseValueExpression(out ((SQLSelectItemExpression) selectItem).Expression);
        if (this.GetWayNode().Data == 1)
        {
          SQLAliasExpressionAlias alias = new SQLAliasExpressionAlias(this.SQLContext);
          if (this.GetWayNode().Data == 1)
          {
            this.Get();
            alias.AsKeyword = true;
          }
          this.ParseAliasExpression(alias);
          ((SQLSelectItemExpression) selectItem).Alias = alias;
          break;
        }
        break;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  public void ParseAliasExpression(SQLAliasExpression aliasExpression)
  {
    switch (this.GetWayNode().Data)
    {
      case 0:
        AstTokenIdentifier identifier;
        this.ParseIdentifier(out identifier);
        aliasExpression.Alias = identifier;
        break;
      case 1:
        AstTokenString stringToken;
        this.ParseStringToken(out stringToken);
        aliasExpression.Alias = stringToken;
        break;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  public void ParseDatabaseObjectName(out SQLDatabaseObject databaseObject)
  {
    databaseObject = new SQLDatabaseObject(this.SQLContext);
    AstTokenIdentifier identifier;
    if (this.GetWayNode().Data == 1)
    {
      if (this.GetWayNode().Data == 1)
      {
        if (this.GetWayNode().Data == 1)
        {
          this.ParseIdentifier(out identifier);
          databaseObject.Insert(0, identifier);
          this.Get();
        }
        this.ParseIdentifier(out identifier);
        databaseObject.Insert(0, identifier);
        this.Get();
      }
      this.ParseIdentifier(out identifier);
      databaseObject.Insert(0, identifier);
      this.Get();
    }
    this.ParseIdentifier(out identifier);
    databaseObject.Insert(0, identifier);
  }

  public void ParseFromGroupSources(SQLFromGroup fromGroup)
  {
    SQLFromSource fromSource;
    this.ParseFromSource(out fromSource);
    fromGroup.Add(fromSource);
    while (this.GetWayNode().Data == 1)
    {
      this.ParseJoinedSource(out fromSource);
      fromGroup.Add(fromSource);
    }
  }
}
}
