/*
 * Builds a syntax tree of CyviNix.SyveVio SQL objects by recursive descent, with each method
 * choosing its branch from the value GetWayNode().Data returns, consuming tokens with Get and
 * reading the text of the token just consumed through currentToken.Text2. ParseSelectStatement
 * calls ParseUnionQueries, which calls ParseSubQueryExpression once per union branch. That call
 * then reaches ParseSubQuerySelect, which fills the select mode and items, then FROM, WHERE, GROUP
 * BY and HAVING in that fixed order. Conditions descend from ParseOrExpression through
 * ParseAndExpression and ParseNotExpression to ParsePredicate, and plain expressions go through
 * ParseExpressionItem to ParseAdditive. Every node is built with the shared SQLContext, and any
 * unmatched branch value throws a System.Exception.
 */
#pragma warning disable 109

using System;

using CyviNix.SyveVio;
	
internal partial class QueryParser : BaseParser {
    /// <summary>
    /// Requires a fixed sequence: an Expect check, a second Expect check, a simple item, a third
    /// Expect check, the clause tail, then a closing Expect check. The same wayPoints list is
    /// passed to every step, so every check and sub-parse records into one list.
    /// </summary>
    public void ParseClauseList(CyviNix.SyveVio.WayPointList wayPoints)
    {
      Expect(wayPoints, 76);
      Expect(wayPoints, 28);
      ParseSimpleItem(wayPoints);
      Expect(wayPoints, 38);
      ParseClauseTail(wayPoints);
      Expect(wayPoints, 29);
    }

    public void ParseCommonClause(CyviNix.SyveVio.WayPointList wayPoints)
    {
      ParseClauseBody2(wayPoints);
    }

    /// <summary>
    /// The repeated terms must come before the terminal token, because each call consumes input
    /// from where the previous one stopped.
    /// </summary>
    public void ParseClauseBody2(CyviNix.SyveVio.WayPointList wayPoints)
    {
      ParseRepeatedTerms2(wayPoints);
      ParseTerminalToken(wayPoints);
    }

    public void ParseClauseTail(CyviNix.SyveVio.WayPointList wayPoints)
    {
      ParseKeywordList(wayPoints);
    }

    public void ParseNamedClause(CyviNix.SyveVio.WayPointList wayPoints)
    {
      ParseKeywordAlternatives2(wayPoints);
    }

    /// <summary>
    /// Parses a complete select statement, then consumes one more token only when the way-node
    /// value is 1.
    /// </summary>
    public void ParseOptionalSelect()
    {
      CyviNix.SyveVio.SQLSelectStatement SQLSelectStatement;
      ParseSelectStatement(out SQLSelectStatement);
      if (GetWayNode().Data == 1) {
        Get();
      }
    }

	/// <summary>
	/// The statement is created before ParseUnionQueries runs because that method adds branches
	/// directly into it. Passing it as SQLSubQueryExpressions requires SQLSelectStatement to derive
	/// from that type. OrderBy is written through the out argument only when the gate passes;
	/// otherwise it keeps whatever the constructor set.
	/// </summary>
	public void ParseSelectStatement(out CyviNix.SyveVio.SQLSelectStatement SQLSelectStatement)
    {
        SQLSelectStatement = new CyviNix.SyveVio.SQLSelectStatement(SQLContext);
        ParseUnionQueries(SQLSelectStatement);
        if (GetWayNode().Data == 1) {
          ParseOrderByClause(out SQLSelectStatement.OrderBy);
        }
      if (GetWayNode().Data == 1) {
        Get();
      }
    }

    /// <summary>
    /// The first branch is added without operator data. Each later branch is preceded by exactly
    /// one operator token. Example: with two extra branches the list holds three entries, and only
    /// the second and third carry UnionOperator and All. A null branch is skipped and not added.
    /// </summary>
    public void ParseUnionQueries(CyviNix.SyveVio.SQLSubQueryExpressions SQLSubQuery)
    {
        string unionall = "";
        bool isUnionAll = false;
        CyviNix.SyveVio.SQLSubQueryExpression union = null;
      ParseSubQueryExpression(out union);
      if (union != null)
        SQLSubQuery.Add(union);
      while (GetWayNode().Data == 1) {
        switch (GetWayNode().Data) {
        case 0: {
            Get();
            break;
        }
        case 1: {
            Get();
            break;
        }
        case 2: {
            Get();
            break;
        }
        default: throw new System.Exception(StringResolver.Decode("Mb6w", 61205));
        }
        // Read after the switch's Get, so the text is that of the operator token just consumed.
        unionall = currentToken.Text2;
        // Reset on every pass so that an All flag from one branch cannot carry over to the next.
        isUnionAll = false;
        if (GetWayNode().Data == 1) {
          isUnionAll=true;
          Get();
        }
        ParseSubQueryExpression(out union);
        if (union != null)
        {
          SQLSubQuery.Add(union);
          union.UnionOperator = unionall;
          union.All = isUnionAll;
        }
      }
    }

    /// <summary>
    /// Two tokens are consumed unconditionally before the first item, so the clause always holds at
    /// least one item. Each further item is preceded by exactly one separator token.
    /// </summary>
    public void ParseOrderByClause(out CyviNix.SyveVio.SQLOrderByClause SQLOrderByClause)
    {
        SQLOrderByClause = new CyviNix.SyveVio.SQLOrderByClause(SQLContext);
      Get();
      Get();
      ParseOrderByItem(out CyviNix.SyveVio.SQLOrderByItem SQLOrderByItem);
      SQLOrderByClause.Add(SQLOrderByItem);
      while (GetWayNode().Data == 1) {
        Get();
        ParseOrderByItem(out SQLOrderByItem);
        SQLOrderByClause.Add(SQLOrderByItem);
      }
    }

    /// <summary>
    /// Same as ParseSelectStatement but without the trailing optional token. The FROM-subquery
    /// caller consumes the closing token itself after this returns.
    /// </summary>
    public void ParseSubSelectStatement(out CyviNix.SyveVio.SQLSubSelectStatement SQLSubSelectStatement)
    {
        SQLSubSelectStatement = new CyviNix.SyveVio.SQLSubSelectStatement(SQLContext);
        ParseUnionQueries(SQLSubSelectStatement);
        if (GetWayNode().Data == 1) {
          ParseOrderByClause(out SQLSubSelectStatement.OrderBy);
        }
    }

    /// <summary>
    /// Only case 1 changes Sort, setting it to Desc. Case 0 consumes its token and leaves Sort at
    /// the constructor's value, as does skipping the gate entirely.
    /// </summary>
    public void ParseOrderByItem(out CyviNix.SyveVio.SQLOrderByItem SQLOrderByItem)
    {
        SQLOrderByItem = new CyviNix.SyveVio.SQLOrderByItem(SQLContext);
      ParseExpressionItem(out SQLOrderByItem.Expression);
      if (GetWayNode().Data == 1) {
        switch (GetWayNode().Data) {
        case 0: {
            Get();
            break;
          }
        case 1: {
            Get();
            SQLOrderByItem.Sort = CyviNix.SyveVio.SQLOrderByOrders.Desc;
            break;
          }
        default: throw new System.Exception(StringResolver.Decode("Mb6w", 61205));
        }
      }
    }

    public void ParseExpressionItem(out CyviNix.SyveVio.SQLExpressionItem SQLExpressionItem)
    {
        ParseAdditive(out SQLExpressionItem);
    }

    /// <summary>
    /// Case 0 is a plain select. Case 1 consumes an opening token, parses a nested union list into
    /// a new SQLSubQueryExpressions, and consumes a closing token. Because this recurses through
    /// ParseUnionQueries, nesting can go to any depth. The cast is valid because the variable was
    /// just assigned that type.
    /// </summary>
    public void ParseSubQueryExpression(out CyviNix.SyveVio.SQLSubQueryExpression SQLSubQueryExpression)
    {
        SQLSubQueryExpression = null;
      switch (GetWayNode().Data) {
      case 0: {
          ParseSubQuerySelect(out SQLSubQueryExpression);
          break;
        }
      case 1: {
          Get();
          SQLSubQueryExpression = new CyviNix.SyveVio.SQLSubQueryExpressions(SQLContext);
          ParseUnionQueries((CyviNix.SyveVio.SQLSubQueryExpressions)SQLSubQueryExpression);
          Get();
          break;
        }
      default: throw new System.Exception(StringResolver.Decode("Mb6w", 61205));
      }
    }

    /// <summary>
    /// The clauses must appear in this order and each is optional. WHERE and HAVING have their
    /// leading token consumed here, while ParseFromClause and ParseGroupByList consume their own
    /// leading tokens. The repeated casts are needed because the out variable is declared as the
    /// base type.
    /// </summary>
    public void ParseSubQuerySelect(out CyviNix.SyveVio.SQLSubQueryExpression SQLSubQueryExpression)
    {
        SQLSubQueryExpression = new CyviNix.SyveVio.SQLSubQuerySelectExpression(SQLContext);
      ParseSelectModeAndItems((CyviNix.SyveVio.SQLSubQuerySelectExpression)SQLSubQueryExpression);
      if (GetWayNode().Data == 1) {
        ParseFromClause(out ((CyviNix.SyveVio.SQLSubQuerySelectExpression)SQLSubQueryExpression).From);
      }
      if (GetWayNode().Data == 1) {
        Get();
        ParseOrExpression(out ((CyviNix.SyveVio.SQLSubQuerySelectExpression)SQLSubQueryExpression).Where);
      }
      if (GetWayNode().Data == 1) {
        ParseGroupByList(out ((CyviNix.SyveVio.SQLSubQuerySelectExpression)SQLSubQueryExpression).GroupBy);
      }
      if (GetWayNode().Data == 1) {
        Get();
        ParseOrExpression(out ((CyviNix.SyveVio.SQLSubQuerySelectExpression)SQLSubQueryExpression).Having);
      }
    }

    /// <summary>
    /// The first Get consumes the leading token. Case 0 leaves SelectMode null and consumes
    /// nothing, so the next token is read as the first select item.
    /// </summary>
    public void ParseSelectModeAndItems(CyviNix.SyveVio.SQLSubQuerySelectExpression selectExpression)
    {
      Get();
      switch (GetWayNode().Data) {
      case 1: {
          Get();
          selectExpression.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeAll(SQLContext);
          break;
        }
      case 2: {
          Get();
          selectExpression.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeDistinct(SQLContext);
          break;
        }
      case 0: {
          selectExpression.SelectMode = null;
          break;
        }
      default: throw new System.Exception(StringResolver.Decode("Mb6w", 61205));
      }
      ParseSelectItems(out selectExpression.SelectItems);
    }

    /// <summary>
    /// Sources are optional, so an empty SQLFromClause can be returned. Passing it to
    /// ParseFromGroupSources requires SQLFromClause to derive from SQLFromGroup.
    /// </summary>
    public void ParseFromClause(out CyviNix.SyveVio.SQLFromClause SQLFromClause)
    {
        SQLFromClause = new CyviNix.SyveVio.SQLFromClause(SQLContext);
      Get();
      if (GetWayNode().Data == 1) {
        ParseFromGroupSources(SQLFromClause);
      }
    }

    /// <summary>
    /// A single operand is returned unwrapped. The SQLExpressionOr node is created only at the
    /// first separator, and the operand already parsed is added to it first. Example: three
    /// operands with two separators produce one flat SQLExpressionOr holding three items, not
    /// nested pairs.
    /// </summary>
    public void ParseOrExpression(out CyviNix.SyveVio.SQLExpressionItem SQLExpressionItem)
    {
        CyviNix.SyveVio.SQLExpressionOr SQLExpressionOr = null;
      ParseAndExpression(out SQLExpressionItem);
      while (GetWayNode().Data == 1) {
        Get();
        if (SQLExpressionOr==null)
        {
          SQLExpressionOr= new CyviNix.SyveVio.SQLExpressionOr(SQLContext);
          SQLExpressionOr.Add(SQLExpressionItem);
        }
        ParseAndExpression(out SQLExpressionItem);
        SQLExpressionOr.Add(SQLExpressionItem);
      }
      if (SQLExpressionOr != null)
      { 
        SQLExpressionItem = SQLExpressionOr;
      }
    }

    /// <summary>
    /// Like ParseOrderByClause, two tokens are consumed before the first expression, so the list
    /// always holds at least one expression, with one separator token before each further one.
    /// </summary>
    public void ParseGroupByList(out CyviNix.SyveVio.SQLGroupByList SQLGroupByList)
    {
        SQLGroupByList = new CyviNix.SyveVio.SQLGroupByList(SQLContext);
      Get();
      Get();
      ParseExpressionItem(out CyviNix.SyveVio.SQLExpressionItem SQLExpressionItem);
      SQLGroupByList.Add(SQLExpressionItem);
      while (GetWayNode().Data == 1) {
        Get();
        ParseExpressionItem(out SQLExpressionItem);
        SQLGroupByList.Add(SQLExpressionItem);
      }
    }

    /// <summary>
    /// Returns an empty, non-null SQLSelectItems when the first gate fails.
    /// </summary>
    public void ParseSelectItems(out CyviNix.SyveVio.SQLSelectItems SQLSelectItems)
    {
        SQLSelectItems = new CyviNix.SyveVio.SQLSelectItems(SQLContext);
      if (GetWayNode().Data == 1) {
        ParseSelectItem14(out CyviNix.SyveVio.SQLSelectItem SQLSelectItem);
        SQLSelectItems.Add(SQLSelectItem);
        while (GetWayNode().Data == 1) {
          Get();
          ParseSelectItem14(out SQLSelectItem);
          SQLSelectItems.Add(SQLSelectItem);
        }
      }
    }

    /// <summary>
    /// Case 0 consumes a single token as an all-columns item. Case 1 parses the alias first,
    /// consumes one token, then parses the expression. Case 2 parses a database object followed by
    /// one token as all columns of that object. Case 3 parses an expression with an optional
    /// trailing alias, whose AsKeyword becomes true only when the extra token before the alias is
    /// consumed.
    /// </summary>
    public void ParseSelectItem14(out CyviNix.SyveVio.SQLSelectItem SQLSelectItem)
    {
        SQLSelectItem = null;
      switch (GetWayNode().Data) {
      case 0: {
          Get();
          SQLSelectItem = new CyviNix.SyveVio.SQLSelectItemAllColumns(SQLContext);
          break;
        }
      case 1: {
          CyviNix.SyveVio.SQLAliasExpression SQLAliasExpression;
          SQLAliasExpression = new CyviNix.SyveVio.SQLAliasEqualsExpression(SQLContext);
          ParseAliasExpression(SQLAliasExpression);
          Get();
          SQLSelectItem = new CyviNix.SyveVio.SQLSelectItemExpression(SQLContext);
          ParseExpressionItem(out ((CyviNix.SyveVio.SQLSelectItemExpression)SQLSelectItem).Expression);
          ((CyviNix.SyveVio.SQLSelectItemExpression)SQLSelectItem).Alias = SQLAliasExpression;
          break;
        }
      case 2: {
          SQLSelectItem = new CyviNix.SyveVio.SQLSelectItemAllTableColumns(SQLContext);
          ParseDatabaseObject(out ((CyviNix.SyveVio.SQLSelectItemAllTableColumns)SQLSelectItem).DatabaseObject);
          Get();
          break;
        }
      case 3: {
          SQLSelectItem = new CyviNix.SyveVio.SQLSelectItemExpression(SQLContext);
          ParseExpressionItem(out ((CyviNix.SyveVio.SQLSelectItemExpression)SQLSelectItem).Expression);
          if (GetWayNode().Data == 1) {
            CyviNix.SyveVio.SQLAliasExpressionAlias SQLAliasExpression = new CyviNix.SyveVio.SQLAliasExpressionAlias(SQLContext);
            if (GetWayNode().Data == 1) {
              Get();
              ((CyviNix.SyveVio.SQLAliasExpressionAlias)SQLAliasExpression).AsKeyword = true;
            }
            ParseAliasExpression(SQLAliasExpression);
            ((CyviNix.SyveVio.SQLSelectItemExpression)SQLSelectItem).Alias = SQLAliasExpression;
          }
          break;
        }
      default: throw new System.Exception(StringResolver.Decode("Mb6w", 61205));
      }
    }

    /// <summary>
    /// Both branches write the same Alias property, so that property's type must accept both
    /// AstTokenIdentifier and AstTokenString.
    /// </summary>
    public void ParseAliasExpression(CyviNix.SyveVio.SQLAliasExpression aliasExpression)
    {
        CyviNix.SyveVio.AstTokenIdentifier AstTokenIdentifier;
        CyviNix.SyveVio.AstTokenString AstTokenString;
      switch (GetWayNode().Data) {
      case 0: {
          ParseIdentifier12(out AstTokenIdentifier);
          aliasExpression.Alias = AstTokenIdentifier;
          break;
        }
      case 1: {
          ParseStringToken(out AstTokenString);
          aliasExpression.Alias = AstTokenString;
          break;
        }
      default: throw new System.Exception(StringResolver.Decode("Mb6w", 61205));
      }
    }

    /// <summary>
    /// Reads up to four identifiers, each non-final one followed by a separator token, which the
    /// nested gates decide. Every identifier is prepended with Insert(0, ...), so the list ends in
    /// reverse reading order. Example: reading a, then b, then c gives [c, b, a], with the
    /// last-read identifier at index 0.
    /// </summary>
    public void ParseDatabaseObject(out CyviNix.SyveVio.SQLDatabaseObject SQLDatabaseObject)
    {
        CyviNix.SyveVio.AstTokenIdentifier AstTokenIdentifier;
        SQLDatabaseObject = new CyviNix.SyveVio.SQLDatabaseObject(SQLContext);
      if (GetWayNode().Data == 1) {
        if (GetWayNode().Data == 1) {
          if (GetWayNode().Data == 1) {
            ParseIdentifier12(out AstTokenIdentifier);
            SQLDatabaseObject.Insert(0, AstTokenIdentifier);
            Get();
          }
          ParseIdentifier12(out AstTokenIdentifier);
          SQLDatabaseObject.Insert(0, AstTokenIdentifier);
          Get();
        }
        ParseIdentifier12(out AstTokenIdentifier);
        SQLDatabaseObject.Insert(0, AstTokenIdentifier);
        Get();
      }
      ParseIdentifier12(out AstTokenIdentifier);
      SQLDatabaseObject.Insert(0, AstTokenIdentifier);
    }

    /// <summary>
    /// Always holds at least one source, with one separator token consumed before each further
    /// source.
    /// </summary>
    public void ParseFromGroupSources(CyviNix.SyveVio.SQLFromGroup fromGroup)
    {
        CyviNix.SyveVio.SQLFromSource SQLFromSource;
      ParseFromSource14(out SQLFromSource);
      fromGroup.Add(SQLFromSource);
      while (GetWayNode().Data == 1) {
        Get();
        ParseFromSource14(out SQLFromSource);
        fromGroup.Add(SQLFromSource);
      }
    }

    /// <summary>
    /// Case 2 is a database object with an optional alias. Case 0 consumes an opening token, then
    /// parses either a nested group (closing token consumed, no alias) or a subquery (closing
    /// token, then an optional alias). Case 1 is a function: name, opening token, parameters,
    /// closing token, and an optional alias. Every non-throwing branch assigns the out value.
    /// </summary>
    public void ParseFromSource14(out CyviNix.SyveVio.SQLFromSource SQLFromSource)
    {
      switch (GetWayNode().Data) {
      case 2: {
          SQLFromSource = new CyviNix.SyveVio.SQLFromObject(SQLContext);
          ParseDatabaseObject(out ((CyviNix.SyveVio.SQLFromObject)SQLFromSource).FromObj);
          if (GetWayNode().Data == 1) {
            ParseObjectAlias(out SQLFromSource.Alias);
          }
          break;
        }
      case 0: {
          Get();
          switch (GetWayNode().Data) {
          case 0: {
              SQLFromSource = new CyviNix.SyveVio.SQLFromGroup(SQLContext);
              ParseFromGroupSources((CyviNix.SyveVio.SQLFromGroup)SQLFromSource);
              Get();
              break;
            }
          case 1: {
              SQLFromSource = new CyviNix.SyveVio.SQLFromQuery(SQLContext);
              ParseSubSelectStatement(out ((CyviNix.SyveVio.SQLFromQuery)SQLFromSource).SubQuery);
              Get();
              if (GetWayNode().Data == 1) {
                ParseObjectAlias(out SQLFromSource.Alias);
              }
              break;
            }
          default: throw new System.Exception(StringResolver.Decode("Mb6w", 61205));
          }
          break;
        }
      case 1: {
          SQLFromSource = new CyviNix.SyveVio.SQLFromFunction(SQLContext);
          ParseDatabaseObject(out ((CyviNix.SyveVio.SQLFromFunction)SQLFromSource).Name);
          Get();
          ParseFunctionParams(out ((CyviNix.SyveVio.SQLFromFunction)SQLFromSource).Params);
          Get();
          if (GetWayNode().Data == 1) {
            ParseObjectAlias(out SQLFromSource.Alias);
          }
          break;
        }
      default: throw new System.Exception(StringResolver.Decode("Mb6w", 61205));
      }
    }

    /// <summary>
    /// AsKeyword is true only when the optional token before the identifier was consumed.
    /// </summary>
    public void ParseObjectAlias(out CyviNix.SyveVio.SQLAliasObjectAlias objectAlias)
    {
        objectAlias = new CyviNix.SyveVio.SQLAliasObjectAlias(SQLContext);
      if (GetWayNode().Data == 1) {
        Get();
        objectAlias.AsKeyword = true;
      }
      ParseIdentifier12(out objectAlias.Alias);
    }

    /// <summary>
    /// Returns null, not an empty list, when the gate fails, so a SQLFromFunction's Params can be
    /// null. ParseExpressionList, by contrast, always returns a list with at least one item.
    /// </summary>
    public void ParseFunctionParams(out CyviNix.SyveVio.SQLExpressionList SQLExpressionList)
    {
        SQLExpressionList = null;
      if (GetWayNode().Data == 1) {
        SQLExpressionList = new CyviNix.SyveVio.SQLExpressionList(SQLContext);
        ParseExpressionItem(out CyviNix.SyveVio.SQLExpressionItem SQLExpressionItem);
        SQLExpressionList.Add(SQLExpressionItem);
        while (GetWayNode().Data == 1) {
          Get();
          ParseExpressionItem(out SQLExpressionItem);
          SQLExpressionList.Add(SQLExpressionItem);
        }
      }
    }

    /// <summary>
    /// Case 0 keeps the token text as is, with the flag false. Case 1 strips the delimiters through
    /// Helpers.ExtractQuotedIdentifier, using the same decoded string as both the opening and the
    /// closing delimiter, and sets the flag true. Case 2 advances with ConsumeToken instead of Get
    /// and keeps the text unchanged.
    /// </summary>
    public void ParseIdentifier12(out CyviNix.SyveVio.AstTokenIdentifier identifier)
    {
      switch (GetWayNode().Data) {
      case 0: {
          Get();
          identifier = new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, currentToken.Text2, false);
          break;
        }
      case 1: {
          Get();
          identifier = new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2, StringResolver.Decode("ag", 61185), StringResolver.Decode("ag", 61185)), true);
          break;
        }
      case 2: {
          ConsumeToken();
          identifier = new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, currentToken.Text2, false);
          break;
        }
      default: throw new System.Exception(StringResolver.Decode("Mb6w", 61205));
      }
    }

    /// <summary>
    /// Consumes one token unconditionally and wraps its text, with no check on what kind of token
    /// it was.
    /// </summary>
    public void ParseStringToken(out CyviNix.SyveVio.AstTokenString stringToken)
    {
      Get();
      stringToken = new CyviNix.SyveVio.AstTokenString(SQLContext, currentToken.Text2);
    }

    public void ParseExpressionList(out CyviNix.SyveVio.SQLExpressionList SQLExpressionList)
    {
        SQLExpressionList = new CyviNix.SyveVio.SQLExpressionList(SQLContext);
      ParseExpressionItem(out CyviNix.SyveVio.SQLExpressionItem SQLExpressionItem);
      SQLExpressionList.Add(SQLExpressionItem);
      while (GetWayNode().Data == 1) {
        Get();
        ParseExpressionItem(out SQLExpressionItem);
        SQLExpressionList.Add(SQLExpressionItem);
      }
    }

    /// <summary>
    /// Uses the same lazy flat-list pattern as ParseOrExpression one level lower. Because OR
    /// operands come from here, AND groups bind tighter than OR.
    /// </summary>
    public void ParseAndExpression(out CyviNix.SyveVio.SQLExpressionItem SQLExpressionItem)
    {
        CyviNix.SyveVio.SQLExpressionAnd SQLExpressionAnd = null;
      ParseNotExpression(out SQLExpressionItem);
      while (GetWayNode().Data == 1) {
        Get();
        if (SQLExpressionAnd==null)
        {
          SQLExpressionAnd = new CyviNix.SyveVio.SQLExpressionAnd(SQLContext);
          SQLExpressionAnd.Add(SQLExpressionItem);
        }
        ParseNotExpression(out SQLExpressionItem);
        SQLExpressionAnd.Add(SQLExpressionItem);
      }
      if (SQLExpressionAnd != null)
      {
        SQLExpressionItem = SQLExpressionAnd;
      }
    }

    /// <summary>
    /// Case 0 consumes a prefix token and recurses, wrapping the result once per prefix. Example:
    /// two prefix tokens before a predicate give SQLExpressionNot(SQLExpressionNot(predicate)). The
    /// recursion depth grows with the number of prefix tokens.
    /// </summary>
    public void ParseNotExpression(out CyviNix.SyveVio.SQLExpressionItem SQLExpressionItem)
    {
      switch (GetWayNode().Data) {
      case 0: {
          Get();
          ParseNotExpression(out SQLExpressionItem);
          SQLExpressionItem = new CyviNix.SyveVio.SQLExpressionNot(SQLContext, SQLExpressionItem);
          break;
        }
      case 1: {
          ParsePredicate(out SQLExpressionItem);
          break;
        }
      default: throw new System.Exception(StringResolver.Decode("Mb6w", 61205));
      }
    }
}
