/*
 * Parses SQL SELECT text with recursive descent, in two parallel families of methods. The
 * WayPointList overloads walk the grammar by passing one list through ...Way helpers and Expect
 * calls with numeric token codes. The out-parameter and node-argument overloads build an SQL tree
 * rooted at SQLSelectStatement. That tree covers unions, select modifiers, FROM/WHERE/GROUP
 * BY/HAVING, ORDER BY, select items, aliases and qualified names. Tree builders choose branches by
 * GetWayNode().Data and consume tokens with Get, read the consumed token from this.t, and pass
 * SQLContext to every node they create.
 */
using CyviNix.SyveVio;
using System;
namespace CyviNix.SyveVio
{

internal partial class BaseQueryParser : BaseParser
{
  /// <summary>
  /// The keyword part is walked first and the identifier second.
  /// </summary>
  public void ParseAlias(WayPointList wayPoints)
  {
    this.AsKeywordWay(wayPoints);
    this.ParseIdentifier(wayPoints);
  }

  /// <summary>
  /// Walks the same shape as the tree-building ParseUnionQueries: one subquery expression, then
  /// whatever tail UnionTailWay allows.
  /// </summary>
  public void ParseUnionQueries(WayPointList wayPoints)
  {
    this.ParseSubQueryExpression(wayPoints);
    this.UnionTailWay(wayPoints);
  }

  public void ParseSubQueryExpression(WayPointList wayPoints)
  {
    this.SubQueryExpressionWay(wayPoints);
  }

  public void ParseSelectStatement(WayPointList wayPoints)
  {
    this.SelectStatementWay(wayPoints);
  }

  public void ParseDatabaseObjectName(WayPointList wayPoints)
  {
    this.ObjectNamePrefixWay(wayPoints);
    this.ParseIdentifier(wayPoints);
  }

  public void ParseSubQuerySelect(WayPointList wayPoints)
  {
    this.SubQuerySelectWay(wayPoints);
  }

  public void ParseIdentifier(WayPointList wayPoints)
  {
    this.IdentifierWay(wayPoints);
  }

  /// <summary>
  /// A string token is a single expected token, code 8; the escape literal forms expect the same
  /// code after their kind.
  /// </summary>
  public void ParseStringToken(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 8);
  }

  public void ParseOrderByItem(WayPointList wayPoints)
  {
    this.ValueExpressionWay(wayPoints);
    this.SortOrderWay(wayPoints);
  }

  public void ParseFromGroupSources(WayPointList wayPoints)
  {
    this.ParseFromSource(wayPoints);
    this.JoinedSourcesWay(wayPoints);
  }

  public void ParseFromSource(WayPointList wayPoints)
  {
    this.FromSourceWay(wayPoints);
  }

  public void ParseSelectItemList(WayPointList wayPoints)
  {
    this.SelectItemListWay(wayPoints);
  }

  public void ParseCondition(WayPointList wayPoints)
  {
    this.OrExpressionWay(wayPoints);
  }

  /// <summary>
  /// The subselect sits between codes 108 and 109, the pair that also brackets function arguments,
  /// CAST, the interval form and SUBSTRING below.
  /// </summary>
  public void ParseQuantifiedSubQuery(WayPointList wayPoints)
  {
    this.QuantifierWay(wayPoints);
    this.Expect(wayPoints, 108);
    this.SubSelectStatementWay(wayPoints);
    this.Expect(wayPoints, 109);
  }

  /// <summary>
  /// Code 10 separates the column part from the search string, as it separates the arguments of the
  /// interval form.
  /// </summary>
  public void ParseFulltextSearch(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 117);
    this.Expect(wayPoints, 108);
    this.FulltextColumnWay(wayPoints);
    this.Expect(wayPoints, 10);
    this.ParseStringToken(wayPoints);
    this.Expect(wayPoints, 109);
  }

  public void ParseColumnReference(WayPointList wayPoints)
  {
    this.ColumnPrefixWay(wayPoints);
    this.ParseIdentifier(wayPoints);
  }

  /// <summary>
  /// Each level parses its tighter-binding operand level first and then its own tail, so the order
  /// runs bitwise, additive, multiplicative, unary.
  /// </summary>
  public void ParseBitwise(WayPointList wayPoints)
  {
    this.ParseAdditive(wayPoints);
    this.BitwiseTailWay(wayPoints);
  }

  public void ParseAdditive(WayPointList wayPoints)
  {
    this.ParseMultiplicative(wayPoints);
    this.AdditiveTailWay(wayPoints);
  }

  public void ParseMultiplicative(WayPointList wayPoints)
  {
    this.ParseUnary(wayPoints);
    this.MultiplicativeTailWay(wayPoints);
  }

  public void ParseUnary(WayPointList wayPoints)
  {
    this.UnaryWay(wayPoints);
  }

  public void ParseAliasExpression(WayPointList wayPoints)
  {
    this.AliasExpressionWay(wayPoints);
  }

  public void ParseSelectItem(WayPointList wayPoints)
  {
    this.SelectItemWay(wayPoints);
  }

  public void ParseFunctionCall(WayPointList wayPoints)
  {
    this.FunctionCallNameWay(wayPoints);
    this.Expect(wayPoints, 108);
    this.FunctionCallArgumentsWay(wayPoints);
    this.Expect(wayPoints, 109);
  }

  /// <summary>
  /// The opening and closing codes are 27 and 43, with the branches walked before the else part.
  /// </summary>
  public void ParseCaseExpression(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 27);
    this.CaseBranchesWay(wayPoints);
    this.CaseElseWay(wayPoints);
    this.Expect(wayPoints, 43);
  }

  /// <summary>
  /// KwAs separates the value expression from the target data type.
  /// </summary>
  public void ParseCastExpression(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 28);
    this.Expect(wayPoints, 108);
    this.ValueExpressionWay(wayPoints);
    this.Expect(wayPoints, KwAs);
    this.ParseDataType(wayPoints);
    this.Expect(wayPoints, 109);
  }

  /// <summary>
  /// After the interval name come two value expressions, each preceded by code 10.
  /// </summary>
  public void ParseIntervalFunction(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 140);
    this.Expect(wayPoints, 108);
    this.IntervalNameWay(wayPoints);
    this.Expect(wayPoints, 10);
    this.ValueExpressionWay(wayPoints);
    this.Expect(wayPoints, 10);
    this.ValueExpressionWay(wayPoints);
    this.Expect(wayPoints, 109);
  }

  public void ParseExtractFunction(WayPointList wayPoints)
  {
    this.ExtractFunctionWay(wayPoints);
  }

  /// <summary>
  /// KwFrom separates the source expression from the start expression, and SubstringLengthWay walks
  /// whatever may follow before the closing code.
  /// </summary>
  public void ParseSubstringFunction(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 172);
    this.Expect(wayPoints, 108);
    this.ValueExpressionWay(wayPoints);
    this.Expect(wayPoints, KwFrom);
    this.ValueExpressionWay(wayPoints);
    this.SubstringLengthWay(wayPoints);
    this.Expect(wayPoints, 109);
  }

  /// <summary>
  /// Every escape form opens with code 131 and closes with 135. This form and the one-kind form
  /// differ only in the kind: here EscapeLiteralKindWay walks it, and there it is fixed at 136.
  /// </summary>
  public void ParseEscapeLiteralOfThreeKinds(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 131);
    this.EscapeLiteralKindWay(wayPoints);
    this.Expect(wayPoints, 8);
    this.Expect(wayPoints, 135);
  }

  public void ParseEscapeLiteralOfOneKind(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 131);
    this.Expect(wayPoints, 136);
    this.Expect(wayPoints, 8);
    this.Expect(wayPoints, 135);
  }

  /// <summary>
  /// Code 138 separates the result part from the procedure part.
  /// </summary>
  public void ParseEscapeCall(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 131);
    this.EscapeCallResultWay(wayPoints);
    this.Expect(wayPoints, 138);
    this.EscapeCallProcedureWay(wayPoints);
    this.Expect(wayPoints, 135);
  }

  /// <summary>
  /// The escape function form wraps a full ParseFunctionCall walk between 131/139 and 135.
  /// </summary>
  public void ParseEscapeFunction(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 131);
    this.Expect(wayPoints, 139);
    this.ParseFunctionCall(wayPoints);
    this.Expect(wayPoints, 135);
  }

  /// <summary>
  /// Holds the body that ParseExtractFunction delegates to: a date part and a value expression
  /// separated by KwFrom.
  /// </summary>
  public void ExtractFunctionWay(WayPointList wayPoints)
  {
    this.Expect(wayPoints, 141);
    this.Expect(wayPoints, 108);
    this.ParseDatePart(wayPoints);
    this.Expect(wayPoints, KwFrom);
    this.ValueExpressionWay(wayPoints);
    this.Expect(wayPoints, 109);
  }

  public void ParseDatePart(WayPointList wayPoints)
  {
    this.DatePartWay(wayPoints);
  }

  public void ParsePredicate(WayPointList wayPoints)
  {
    this.PredicateWay(wayPoints);
  }

  public void ParseComparisonOperator(WayPointList wayPoints)
  {
    this.ComparisonOperatorWay(wayPoints);
  }

  public void ParseNotExpression(WayPointList wayPoints)
  {
    this.NotExpressionWay(wayPoints);
  }

  public void ParseFunctionName(WayPointList wayPoints)
  {
    this.FunctionNameWay(wayPoints);
  }

  public void FunctionNameWay(WayPointList wayPoints)
  {
    this.FunctionNamePrefixWay(wayPoints);
    this.ParseIdentifier(wayPoints);
  }

  public void ParseDataType(WayPointList wayPoints)
  {
    this.DataTypeWay(wayPoints);
  }

  /// <summary>
  /// Starting at ParseNotExpression makes NOT bind tighter than AND, and ParseCondition sits one
  /// level higher at the OR level.
  /// </summary>
  public void ParseAndChain(WayPointList wayPoints)
  {
    this.ParseNotExpression(wayPoints);
    this.AndTailWay(wayPoints);
  }

  public void ParseFunctionArguments(WayPointList wayPoints)
  {
    this.FunctionArgumentsWay(wayPoints);
  }

  public void ParseJoinedSource(WayPointList wayPoints)
  {
    this.JoinedSourceWay(wayPoints);
  }

  public void ParseSetItems(WayPointList wayPoints)
  {
    this.SetItemsWay(wayPoints);
  }

  public void ParsePrimaryExpression(WayPointList wayPoints)
  {
    this.PrimaryExpressionWay(wayPoints);
  }

  /// <summary>
  /// Entry point for a whole query; the built statement is not kept.
  /// </summary>
  public void ParseSelectQuery()
  {
    SQLSelectStatement statement;
    this.ParseSelectStatement(out statement);
  }

  /// <summary>
  /// The loops before and after the body consume tokens for as long as the node data is 1. The
  /// union list is filled directly into the statement object, and ORDER BY is parsed only when the
  /// node data after it is 1.
  /// </summary>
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

  /// <summary>
  /// The first operand is added without an operator. Each later one costs one Get for the operator
  /// and a second Get if the ALL flag is present. A null subquery result is skipped, and its
  /// operator text is dropped with it. For example, two operands with the flag yield two entries;
  /// the second holds the consumed operator text and All = true.
  /// </summary>
  public void ParseUnionQueries(SQLSubQueryExpressions expressions)
  {
    SQLSubQueryExpression sqlSubQueryExpression;
    this.ParseSubQueryExpression(out sqlSubQueryExpression);
    if (sqlSubQueryExpression != null)
      expressions.Add(sqlSubQueryExpression);
    while (this.GetWayNode().Data == 1)
    {
      this.Get();
      // Must be read right after Get, before the next Get moves this.t on.
      string unionOperator = this.t.val;
      bool all = false;
      if (this.GetWayNode().Data == 1)
      {
        this.Get();
        all = true;
      }
      this.ParseSubQueryExpression(out sqlSubQueryExpression);
      if (sqlSubQueryExpression != null)
      {
        expressions.Add(sqlSubQueryExpression);
        sqlSubQueryExpression.UnionOperator = unionOperator;
        sqlSubQueryExpression.All = all;
      }
    }
  }

  /// <summary>
  /// The two Get calls consume the two-token clause opener. At least one item is always parsed, and
  /// each further item is preceded by one consumed separator.
  /// </summary>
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

  /// <summary>
  /// Same shape as ParseSelectStatement, but with no skip loops around it, so it suits nested
  /// subselects.
  /// </summary>
  public void ParseSubSelectStatement(out SQLSubSelectStatement statement)
  {
    statement = new SQLSubSelectStatement(this.SQLContext);
    this.ParseUnionQueries(statement);
    if (this.GetWayNode().Data == 1)
      this.ParseOrderByClause(out statement.OrderBy);
  }

  /// <summary>
  /// When no sort token follows, the method returns at once and Sort keeps its default. Only the
  /// second branch sets Desc; the first consumes its token and leaves Sort unchanged.
  /// </summary>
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
    // A value expression enters the precedence chain at the bitwise level.
    this.ParseBitwise(out expression);
  }

  /// <summary>
  /// Branch 0 is a plain select. Branch 1 consumes one token, parses a nested union list typed as
  /// SQLSubQueryExpressions, and consumes one closing token. Any other node data throws.
  /// </summary>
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

  /// <summary>
  /// Clauses are accepted only in this order: modifiers and select list, FROM, WHERE, GROUP BY,
  /// HAVING. The WHERE and HAVING branches consume their keyword and then parse a full OR
  /// expression.
  /// </summary>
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

  /// <summary>
  /// The first Get consumes the select keyword, and SelectMode then becomes null, ALL or DISTINCT.
  /// The Extender must be an AdvantageSubQuerySelectExpressionExtender or the cast throws.
  /// </summary>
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
      // The count is parsed before the top form is known. Branch 0 gives a row count, branch 1
      // consumes one token for a percent, and branch 2 consumes two tokens and then parses a Start
      // expression for the row form.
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
    // The select list is parsed last, after any mode and top modifiers.
    this.ParseSelectItemList(out selectExpression.SelectItems);
  }

  /// <summary>
  /// The FROM keyword is consumed even when no source follows, so an empty SQLFromClause can be
  /// returned.
  /// </summary>
  public void ParseFromClause(out SQLFromClause fromClause)
  {
    fromClause = new SQLFromClause(this.SQLContext);
    this.Get();
    if (this.GetWayNode().Data != 1)
      return;
    this.ParseFromGroupSources(fromClause);
  }

  /// <summary>
  /// Builds a flat OR node rather than nesting. A single operand is returned as is. At the first
  /// operator, SQLExpressionOr is created and given the earlier operand, then every later operand.
  /// For example, a OR b OR c yields one node with three children.
  /// </summary>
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

  /// <summary>
  /// As with ORDER BY, two Gets consume the opener, at least one item is required, and each further
  /// item follows one consumed separator.
  /// </summary>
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

  /// <summary>
  /// Node data 0 gives an empty list, 1 starts a list of one or more items, and anything else
  /// throws.
  /// </summary>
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

  /// <summary>
  /// Case 0 is all columns in a single token. Case 1 parses the alias first, consumes one token,
  /// then parses the expression. Case 2 is a qualified name followed by one consumed token for all
  /// of that table's columns. Case 3 is an expression with an optional alias, where AsKeyword
  /// records that a token was consumed before the alias.
  /// </summary>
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

  /// <summary>
  /// An alias is either an identifier or a string token; any other node data throws.
  /// </summary>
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

  /// <summary>
  /// Accepts one to four name parts, with a Get consuming a separator after each part but the last.
  /// Insert(0, ...) puts each new part at the front, so parts end up in reverse of source order.
  /// For example, a.b.c is stored as c, b, a.
  /// </summary>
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

  /// <summary>
  /// The first source is required, and joined sources are appended after it, in order, while the
  /// node data is 1.
  /// </summary>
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
