/*
 * Recursive-descent routines that parse query clauses. Each method takes tokens with Get() and
 * picks its branches from GetWayNode().Data, then fills an AST node it either creates and returns
 * through an out parameter or receives from its caller. Statement-level methods hand the work
 * down. ParseSubSelectStatement passes it to ParseWithClause and ParseUnionClauses, and
 * ParseSubQuerySelectExpression moves through the select list and the optional from, where,
 * hierarchical, group-by, having and model parts. Every node is built with the shared SQLContext,
 * and Oracle-specific parts go on an extender cast from the node's Extender property. An
 * unexpected branch value throws a generic Exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser3 : CyviNix.SyveVio.BaseParser
{
  /// <summary>
  /// Takes one leading token and then chooses a branch. Branch 0 takes two more tokens. Branch 1
  /// takes two tokens and then, optionally, one more token followed by a constraint expression.
  /// Constraint stays unset unless that optional part is present.
  /// </summary>
  public void ParseSubQueryRestrictionClause(out CyviNix.SyveVio.OracleSQLSubQueryRestrictionClause clause)
  {
    clause = new CyviNix.SyveVio.OracleSQLSubQueryRestrictionClause(SQLContext);
    Get();
    switch (GetWayNode().Data)
    {
      case 0: 
        Get();
        Get();
        break;
      case 1: 
        Get();
        Get();
        if (GetWayNode().Data == 1)
        {
          Get();
          ParseOrExpression(out clause.Constraint);
        }
        break;
      default: 
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  /// <summary>
  /// The parts come in a fixed order: an optional with clause, then union clauses written straight
  /// into the statement, then an optional order by. The order-by branch is tested only after the
  /// union clauses have taken their tokens.
  /// </summary>
  public void ParseSubSelectStatement(out CyviNix.SyveVio.SQLSubSelectStatement statement)
  {
    statement = new CyviNix.SyveVio.SQLSubSelectStatement(SQLContext);
    switch (GetWayNode().Data)
    {
      case 0: 
        break;
      case 1: 
        ParseWithClause(out statement.WithClause);
        break;
      default: 
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    ParseUnionClauses(statement);
    if (GetWayNode().Data == 1)
    {
      ParseOrderByClause(out statement.OrderBy);
    }
  }

  /// <summary>
  /// Reads one or more aliases, with a separator token taken at the top of each loop pass. A new
  /// SQLAliasExpression is created for every entry, so no two list items share an instance.
  /// </summary>
  public void ParseAliasExpressionsList(out CyviNix.SyveVio.AstAliasExpressionsList list)
  {
    CyviNix.SyveVio.SQLAliasExpression alias;
    list = new CyviNix.SyveVio.AstAliasExpressionsList(SQLContext);
    alias = new CyviNix.SyveVio.SQLAliasExpression(SQLContext);
    ParseAliasExpression(alias);
    list.Add(alias);
    while (GetWayNode().Data == 1)
    {
      Get();
      alias = new CyviNix.SyveVio.SQLAliasExpression(SQLContext);
      ParseAliasExpression(alias);
      list.Add(alias);
    }
  }

  public void ParseAliasExpression(CyviNix.SyveVio.SQLAliasExpression alias)
  {
    CyviNix.SyveVio.AstTokenIdentifier identifier;
    ParseIdentifier(out identifier);
    alias.Alias = identifier;
  }

  public void ParseWithClauseItem(out CyviNix.SyveVio.SQLWithClauseItem item)
  {
    CyviNix.SyveVio.OracleWithClauseItemExtender extender;
    item = new CyviNix.SyveVio.SQLWithClauseItem(SQLContext);
    // The cast requires the new item's Extender to be an OracleWithClauseItemExtender. Any other
    // type throws InvalidCastException before any token is read.
    extender = (CyviNix.SyveVio.OracleWithClauseItemExtender)item.Extender;
    ParseIdentifier(out item.Name);
    // The optional column list has one token before it and one after it.
    if (GetWayNode().Data == 1)
    {
      Get();
      ParseAliasExpressionsList(out item.ColumnNamesList);
      Get();
    }
    // Two tokens always come before the subquery and one comes after it.
    Get();
    Get();
    ParseSubSelectStatement(out item.SubQuery);
    Get();
    // Search and cycle clauses are each optional. When both are present, the search clause must
    // come first, because it is tested first.
    if (GetWayNode().Data == 1)
    {
      ParseSearchClause(out extender.SearchClause);
    }
    if (GetWayNode().Data == 1)
    {
      ParseCycleClause(out extender.CycleClause);
    }
  }

  /// <summary>
  /// Makes an identifier from the current token in one of three ways. Each branch takes its text
  /// from t, the token advanced past just before.
  /// </summary>
  public void ParseIdentifier(out CyviNix.SyveVio.AstTokenIdentifier identifier)
  {
    switch (GetWayNode().Data)
    {
      case 0: 
        Get();
        identifier = new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, t.val, false);
        break;
      case 1: 
        Get();
        // ExtractQuotedIdentifier strips the token, using the same resource string as both the
        // opening and the closing delimiter. The true flag sets this branch apart from the other
        // two, which pass false.
        identifier = new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, CyviNix.SyveVio.Helpers.ExtractQuotedIdentifier(t.val, ResourceStrings.GetInternedString("", 61008), ResourceStrings.GetInternedString("", 61008)), true);
        break;
      case 2: 
        // Here the token is advanced through SkipKeyword instead of Get, and its text is kept as
        // is, as in branch 0.
        SkipKeyword();
        identifier = new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, t.val, false);
        break;
      default: 
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  /// <summary>
  /// The clause is not stored in typed fields. It is built as a flat AstNodeWithList of keyword,
  /// symbol, space and identifier pieces, appended in the order they are parsed.
  /// </summary>
  public void ParseSearchClause(out CyviNix.SyveVio.AstNodeWithList clause)
  {
    CyviNix.SyveVio.AstTokenIdentifier identifier;
    clause = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
    Get();
    clause.Keyword(ResourceStrings.GetInternedString("", 63610)).Space();
    // Only the branch taken matters here. The token is thrown away and a fixed resource keyword is
    // appended in its place, so the list holds that spelling rather than the source text.
    switch (GetWayNode().Data)
    {
      case 0: 
        Get();
        clause.Keyword(ResourceStrings.GetInternedString("", 63019));
        break;
      case 1: 
        Get();
        clause.Keyword(ResourceStrings.GetInternedString("", 58323));
        break;
      default: 
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    clause.Space();
    Get();
    Get();
    clause.Keyword(ResourceStrings.GetInternedString("", 58992)).Space().Keyword(ResourceStrings.GetInternedString("", 63667)).Space();
    ParseSearchOrder(clause);
    // At least one search order is required. Each separator token is replaced by a fixed symbol
    // followed by a space.
    while (GetWayNode().Data == 1)
    {
      Get();
      clause.Symbol(ResourceStrings.GetInternedString("", 62373)).Space();
      ParseSearchOrder(clause);
    }
    // The closing identifier is appended after a keyword, with a space on each side.
    Get();
    ParseIdentifier(out identifier);
    clause.Space().Keyword(ResourceStrings.GetInternedString("", 59264)).Space().Add(identifier);
  }

  /// <summary>
  /// Uses the same flat list style as ParseSearchClause. It reads one or more identifiers, then a
  /// keyword and one identifier, then two expression items, each brought in by one token and a
  /// fixed keyword.
  /// </summary>
  public void ParseCycleClause(out CyviNix.SyveVio.AstNodeWithList clause)
  {
    CyviNix.SyveVio.AstTokenIdentifier identifier;
    clause = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
    Get();
    clause.Keyword(ResourceStrings.GetInternedString("", 59709)).Space();
    ParseIdentifier(out identifier);
    clause.Add(identifier);
    while (GetWayNode().Data == 1)
    {
      Get();
      clause.Symbol(ResourceStrings.GetInternedString("", 62373)).Space();
      ParseIdentifier(out identifier);
      clause.Add(identifier);
    }
    Get();
    ParseIdentifier(out identifier);
    clause.Space().Keyword(ResourceStrings.GetInternedString("", 59264)).Space().Add(identifier);
    Get();
    CyviNix.SyveVio.SQLExpressionItem expression;
    ParseExpressionItem(out expression);
    clause.Space().Keyword(ResourceStrings.GetInternedString("", 58660)).Space().Add(expression);
    Get();
    ParseExpressionItem(out expression);
    clause.Space().Keyword(ResourceStrings.GetInternedString("", 61723)).Space().Add(expression);
  }

  /// <summary>
  /// Appends the identifier and then up to two optional modifiers. Each modifier group is entered
  /// when Data is 1, and Data is then read again to pick between its two keywords.
  /// </summary>
  public void ParseSearchOrder(CyviNix.SyveVio.AstNodeWithList list)
  {
    CyviNix.SyveVio.AstTokenIdentifier identifier;
    ParseIdentifier(out identifier);
    list.Add(identifier);
    if (GetWayNode().Data == 1)
    {
      switch (GetWayNode().Data)
      {
        case 0: 
          Get();
          list.Space().Keyword(ResourceStrings.GetInternedString("", 62887));
          break;
        case 1: 
          Get();
          list.Space().Keyword(ResourceStrings.GetInternedString("", 61114));
          break;
        default: 
          throw new Exception(ResourceStrings.GetInternedString("", 63448));
      }
    }
    if (GetWayNode().Data == 1)
    {
      switch (GetWayNode().Data)
      {
        case 0: 
          Get();
          Get();
          // Each choice takes two tokens and appends two keywords; the first keyword is the same
          // for both choices.
          list.Space().Keyword(ResourceStrings.GetInternedString("", 58680)).Space().Keyword(ResourceStrings.GetInternedString("", 58992));
          break;
        case 1: 
          Get();
          Get();
          list.Space().Keyword(ResourceStrings.GetInternedString("", 58680)).Space().Keyword(ResourceStrings.GetInternedString("", 58580));
          break;
        default: 
          throw new Exception(ResourceStrings.GetInternedString("", 63448));
      }
    }
  }

  /// <summary>
  /// Expression items begin at the case-expression level, so each caller of this method accepts
  /// what ParseCaseExpression accepts.
  /// </summary>
  public void ParseExpressionItem(out CyviNix.SyveVio.SQLExpressionItem expression)
  {
    ParseCaseExpression(out expression);
  }

  public void ParseOrderByItem(out CyviNix.SyveVio.SQLOrderByItem item)
  {
    item = new CyviNix.SyveVio.SQLOrderByItem(SQLContext);
    ParseExpressionItem(out item.Expression);
    // Branch 0 takes its token without touching Sort, which keeps the value it got when the item
    // was constructed; only branch 1 sets Desc.
    if (GetWayNode().Data == 1)
    {
      switch (GetWayNode().Data)
      {
        case 0: 
          Get();
          break;
        case 1: 
          Get();
          item.Sort = CyviNix.SyveVio.SQLOrderByOrders.Desc;
          break;
        default: 
          throw new Exception(ResourceStrings.GetInternedString("", 63448));
      }
    }
    // One token is taken before the first/last choice that sets NullOrdering. Without this part,
    // NullOrdering keeps its constructed value.
    if (GetWayNode().Data == 1)
    {
      Get();
      switch (GetWayNode().Data)
      {
        case 0: 
          Get();
          item.NullOrdering = CyviNix.SyveVio.SQLOrderByNullOrdering.NullsFirst;
          break;
        case 1: 
          Get();
          item.NullOrdering = CyviNix.SyveVio.SQLOrderByNullOrdering.NullsLast;
          break;
        default: 
          throw new Exception(ResourceStrings.GetInternedString("", 63448));
      }
    }
  }

  /// <summary>
  /// Branch 0 hands off to a plain select. Branch 1 takes one token, parses union clauses into a
  /// SQLSubQueryExpressions, then takes one more token after them.
  /// </summary>
  public void ParseSubQueryExpression(out CyviNix.SyveVio.SQLSubQueryExpression expression)
  {
    expression = null;
    switch (GetWayNode().Data)
    {
      case 0: 
        ParseSubQuerySelectExpression(out expression);
        break;
      case 1: 
        Get();
        expression = new CyviNix.SyveVio.SQLSubQueryExpressions(SQLContext);
        ParseUnionClauses((CyviNix.SyveVio.SQLSubQueryExpressions)expression);
        Get();
        break;
      default: 
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  /// <summary>
  /// Each optional part is tested only after the one before it has been parsed. A part that appears
  /// out of order is therefore not matched here. The where and having parts each take one token
  /// before their expression.
  /// </summary>
  public void ParseSubQuerySelectExpression(out CyviNix.SyveVio.SQLSubQueryExpression expression)
  {
    CyviNix.SyveVio.SQLSubQuerySelectExpression selectExpression = new CyviNix.SyveVio.SQLSubQuerySelectExpression(SQLContext);
    expression = selectExpression;
    CyviNix.SyveVio.OracleSQLSubQueryExtender extender = (CyviNix.SyveVio.OracleSQLSubQueryExtender)selectExpression.Extender;
    ParseSelectList(selectExpression);
    if (GetWayNode().Data == 1)
    {
      ParseFromClause(out selectExpression.From);
    }
    if (GetWayNode().Data == 1)
    {
      Get();
      ParseOrExpression(out selectExpression.Where);
    }
    switch (GetWayNode().Data)
    {
      case 0: 
        break;
      case 1: 
        ParseHierarchicalQueryClause(out extender.HierarchicalQueryClause);
        break;
      default: 
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    if (GetWayNode().Data == 1)
    {
      ParseGroupByList(out selectExpression.GroupBy);
    }
    if (GetWayNode().Data == 1)
    {
      Get();
      ParseOrExpression(out selectExpression.Having);
    }
    if (GetWayNode().Data == 1)
    {
      ParseModelClause(out extender.ModelClause);
    }
  }

  /// <summary>
  /// After the first token, every token met while Data is 1 is collected as a hint candidate. This
  /// happens before the select mode is read.
  /// </summary>
  public void ParseSelectList(CyviNix.SyveVio.SQLSubQuerySelectExpression selectExpression)
  {
    IList<CyviNix.SyveVio.Token> hintTokens = new List<CyviNix.SyveVio.Token>();
    CyviNix.SyveVio.OracleSQLSubQueryExtender extender = (CyviNix.SyveVio.OracleSQLSubQueryExtender)selectExpression.Extender;
    Get();
    while (GetWayNode().Data == 1)
    {
      Get();
      hintTokens.Add(t);
    }
    // Only the first collected token whose value starts with the resource prefix is used; the
    // break skips any later match. The substring drops the first three and the last two
    // characters. For example, a 12-character value gives the 7 characters at indexes 3 to 9,
    // which are then trimmed and have one resource string replaced by another.
    if (hintTokens.Count > 0)
    {
      foreach (CyviNix.SyveVio.Token token in hintTokens)
      {
        string value;
        value = token.val;
        if (value.StartsWith(ResourceStrings.GetInternedString("", 59561)))
        {
          string hints;
          hints = value.Substring(3, value.Length - 5).Trim().Replace(ResourceStrings.GetInternedString("", 62936), ResourceStrings.GetInternedString("", 57729));
          extender.OptimizerHints = hints;
          break;
        }
      }
    }
    // Branch 0 consumes nothing and leaves SelectMode null. Each of the other three takes one
    // token and stores its own mode object.
    switch (GetWayNode().Data)
    {
      case 0: 
        selectExpression.SelectMode = null;
        break;
      case 1: 
        Get();
        selectExpression.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeAll(SQLContext);
        break;
      case 2: 
        Get();
        selectExpression.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeDistinct(SQLContext);
        break;
      case 3: 
        Get();
        selectExpression.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeUnique(SQLContext);
        break;
      default: 
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    ParseSelectItems(out selectExpression.SelectItems);
  }

  /// <summary>
  /// The first token is always taken. Group items are parsed only when the next branch value is 1,
  /// so a clause with no items can be returned.
  /// </summary>
  public void ParseFromClause(out CyviNix.SyveVio.SQLFromClause fromClause)
  {
    fromClause = new CyviNix.SyveVio.SQLFromClause(SQLContext);
    Get();
    if (GetWayNode().Data == 1)
    {
      ParseFromGroupItems(fromClause);
    }
  }

  /// <summary>
  /// Builds a flat OR node. When no separator follows, the first operand is returned unchanged;
  /// otherwise all operands go into one SQLExpressionOr. For operands a, b and c, the expression
  /// starts as a. The first loop pass creates the node holding a and b, and the second adds c,
  /// giving one node with three children rather than nested pairs.
  /// </summary>
  public void ParseOrExpression(out CyviNix.SyveVio.SQLExpressionItem expression)
  {
    CyviNix.SyveVio.SQLExpressionOr orExpression;
    orExpression = null;
    ParseAndExpression(out expression);
    while (GetWayNode().Data == 1)
    {
      Get();
      if (orExpression == null)
      {
        orExpression = new CyviNix.SyveVio.SQLExpressionOr(SQLContext);
        orExpression.Add(expression);
      }
      ParseAndExpression(out expression);
      orExpression.Add(expression);
    }
    if (orExpression != null)
    {
      expression = orExpression;
    }
  }

  /// <summary>
  /// Accepts two orderings. Branch 0 builds the base clause, with an optional StartWith part before
  /// ConnectBy. Branch 1 builds OracleSQLHierarchicalQueryClause2, reads ConnectBy first, and then
  /// requires StartWith. In both, an optional token that sets NoCycle can come just before the
  /// ConnectBy expression.
  /// </summary>
  public void ParseHierarchicalQueryClause(out CyviNix.SyveVio.OracleSQLHierarchicalQueryClause clause)
  {
    switch (GetWayNode().Data)
    {
      case 0: 
        clause = new CyviNix.SyveVio.OracleSQLHierarchicalQueryClause(SQLContext);
        if (GetWayNode().Data == 1)
        {
          Get();
          Get();
          ParseOrExpression(out clause.StartWith);
        }
        // These two tokens are always taken, whether or not StartWith was present.
        Get();
        Get();
        switch (GetWayNode().Data)
        {
          case 0: 
            break;
          case 1: 
            Get();
            clause.NoCycle = true;
            break;
          default: 
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
        ParseOrExpression(out clause.ConnectBy);
        break;
      case 1: 
        clause = new CyviNix.SyveVio.OracleSQLHierarchicalQueryClause2(SQLContext);
        Get();
        Get();
        switch (GetWayNode().Data)
        {
          case 0: 
            break;
          case 1: 
            Get();
            clause.NoCycle = true;
            break;
          default: 
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
        ParseOrExpression(out clause.ConnectBy);
        Get();
        Get();
        ParseOrExpression(out clause.StartWith);
        break;
      default: 
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  /// <summary>
  /// Two tokens come before the list, which holds at least one expression item. Each further item
  /// follows a separator token that is taken and dropped.
  /// </summary>
  public void ParseGroupByList(out CyviNix.SyveVio.SQLGroupByList list)
  {
    CyviNix.SyveVio.SQLExpressionItem item;
    list = new CyviNix.SyveVio.SQLGroupByList(SQLContext);
    Get();
    Get();
    ParseExpressionItem(out item);
    list.Add(item);
    while (GetWayNode().Data == 1)
    {
      Get();
      ParseExpressionItem(out item);
      list.Add(item);
    }
  }

  /// <summary>
  /// The order is fixed: one token, optional cell reference options, an optional return rows
  /// clause, zero or more model references, and then the main model, which is always parsed.
  /// </summary>
  public void ParseModelClause(out CyviNix.SyveVio.OracleSQLModelClause clause)
  {
    CyviNix.SyveVio.OracleSQLModelReference reference;
    clause = new CyviNix.SyveVio.OracleSQLModelClause(SQLContext);
    Get();
    if (GetWayNode().Data == 1)
    {
      ParseCellReferenceOptions(out clause.CellReferenceOptions);
    }
    if (GetWayNode().Data == 1)
    {
      ParseReturnRowsClause(out clause.ReturnRows);
    }
    while (GetWayNode().Data == 1)
    {
      ParseModelReference(out reference);
      clause.Add(reference);
    }
    ParseModelMain(out clause.MainModel);
  }

  /// <summary>
  /// Makes two independent choices. Each has a third branch that consumes nothing and records None,
  /// so both properties are set even when neither option appears. Branch 1 of the second choice
  /// takes three tokens, where branch 0 takes two.
  /// </summary>
  public void ParseCellReferenceOptions(out CyviNix.SyveVio.OracleSQLModelCellReferenceOptions options)
  {
    options = new CyviNix.SyveVio.OracleSQLModelCellReferenceOptions(SQLContext);
    switch (GetWayNode().Data)
    {
      case 0: 
        Get();
        Get();
        options.NavType = CyviNix.SyveVio.OracleNavType.Ignore;
        break;
      case 1: 
        Get();
        Get();
        options.NavType = CyviNix.SyveVio.OracleNavType.Keep;
        break;
      case 2: 
        options.NavType = CyviNix.SyveVio.OracleNavType.None;
        break;
      default: 
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    switch (GetWayNode().Data)
    {
      case 0: 
        Get();
        Get();
        options.UniqueType = CyviNix.SyveVio.OracleUniqueType.Dimension;
        break;
      case 1: 
        Get();
        Get();
        Get();
        options.UniqueType = CyviNix.SyveVio.OracleUniqueType.SingleReference;
        break;
      case 2: 
        options.UniqueType = CyviNix.SyveVio.OracleUniqueType.None;
        break;
      default: 
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  /// <summary>
  /// One token before the All/Updated choice and one after it are always taken.
  /// </summary>
  public void ParseReturnRowsClause(out CyviNix.SyveVio.OracleSQLModelReturnRowsClause clause)
  {
    clause = new CyviNix.SyveVio.OracleSQLModelReturnRowsClause(SQLContext);
    Get();
    switch (GetWayNode().Data)
    {
      case 0: 
        Get();
        clause.ReturnRows = CyviNix.SyveVio.OracleReturnRowsType.All;
        break;
      case 1: 
        Get();
        clause.ReturnRows = CyviNix.SyveVio.OracleReturnRowsType.Updated;
        break;
      default: 
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    Get();
  }

  /// <summary>
  /// Reuses ParseSubSelectStatement and ParseCellReferenceOptions. Tokens are taken at fixed places
  /// between the name, the subquery and the column clauses, and the cell options are optional at
  /// the end.
  /// </summary>
  public void ParseModelReference(out CyviNix.SyveVio.OracleSQLModelReference reference)
  {
    reference = new CyviNix.SyveVio.OracleSQLModelReference(SQLContext);
    Get();
    ParseIdentifier(out reference.Name);
    Get();
    Get();
    ParseSubSelectStatement(out reference.SubQuery);
    Get();
    ParseModelColumnClauses(out reference.ColumnClauses);
    if (GetWayNode().Data == 1)
    {
      ParseCellReferenceOptions(out reference.CellReferenceOptions);
    }
  }
}
}
