/*
 * Builds an SQL syntax tree for SELECT statements by recursive descent, passing each built node
 * back through out parameters. ParseSelectStatementBody creates the statement, and ParseSubQueries
 * fills it with one or more sub-query expressions linked by operators. Each select expression then
 * pulls in its mode, items, sources, joins and conditions. Every choice reads GetWayNode().Data
 * before advancing with Get(). A value that matches no alternative throws an Exception carrying a
 * resource string. Conditions descend OR, AND, NOT and then predicate, and every node is created
 * with the shared SQLContext.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser4: CyviNix.SyveVio.BaseParser
{
  /// <summary>
  /// Parses a whole select statement but keeps no reference to the SQLSelectStatement it builds;
  /// callers that need the tree use ParseSelectStatementBody.
  /// </summary>
  public void ParseSelectStatement()
  {
    CyviNix.SyveVio.SQLSelectStatement statement;
    ParseSelectStatementBody(out statement);
  }

  public void ParseSelectStatementBody(out CyviNix.SyveVio.SQLSelectStatement statement)
  {
    statement = new CyviNix.SyveVio.SQLSelectStatement(SQLContext);
    // Tokens are skipped while the lookahead reports 1, both here before the sub-queries and again
    // after the optional order clause.
    while( GetWayNode().Data == 1 )
      Get();
    // The statement itself is passed as the SQLSubQueryExpressions collection, so the parsed
    // sub-queries are added directly to it.
    ParseSubQueries(statement);
    if( GetWayNode().Data == 1 )
      ParseOrderBy(out statement.OrderBy);
    while( GetWayNode().Data == 1 )
      Get();
  }

  /// <summary>
  /// At least one expression is always parsed and added; each further one is preceded by an
  /// operator token and an optional flag token.
  /// </summary>
  public void ParseSubQueries(CyviNix.SyveVio.SQLSubQueryExpressions expressions)
  {
    CyviNix.SyveVio.SQLSubQueryExpression expression;
    ParseSubQueryExpression(out expression);
    expressions.Add(expression);
    while( GetWayNode().Data == 1 )
    {
      bool all;
      string unionOperator;
      switch( GetWayNode().Data )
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
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
      }
      // Read after Get(), so it holds the text of the operator token just taken, whichever of the
      // three branches matched.
      unionOperator = CurrentToken.val;
      all = false;
      if( GetWayNode().Data == 1 )
      {
        Get();
        all = true;
      }
      ParseSubQueryExpression(out expression);
      expressions.Add(expression);
      // Operator and flag are stored on the right-hand expression only, so for three expressions
      // joined by two operators the second and third carry an operator and the first keeps its
      // defaults.
      expression.UnionOperator = unionOperator;
      expression.All = all;
    }
  }

  public void ParseOrderBy(out CyviNix.SyveVio.SQLOrderByClause clause)
  {
    // Two tokens are consumed before the first item. Each further item is preceded by one consumed
    // separator, so the clause is never empty.
    clause = new CyviNix.SyveVio.SQLOrderByClause(SQLContext);
    Get();
    Get();
    ParseOrderByItem(out CyviNix.SyveVio.SQLOrderByItem item);
    clause.Add(item);
    while( GetWayNode().Data == 1 )
    {
      Get();
      ParseOrderByItem(out item);
      clause.Add(item);
    }
  }

  public void ParseSubSelect(out CyviNix.SyveVio.SQLSubSelectStatement statement)
  {
    statement = new CyviNix.SyveVio.SQLSubSelectStatement(SQLContext);
    CyviNix.SyveVio.SQLSubSelectStatement expressions = statement;
    // Same sub-query parsing as the statement body, but without the token-skipping loops before
    // and after.
    ParseSubQueries(expressions);
    if( GetWayNode().Data == 1 )
      ParseOrderBy(out statement.OrderBy);
  }

  public void ParseOrderByItem(out CyviNix.SyveVio.SQLOrderByItem item)
  {
    item = new CyviNix.SyveVio.SQLOrderByItem(SQLContext);
    ParseExpressionItem(out item.Expression);
    // Only branch 1 sets Sort. Branch 0 consumes its token and leaves Sort at the value given by
    // the SQLOrderByItem constructor, as does having no direction token at all.
    if( GetWayNode().Data == 1 )
    {
      switch( GetWayNode().Data )
      {
      case 0:
        Get();
        return;
      case 1:
        Get();
        item.Sort = CyviNix.SyveVio.SQLOrderByOrders.Desc;
        return;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
      }
    }
  }

  /// <summary>
  /// Delegates entirely to ParseOrExpression, which is distinct from ParseOrExpressionItem used for
  /// WHERE, HAVING and join conditions.
  /// </summary>
  public void ParseExpressionItem(out CyviNix.SyveVio.SQLExpressionItem item)
  {
    ParseOrExpression(out item);
  }

  public void ParseSubQueryExpression(out CyviNix.SyveVio.SQLSubQueryExpression expression)
  {
    // Branch 0 is a plain select. Branch 1 consumes one token, builds a nested
    // SQLSubQueryExpressions through ParseSubQueries, and then consumes one closing token after
    // it.
    switch( GetWayNode().Data )
    {
    case 0:
      ParseSubQuerySelect(out expression);
      return;
    case 1:
      Get();
      break;
    default:
      throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    expression = new CyviNix.SyveVio.SQLSubQueryExpressions(SQLContext);
    ParseSubQueries((CyviNix.SyveVio.SQLSubQueryExpressions)expression);
    Get();
  }

  public void ParseSubQuerySelect(out CyviNix.SyveVio.SQLSubQueryExpression expression)
  {
    expression = new CyviNix.SyveVio.SQLSubQuerySelectExpression(SQLContext);
    CyviNix.SyveVio.SQLSubQuerySelectExpression select = (CyviNix.SyveVio.SQLSubQuerySelectExpression)expression;
    // Clauses are taken in a fixed order, each checked at most once: mode and items, then optional
    // from, where, group-by and having parts; any part not present stays unset.
    ParseSelectModeAndItems(select);
    if( GetWayNode().Data == 1 )
      ParseFromClause(out ((CyviNix.SyveVio.SQLSubQuerySelectExpression)expression).From);
    if( GetWayNode().Data == 1 )
    {
      // One token is consumed before the condition, and the same applies to the having part below.
      Get();
      ParseOrExpressionItem(out ((CyviNix.SyveVio.SQLSubQuerySelectExpression)expression).Where);
    }
    if( GetWayNode().Data == 1 )
      ParseGroupBy(out ((CyviNix.SyveVio.SQLSubQuerySelectExpression)expression).GroupBy);
    if( GetWayNode().Data == 1 )
    {
      Get();
      ParseOrExpressionItem(out ((CyviNix.SyveVio.SQLSubQuerySelectExpression)expression).Having);
    }
  }

  public void ParseSelectModeAndItems(CyviNix.SyveVio.SQLSubQuerySelectExpression select)
  {
    // The first token is always consumed. Branch 0 keeps the default mode and leaves the next
    // token for ParseSelectItems, while branches 1 and 2 consume a modifier token first.
    Get();
    switch( GetWayNode().Data )
    {
    case 0:
      select.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeDefault(SQLContext);
      break;
    case 1:
      Get();
      select.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeAll(SQLContext);
      break;
    case 2:
      Get();
      select.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeDistinct(SQLContext);
      break;
    default:
      throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    ParseSelectItems(out select.SelectItems);
  }

  public void ParseFromClause(out CyviNix.SyveVio.SQLFromClause clause)
  {
    clause = new CyviNix.SyveVio.SQLFromClause(SQLContext);
    Get();
    // The clause is passed as the SQLFromGroup. Because the source group is optional, a clause can
    // end with no sources after its leading token.
    if( GetWayNode().Data == 1 )
      ParseFromGroup(clause);
  }

  public void ParseOrExpressionItem(out CyviNix.SyveVio.SQLExpressionItem item)
  {
    // orExpression is created lazily on the first operator and seeded with the item already
    // parsed. For a, b and c joined by two operators this gives one SQLExpressionOr with three
    // children, not nested pairs. With no operator, the single AND-level item is returned
    // unchanged.
    CyviNix.SyveVio.SQLExpressionOr orExpression = null;
    ParseAndExpressionItem(out item);
    while( GetWayNode().Data == 1 )
    {
      Get();
      if( orExpression == null )
      {
        orExpression = new CyviNix.SyveVio.SQLExpressionOr(SQLContext);
        orExpression.Add(item);
      }
      ParseAndExpressionItem(out item);
      orExpression.Add(item);
    }
    if( orExpression != null )
      item = orExpression;
  }

  public void ParseGroupBy(out CyviNix.SyveVio.SQLGroupByList list)
  {
    list = new CyviNix.SyveVio.SQLGroupByList(SQLContext);
    // Same shape as ParseOrderBy: two leading tokens, at least one expression, then
    // separator-and-expression pairs.
    Get();
    Get();
    ParseExpressionItem(out CyviNix.SyveVio.SQLExpressionItem item);
    list.Add(item);
    while( GetWayNode().Data == 1 )
    {
      Get();
      ParseExpressionItem(out item);
      list.Add(item);
    }
  }

  public void ParseSelectItems(out CyviNix.SyveVio.SQLSelectItems items)
  {
    items = new CyviNix.SyveVio.SQLSelectItems(SQLContext);
    CyviNix.SyveVio.SQLSelectItem item;
    // Branch 0 returns an empty SQLSelectItems rather than null.
    switch( GetWayNode().Data )
    {
    case 0:
      break;
    case 1:
      ParseSelectItem10(out item);
      items.Add(item);
      while( GetWayNode().Data == 1 )
      {
        Get();
        ParseSelectItem10(out item);
        items.Add(item);
      }
      break;
    default:
      throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  public void ParseSelectItem10(out CyviNix.SyveVio.SQLSelectItem item)
  {
    CyviNix.SyveVio.SQLAliasExpression alias;
    // Branch 0 is an all-columns item. Branch 1 parses the alias first, consumes one token and
    // then parses the expression, as SQLAliasEqualsExpression. Branch 2 is a database object
    // followed by one consumed token. Branch 3 is an expression with an optional trailing alias.
    switch( GetWayNode().Data )
    {
    case 0:
      Get();
      item = new CyviNix.SyveVio.SQLSelectItemAllColumns(SQLContext);
      return;
    case 1:
      alias = new CyviNix.SyveVio.SQLAliasEqualsExpression(SQLContext);
      ParseAlias(alias);
      Get();
      item = new CyviNix.SyveVio.SQLSelectItemExpression(SQLContext);
      ParseExpressionItem(out ((CyviNix.SyveVio.SQLSelectItemExpression)item).Expression);
      ((CyviNix.SyveVio.SQLSelectItemExpression)item).Alias = alias;
      return;
    case 2:
      item = new CyviNix.SyveVio.SQLSelectItemAllTableColumns(SQLContext);
      ParseDatabaseObject(out ((CyviNix.SyveVio.SQLSelectItemAllTableColumns)item).DatabaseObject);
      Get();
      return;
    case 3:
      item = new CyviNix.SyveVio.SQLSelectItemExpression(SQLContext);
      ParseExpressionItem(out ((CyviNix.SyveVio.SQLSelectItemExpression)item).Expression);
      // Without a following alias the item is returned with Alias unset. Otherwise AsKeyword
      // records whether an extra token came before the alias.
      if( GetWayNode().Data != 1 )
        return;
      alias = new CyviNix.SyveVio.SQLAliasExpressionAlias(SQLContext);
      if( GetWayNode().Data == 1 )
      {
        Get();
        ((CyviNix.SyveVio.SQLAliasExpressionAlias)alias).AsKeyword = true;
      }
      ParseAlias(alias);
      ((CyviNix.SyveVio.SQLSelectItemExpression)item).Alias = alias;
      return;
    default:
      throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  public void ParseAlias(CyviNix.SyveVio.SQLAliasExpression alias)
  {
    // An alias is either an identifier or a string token, and both are stored in the same Alias
    // member.
    switch( GetWayNode().Data )
    {
    case 0:
      ParseIdentifier6(out CyviNix.SyveVio.AstTokenIdentifier identifier);
      alias.Alias = identifier;
      return;
    case 1:
      ParseStringToken(out CyviNix.SyveVio.AstTokenString text);
      alias.Alias = text;
      return;
    default:
      throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  public void ParseDatabaseObject(out CyviNix.SyveVio.SQLDatabaseObject databaseObject)
  {
    databaseObject = new CyviNix.SyveVio.SQLDatabaseObject(SQLContext);
    CyviNix.SyveVio.AstTokenIdentifier identifier;
    // Up to three nested lookahead checks allow up to four identifiers, each followed by one
    // consumed separator except the last. Because each identifier is inserted at index 0, the list
    // ends up reversed: a, b, c, d is stored as d, c, b, a.
    if( GetWayNode().Data == 1 )
    {
      if( GetWayNode().Data == 1 )
      {
        if( GetWayNode().Data == 1 )
        {
          ParseIdentifier6(out identifier);
          databaseObject.Insert(0, identifier);
          Get();
        }
        ParseIdentifier6(out identifier);
        databaseObject.Insert(0, identifier);
        Get();
      }
      ParseIdentifier6(out identifier);
      databaseObject.Insert(0, identifier);
      Get();
    }
    ParseIdentifier6(out identifier);
    databaseObject.Insert(0, identifier);
  }

  public void ParseFromGroup(CyviNix.SyveVio.SQLFromGroup group)
  {
    // One source is required, and each further source comes from ParseJoin while the lookahead
    // reports 1.
    ParseFromSource9(out CyviNix.SyveVio.SQLFromSource source);
    group.Add(source);
    while( GetWayNode().Data == 1 )
    {
      ParseJoin(out source);
      group.Add(source);
    }
  }

  public void ParseFromSource9(out CyviNix.SyveVio.SQLFromSource source)
  {
    // Branch 0 consumes a token and then parses either a nested group or a sub-select, each closed
    // by one consumed token; only the sub-select may take an alias. Branch 1 is a function: name,
    // token, parameters, token, then an optional alias. Branch 2 is a named object with an
    // optional alias.
    switch( GetWayNode().Data )
    {
    case 0:
      Get();
      switch( GetWayNode().Data )
      {
      case 0:
        source = new CyviNix.SyveVio.SQLFromGroup(SQLContext);
        ParseFromGroup((CyviNix.SyveVio.SQLFromGroup)source);
        Get();
        return;
      case 1:
        source = new CyviNix.SyveVio.SQLFromQuery(SQLContext);
        ParseSubSelect(out ((CyviNix.SyveVio.SQLFromQuery)source).SubQuery);
        Get();
        if( GetWayNode().Data == 1 )
          ParseObjectAlias(out source.Alias);
        return;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
      }
    case 1:
      source = new CyviNix.SyveVio.SQLFromFunction(SQLContext);
      ParseDatabaseObject(out ((CyviNix.SyveVio.SQLFromFunction)source).Name);
      Get();
      ParseFunctionParams(out ((CyviNix.SyveVio.SQLFromFunction)source).Params);
      Get();
      if( GetWayNode().Data == 1 )
        ParseObjectAlias(out source.Alias);
      return;
    case 2:
      source = new CyviNix.SyveVio.SQLFromObject(SQLContext);
      ParseDatabaseObject(out ((CyviNix.SyveVio.SQLFromObject)source).Name);
      if( GetWayNode().Data == 1 )
        ParseObjectAlias(out source.Alias);
      return;
    default:
      throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  public void ParseJoin(out CyviNix.SyveVio.SQLFromSource source)
  {
    CyviNix.SyveVio.SQLJoinKind kind;
    switch( GetWayNode().Data )
    {
    // A source reached this way gets a null JoinKind. Branch 1 consumes two tokens and marks the
    // source as a cross join.
    case 0:
      Get();
      ParseFromSource9(out source);
      source.JoinKind = null;
      return;
    case 1:
      Get();
      Get();
      ParseFromSource9(out source);
      source.JoinKind = new CyviNix.SyveVio.SQLJoinKindCross(SQLContext);
      return;
    case 2:
      kind = null;
      switch( GetWayNode().Data )
      {
      case 0:
        // Inner, left, right and full kinds each consume their token. The outer branch of the
        // enclosing switch yields an inner kind without consuming one.
        switch( GetWayNode().Data )
        {
        case 0:
          Get();
          kind = new CyviNix.SyveVio.SQLJoinKindInner(SQLContext);
          break;
        case 1:
          switch( GetWayNode().Data )
          {
          case 0:
            Get();
            kind = new CyviNix.SyveVio.SQLJoinKindLeft(SQLContext);
            break;
          case 1:
            Get();
            kind = new CyviNix.SyveVio.SQLJoinKindRight(SQLContext);
            break;
          case 2:
            Get();
            kind = new CyviNix.SyveVio.SQLJoinKindFull(SQLContext);
            break;
          default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
          }
          // The cast requires the left, right and full kinds to be SQLJoinKindOuter, since the
          // flag is set through it.
          if( GetWayNode().Data == 1 )
          {
            Get();
            ((CyviNix.SyveVio.SQLJoinKindOuter)kind).Outer = true;
          }
          break;
        default:
          throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
        break;
      case 1:
        kind = new CyviNix.SyveVio.SQLJoinKindInner(SQLContext);
        break;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
      }
      Get();
      ParseFromSource9(out source);
      // Joins that follow directly are folded into a new SQLFromGroup with this source, so the
      // kind and condition set below apply to the whole group rather than to the last source.
      if( GetWayNode().Data == 1 )
      {
        CyviNix.SyveVio.SQLFromGroup group = new CyviNix.SyveVio.SQLFromGroup(SQLContext);
        group.Add(source);
        source = group;
        ParseJoin(out CyviNix.SyveVio.SQLFromSource joined);
        group.Add(joined);
        while( GetWayNode().Data == 1 )
        {
          ParseJoin(out joined);
          group.Add(joined);
        }
      }
      source.JoinKind = kind;
      // One token is consumed before the join condition, which is parsed like a WHERE condition.
      Get();
      ParseOrExpressionItem(out source.JoinOn);
      return;
    default:
      throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  public void ParseObjectAlias(out CyviNix.SyveVio.SQLAliasObjectAlias alias)
  {
    alias = new CyviNix.SyveVio.SQLAliasObjectAlias(SQLContext);
    // AsKeyword records whether a token was consumed before the identifier.
    if( GetWayNode().Data == 1 )
    {
      Get();
      alias.AsKeyword = true;
    }
    ParseIdentifier6(out alias.Alias);
  }

  public void ParseFunctionParams(out CyviNix.SyveVio.SQLExpressionList parameters)
  {
    // With no parameters, parameters stays null rather than becoming an empty list, unlike
    // ParseExpressionList.
    parameters = null;
    if( GetWayNode().Data == 1 )
    {
      ParseExpressionItem(out CyviNix.SyveVio.SQLExpressionItem item);
      parameters = new CyviNix.SyveVio.SQLExpressionList(SQLContext);
      parameters.Add(item);
      while( GetWayNode().Data == 1 )
      {
        Get();
        ParseExpressionItem(out item);
        parameters.Add(item);
      }
    }
  }

  public void ParseIdentifier6(out CyviNix.SyveVio.AstTokenIdentifier identifier)
  {
    // Branch 1 strips the quotes using the same resource string for both ends and passes true as
    // the third argument. Branch 2 calls SkipWayNode instead of Get before reading
    // CurrentToken.val.
    switch( GetWayNode().Data )
    {
    case 0:
      Get();
      identifier = new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, CurrentToken.val, false);
      return;
    case 1:
      Get();
      identifier = new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, CyviNix.SyveVio.Helpers.ExtractQuotedIdentifier(CurrentToken.val, ResourceStrings.GetInternedString("", 61008), ResourceStrings.GetInternedString("", 61008)), true);
      return;
    case 2:
      SkipWayNode();
      identifier = new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, CurrentToken.val, false);
      return;
    default:
      throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  public void ParseStringToken(out CyviNix.SyveVio.AstTokenString text)
  {
    Get();
    // The raw token text is stored as read, with no quote extraction.
    text = new CyviNix.SyveVio.AstTokenString(SQLContext, CurrentToken.val);
  }

  public void ParseExpressionList(out CyviNix.SyveVio.SQLExpressionList list)
  {
    // Always returns a non-empty list, because one expression is required before any
    // separator-and-expression pairs.
    list = new CyviNix.SyveVio.SQLExpressionList(SQLContext);
    ParseExpressionItem(out CyviNix.SyveVio.SQLExpressionItem item);
    list.Add(item);
    while( GetWayNode().Data == 1 )
    {
      Get();
      ParseExpressionItem(out item);
      list.Add(item);
    }
  }

  public void ParseAndExpressionItem(out CyviNix.SyveVio.SQLExpressionItem item)
  {
    // Mirrors ParseOrExpressionItem one level down: one flat SQLExpressionAnd is created lazily,
    // and a lone item is returned unwrapped.
    CyviNix.SyveVio.SQLExpressionAnd andExpression = null;
    ParseNotExpressionItem(out item);
    while( GetWayNode().Data == 1 )
    {
      Get();
      if( andExpression == null )
      {
        andExpression = new CyviNix.SyveVio.SQLExpressionAnd(SQLContext);
        andExpression.Add(item);
      }
      ParseNotExpressionItem(out item);
      andExpression.Add(item);
    }
    if( andExpression != null )
      item = andExpression;
  }

  public void ParseNotExpressionItem(out CyviNix.SyveVio.SQLExpressionItem item)
  {
    // Each leading token in branch 0 adds one more wrapper through recursion, so two such tokens
    // before a predicate give Not(Not(predicate)).
    switch( GetWayNode().Data )
    {
    case 0:
      Get();
      ParseNotExpressionItem(out item);
      item = new CyviNix.SyveVio.SQLExpressionNot(SQLContext, item);
      return;
    case 1:
      ParsePredicate(out item);
      return;
    default:
      throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }
}
}
