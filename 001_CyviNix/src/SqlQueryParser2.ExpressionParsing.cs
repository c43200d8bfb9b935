/*
 * Parses SQL expressions by recursive descent into a tree of nodes, with one method per level of
 * binding. ParseOrExpression2 calls ParseAndExpression2, which calls ParseUnaryExpression, which
 * falls through to ParsePostfixExpression and then ParsePrimaryExpression; the primary level
 * dispatches to constants, calls, analytic and within-group forms, CASE, CAST and parameters. Each
 * method chooses its branch from GetWayNode().Data and consumes tokens with Get, then reads the
 * text of the token just consumed through currentToken.Text2. Every node is built with the shared
 * SQLContext, and results come back through out parameters, often written straight into a field of
 * a newly built parent node. Each switch default throws an Exception with a decoded message.
 */
using System;

internal partial class SqlQueryParser2 : CyviNix.SyveVio.BaseParser {

  /// <summary>
  /// Builds a left-leaning chain: each loop pass makes the expression parsed so far the left side
  /// of a new binary node, then parses the right side. For a op b op c the result is ((a op b) op
  /// c).
  /// </summary>
  public void ParseOrExpression2(out CyviNix.SyveVio.SQLExpressionItem expression) {
    ParseAndExpression2(out expression);
    // The loop runs only while the lookahead value is 1, so the inner switch always takes its case
    // 1 path on entry.
    while (GetWayNode().Data == 1) {
      switch (GetWayNode().Data) {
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
          throw new Exception(StringResolver.Decode("", 61205));
      }
      // The operator node takes its text from the token Get just consumed, so it must be built
      // after the switch.
      CyviNix.SyveVio.SQLOperator sqlOperator = new CyviNix.SyveVio.SQLOperator(SQLContext, currentToken.Text2);
      expression = new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext, expression, sqlOperator);
      // Writes the right operand directly into the new node's RExpression field. The right side is
      // parsed at the next tighter level, so it binds before this loop's operator.
      ParseAndExpression2(out ((CyviNix.SyveVio.SQLExpressionOperatorBinary) expression).RExpression);
    }
  }

  /// <summary>
  /// Same left-leaning loop as ParseOrExpression2, one level tighter, with unary expressions as
  /// operands.
  /// </summary>
  public void ParseAndExpression2(out CyviNix.SyveVio.SQLExpressionItem expression) {
    ParseUnaryExpression(out expression);
    while (GetWayNode().Data == 1) {
      switch (GetWayNode().Data) {
        case 0:
          Get();
          break;
        case 1:
          Get();
          break;
        default:
          throw new Exception(StringResolver.Decode("", 61205));
      }
      CyviNix.SyveVio.SQLOperator sqlOperator = new CyviNix.SyveVio.SQLOperator(SQLContext, currentToken.Text2);
      expression = new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext, expression, sqlOperator);
      ParseUnaryExpression(out ((CyviNix.SyveVio.SQLExpressionOperatorBinary) expression).RExpression);
    }
  }

  /// <summary>
  /// A prefix operator recurses into this same method, so stacked prefixes nest: two prefix tokens
  /// before x give prefix(prefix(x)). Otherwise control passes to the postfix level.
  /// </summary>
  public void ParseUnaryExpression(out CyviNix.SyveVio.SQLExpressionItem expression) {
    switch (GetWayNode().Data) {
      case 0:
        switch (GetWayNode().Data) {
          case 0:
            Get();
            break;
          case 1:
            Get();
            break;
          default:
            throw new Exception(StringResolver.Decode("", 61205));
        }
        // The prefix node is built from the operator token just consumed.
        expression = new CyviNix.SyveVio.SQLExpressionOperatorPrefix(SQLContext, currentToken.Text2);
        // The operand is stored through the node's LExpression field, reached by casting to
        // SQLExpressionExpressionItem.
        ParseUnaryExpression(out ((CyviNix.SyveVio.SQLExpressionExpressionItem) expression).LExpression);
        break;
      case 1:
        ParsePostfixExpression(out expression);
        break;
      default:
        throw new Exception(StringResolver.Decode("", 61205));
    }
  }

  /// <summary>
  /// After a primary expression, each loop pass consumes one separating token and parses a function
  /// or aggregate after it. When the left side is a column and the member is a plain function, the
  /// pair is folded into a single function whose qualified name carries the column's name as a
  /// prefix. Any other pair is wrapped in a method-call node.
  /// </summary>
  public void ParsePostfixExpression(out CyviNix.SyveVio.SQLExpressionItem expression) {
    ParsePrimaryExpression(out expression);
    while (GetWayNode().Data == 1) {
      Get();
      CyviNix.SyveVio.SQLExpressionItem member;
      ParseFunctionOrAggregate(out member);
      CyviNix.SyveVio.SQLExpressionColumn column = expression as CyviNix.SyveVio.SQLExpressionColumn;
      if (column != null && member is CyviNix.SyveVio.SQLExpressionFunction) {
        CyviNix.SyveVio.SQLExpressionFunction function = (CyviNix.SyveVio.SQLExpressionFunction) member;
        // The column's qualified name is added as a prefix to the function name, so a column part
        // and function part become one longer qualified name.
        function.Name.AddPrefix((CyviNix.SyveVio.SQLQualifiedName) column.Column);
        // The column node is disposed once its name has been moved, and the function takes its
        // place as the result.
        expression.Dispose();
        expression = function;
        // If the first name part is not an identifier token, a new identifier is built from that
        // part's token. The last part is then removed and the new identifier appended.
        if (!(function.Name[0] is CyviNix.SyveVio.AstTokenIdentifier)) {
          CyviNix.SyveVio.AstTokenIdentifier identifier = new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, function.Name[0].Token);
          function.Name.RemoveLastName();
          function.Name.AddName((CyviNix.SyveVio.AstToken) identifier);
        }
      } else {
        // The method-call node wraps the left expression, and the parsed member is attached as
        // MethodCall.
        expression = new CyviNix.SyveVio.SQLExpressionMethodCall(SQLContext, expression);
        ((CyviNix.SyveVio.SQLExpressionMethodCall) expression).MethodCall = member;
      }
    }
  }

  /// <summary>
  /// Dispatches on the lookahead value to one of 21 primary forms. Most cases delegate to a
  /// dedicated parse method, and a few build their nodes inline.
  /// </summary>
  public void ParsePrimaryExpression(out CyviNix.SyveVio.SQLExpressionItem expression) {
    CyviNix.SyveVio.SQLExpressionItem operand;
    CyviNix.SyveVio.AstNodeWithList items;
    switch (GetWayNode().Data) {
      case 0:
        // Parenthesised case: the first Get consumes the opening token, the inner expression is
        // parsed, and the second Get consumes the closing token. The result is wrapped in a
        // brackets node.
        Get();
        ParseExpressionItem(out expression);
        Get();
        expression = new CyviNix.SyveVio.SQLExpressionBrackets(SQLContext, expression);
        return;
      case 1:
        ParseRowValue(out expression);
        return;
      case 2:
        ParseConstant(out expression);
        return;
      case 3:
        expression = new CyviNix.SyveVio.SQLExpressionColumn(SQLContext);
        ParseObjectColumn(out ((CyviNix.SyveVio.SQLExpressionColumn) expression).Column);
        return;
      case 4:
        ParseFunctionOrAggregate(out expression);
        return;
      case 5:
        // The select node is created first so that ParseSubSelectStatement can write directly into
        // its SubQuery field. The subquery sits between two consumed tokens.
        expression = new CyviNix.SyveVio.SQLExpressionSelect(SQLContext);
        Get();
        ParseSubSelectStatement(out ((CyviNix.SyveVio.SQLExpressionSelect) expression).SubQuery);
        Get();
        return;
      case 6:
        ParseAnalyticFunction(out expression);
        return;
      case 7:
        ParseWithinGroupFunction(out expression);
        return;
      case 8:
        ParseCaseExpression(out expression);
        return;
      case 9:
        ParseCastExpression(out expression);
        return;
      case 10:
        ParseSubString(out expression);
        return;
      case 11:
        ParseParenthesizedList(out expression);
        return;
      case 12:
        // Parameter case: the symbol comes from a fixed decoded string, not from the token. The
        // name is the token text without its first character, so text of length 5 gives a
        // 4-character name.
        Get();
        expression = new CyviNix.SyveVio.SQLExpressionParameter(SQLContext);
        ((CyviNix.SyveVio.SQLExpressionParameter) expression).Symbol = new CyviNix.SyveVio.AstTokenSymbol(SQLContext, StringResolver.Decode("", 58291));
        // With empty token text the Name field is left unset, because Substring(1, ...) needs at
        // least one character.
        if (currentToken.Text2.Length <= 0) {
          return;
        }
        ((CyviNix.SyveVio.SQLExpressionParameter) expression).Name = new CyviNix.SyveVio.AstToken(SQLContext, currentToken.Text2.Substring(1, currentToken.Text2.Length - 1));
        return;
      case 13:
        // Same handling as the previous parameter case, with a different decoded symbol.
        Get();
        expression = new CyviNix.SyveVio.SQLExpressionParameter(SQLContext);
        ((CyviNix.SyveVio.SQLExpressionParameter) expression).Symbol = new CyviNix.SyveVio.AstTokenSymbol(SQLContext, StringResolver.Decode("", 63556));
        if (currentToken.Text2.Length <= 0) {
          return;
        }
        ((CyviNix.SyveVio.SQLExpressionParameter) expression).Name = new CyviNix.SyveVio.AstToken(SQLContext, currentToken.Text2.Substring(1, currentToken.Text2.Length - 1));
        return;
      case 14:
        // Same handling as the previous parameter case, with a third decoded symbol.
        Get();
        expression = new CyviNix.SyveVio.SQLExpressionParameter(SQLContext);
        ((CyviNix.SyveVio.SQLExpressionParameter) expression).Symbol = new CyviNix.SyveVio.AstTokenSymbol(SQLContext, StringResolver.Decode("", 63482));
        if (currentToken.Text2.Length <= 0) {
          return;
        }
        ((CyviNix.SyveVio.SQLExpressionParameter) expression).Name = new CyviNix.SyveVio.AstToken(SQLContext, currentToken.Text2.Substring(1, currentToken.Text2.Length - 1));
        return;
      case 15:
        // Builds a node list holding a fixed builtin word, a space, and then the operand
        // expression that follows it.
        Get();
        expression = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
        items = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
        ((CyviNix.SyveVio.SQLExpressionNodeList) expression).Items = items;
        items.AddBuiltin(StringResolver.Decode("", 61622));
        items.AddSpace();
        ParseExpressionItem(out operand);
        items.Add(operand);
        return;
      case 16:
        // Same shape as the previous case, with a different builtin word.
        Get();
        expression = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
        items = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
        ((CyviNix.SyveVio.SQLExpressionNodeList) expression).Items = items;
        items.AddBuiltin(StringResolver.Decode("", 59281));
        items.AddSpace();
        ParseExpressionItem(out operand);
        items.Add(operand);
        return;
      case 17:
        ParseKeywordExpressionList(out expression);
        return;
      case 18:
        ParseSubSelectList(out expression);
        return;
      case 19:
        ParseAggregateOrderBy(out expression);
        return;
      case 20:
        ParseAggregateOrderBySeparator(out expression);
        return;
      default:
        throw new Exception(StringResolver.Decode("", 61205));
    }
  }

  /// <summary>
  /// Parses a name, the opening token, then either an empty argument form or a grouped parameter
  /// list, and decides from the name whether the result is an aggregate or a function. The closing
  /// token is consumed last.
  /// </summary>
  public void ParseFunctionOrAggregate(out CyviNix.SyveVio.SQLExpressionItem expression) {
    // The default enum value stays in place unless the distinct branch sets it, so it is the
    // prefix for both the no-prefix case and the other prefix keyword.
    CyviNix.SyveVio.SQLAggregateParamPrefix prefix = default(CyviNix.SyveVio.SQLAggregateParamPrefix);
    CyviNix.SyveVio.SQLQualifiedName name;
    CyviNix.SyveVio.SQLExpressionList parameters;
    switch (GetWayNode().Data) {
      case 0:
        ParseBuiltinQualifiedName(out name);
        break;
      case 1:
        name = new CyviNix.SyveVio.SQLQualifiedName(SQLContext);
        CyviNix.SyveVio.AstTokenIdentifier identifier;
        ParseTokenIdentifier(out identifier);
        // A single identifier becomes a one-part qualified name.
        name.Insert(0, identifier);
        break;
      default:
        throw new Exception(StringResolver.Decode("", 61205));
    }
    // Consumes the token between the name and the arguments.
    Get();
    switch (GetWayNode().Data) {
      case 0:
        // Empty-argument form: the result is always an aggregate with a name and no Params or
        // Prefix set.
        Get();
        expression = new CyviNix.SyveVio.SQLExpressionAggregate(SQLContext);
        ((CyviNix.SyveVio.SQLExpressionAggregate) expression).Name = name;
        break;
      case 1:
        if (GetWayNode().Data == 1) {
          // Only inner case 1 records Distinct. Case 0 consumes its token but leaves the prefix at
          // its default.
          switch (GetWayNode().Data) {
            case 0:
              Get();
              break;
            case 1:
              Get();
              prefix = CyviNix.SyveVio.SQLAggregateParamPrefix.Distinct;
              break;
            default:
              throw new Exception(StringResolver.Decode("", 61205));
          }
        }
        ParseGroupedExpressionList(out parameters);
        // The name counts as an aggregate if any of the three context lookups accepts it. Only
        // aggregate names are normalized in place by AggregateNormalize.
        if (SQLContext.IsNameOfPrefixedAggregate(name) || SQLContext.IsNameOfAggregate(name) || SQLContext.IsNameOfCustomAggregate(name)) {
          expression = new CyviNix.SyveVio.SQLExpressionAggregate(SQLContext);
          ((CyviNix.SyveVio.SQLExpressionAggregate) expression).Name = name;
          SQLContext.AggregateNormalize(((CyviNix.SyveVio.SQLExpressionAggregate) expression).Name);
          ((CyviNix.SyveVio.SQLExpressionAggregate) expression).Prefix = prefix;
          ((CyviNix.SyveVio.SQLExpressionAggregate) expression).Params = parameters;
        } else {
          expression = new CyviNix.SyveVio.SQLExpressionFunction(SQLContext);
          ((CyviNix.SyveVio.SQLExpressionFunction) expression).Name = name;
          ((CyviNix.SyveVio.SQLExpressionFunction) expression).Params = parameters;
        }
        break;
      default:
        throw new Exception(StringResolver.Decode("", 61205));
    }
    // Consumes the closing token after either form.
    Get();
  }

  public void ParseConstant(out CyviNix.SyveVio.SQLExpressionItem expression) {
    // The constant node is created before the switch so that case 6 can fill the same instance
    // through ParseConstantExpression.
    expression = new CyviNix.SyveVio.SQLExpressionConstant(SQLContext);
    CyviNix.SyveVio.AstTokenString stringToken;
    switch (GetWayNode().Data) {
      case 0:
        // Numeric forms (cases 0, 1 and 4) store the consumed token's text as a number.
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) expression).AddNumber(currentToken.Text2, false, CyviNix.SyveVio.TokenSegment.Body);
        return;
      case 1:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) expression).AddNumber(currentToken.Text2, false, CyviNix.SyveVio.TokenSegment.Body);
        return;
      case 2:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) expression).AddKeyword(StringResolver.Decode("", 61619), false, CyviNix.SyveVio.TokenSegment.Body);
        return;
      case 3:
        ParseTokenString(out stringToken);
        ((CyviNix.SyveVio.SQLExpressionConstant) expression).Add(stringToken);
        return;
      case 4:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) expression).AddNumber(currentToken.Text2, false, CyviNix.SyveVio.TokenSegment.Body);
        return;
      case 5:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) expression).AddString(currentToken.Text2, false, CyviNix.SyveVio.TokenSegment.Body);
        return;
      case 6:
        ParseConstantExpression(expression);
        return;
      case 7:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) expression).AddKeyword(StringResolver.Decode("", 62088), false, CyviNix.SyveVio.TokenSegment.Body);
        return;
      case 8:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) expression).AddKeyword(StringResolver.Decode("", 61290), false, CyviNix.SyveVio.TokenSegment.Body);
        return;
      case 9:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) expression).AddKeyword(StringResolver.Decode("", 61347), false, CyviNix.SyveVio.TokenSegment.Body);
        return;
      case 10:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) expression).AddKeyword(StringResolver.Decode("", 59413), false, CyviNix.SyveVio.TokenSegment.Body);
        return;
      case 11:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) expression).AddBuiltin(StringResolver.Decode("", 58375));
        return;
      default:
        throw new Exception(StringResolver.Decode("", 61205));
    }
  }

  /// <summary>
  /// Builds the analytic form as a flat node list: the function, a fixed keyword, an opening
  /// symbol, an optional clause, an optional ordering with an optional frame, and a closing symbol.
  /// Tokens are consumed in step with the parts added.
  /// </summary>
  public void ParseAnalyticFunction(out CyviNix.SyveVio.SQLExpressionItem expression) {
    expression = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
    CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
    ((CyviNix.SyveVio.SQLExpressionNodeList) expression).Items = items;
    CyviNix.SyveVio.SQLExpressionItem function;
    ParseFunctionOrAggregate(out function);
    items.Add(function);
    items.AddSpace(2);
    Get();
    items.AddKeyword(StringResolver.Decode("", 60040), false, CyviNix.SyveVio.TokenSegment.Body);
    items.AddSpace(2);
    Get();
    items.AddSymbol(StringResolver.Decode("", 60557), false, CyviNix.SyveVio.TokenSegment.Body);
    // Records whether the optional clause was parsed, so that the space before the ordering is
    // added only when something precedes it.
    bool hasClause = false;
    if (GetWayNode().Data == 1) {
      // ParseNodeListClause appends directly to items instead of returning a node.
      ParseNodeListClause(items);
      hasClause = true;
    }
    if (GetWayNode().Data == 1) {
      if (hasClause) {
        items.AddSpace(2);
      }
      CyviNix.SyveVio.SQLOrderByClause orderBy;
      // The ordering is parsed first, but its two keywords are added to items before the ordering
      // node, so the output keeps source order.
      ParseOrderByClause(out orderBy);
      items.AddKeyword(StringResolver.Decode("", 62966), false, CyviNix.SyveVio.TokenSegment.Body);
      items.AddKeyword(StringResolver.Decode("", 62173), true, CyviNix.SyveVio.TokenSegment.Body);
      items.AddSpace(2);
      items.Add(orderBy);
      // An optional frame follows the ordering: one of two keywords, then either two bounds or
      // one.
      if (GetWayNode().Data == 1) {
        items.AddSpace(2);
        switch (GetWayNode().Data) {
          case 0:
            Get();
            items.AddKeyword(StringResolver.Decode("", 59895), false, CyviNix.SyveVio.TokenSegment.Body);
            break;
          case 1:
            Get();
            items.AddKeyword(StringResolver.Decode("", 57411), false, CyviNix.SyveVio.TokenSegment.Body);
            break;
          default:
            throw new Exception(StringResolver.Decode("", 61205));
        }
        items.AddSpace(2);
        CyviNix.SyveVio.AstNodeWithList node;
        switch (GetWayNode().Data) {
          case 0:
            // Two-bound form: each bound is a sort-direction node preceded by its own keyword, and
            // a Get consumes the token between the bounds.
            Get();
            ParseSortDirection(out node);
            items.AddKeyword(StringResolver.Decode("", 60701), false, CyviNix.SyveVio.TokenSegment.Body);
            items.AddSpace(2);
            items.Add(node);
            Get();
            ParseSortDirection(out node);
            items.Space().AddKeyword(StringResolver.Decode("", 60617), false, CyviNix.SyveVio.TokenSegment.Body);
            items.AddSpace(2);
            items.Add(node);
            break;
          case 1:
            ParseSortDirection(out node);
            items.Add(node);
            break;
          default:
            throw new Exception(StringResolver.Decode("", 61205));
        }
      }
    }
    // Consumes the closing token and adds the closing symbol that pairs with the opening one added
    // earlier.
    Get();
    items.AddSymbol(StringResolver.Decode("", 60589), false, CyviNix.SyveVio.TokenSegment.Body);
  }

  /// <summary>
  /// Builds the within-group form as a node list: the function, a keyword, an opening symbol with a
  /// keyword, an optional keyword, an ordering, and a closing symbol. An optional trailing clause
  /// in its own symbols may follow.
  /// </summary>
  public void ParseWithinGroupFunction(out CyviNix.SyveVio.SQLExpressionItem expression) {
    expression = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
    CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
    ((CyviNix.SyveVio.SQLExpressionNodeList) expression).Items = items;
    CyviNix.SyveVio.SQLExpressionItem function;
    ParseFunctionOrAggregate(out function);
    items.Add(function);
    items.Space();
    Get();
    items.Keyword(StringResolver.Decode("", 63742)).Space();
    // Two tokens are consumed here, matching the symbol and keyword added on the next line.
    Get();
    Get();
    items.Symbol(StringResolver.Decode("", 60557)).Keyword(StringResolver.Decode("", 61261)).Space();
    if (GetWayNode().Data == 1) {
      switch (GetWayNode().Data) {
        case 0:
          Get();
          items.Keyword(StringResolver.Decode("", 61817));
          break;
        case 1:
          Get();
          items.Keyword(StringResolver.Decode("", 59860));
          break;
        default:
          throw new Exception(StringResolver.Decode("", 61205));
      }
    }
    CyviNix.SyveVio.SQLOrderByClause orderBy;
    ParseOrderByClause(out orderBy);
    items.Space().Keyword(StringResolver.Decode("", 62966)).Space();
    // The Siblings flag on the parsed ordering adds one extra keyword between the ordering
    // keywords.
    if (orderBy.Siblings) {
      items.Keyword(StringResolver.Decode("", 58287)).Space();
    }
    items.Keyword(StringResolver.Decode("", 62173)).Space().Add(orderBy);
    Get();
    items.Symbol(StringResolver.Decode("", 60589));
    // The optional trailing part uses the same keyword and symbols as the analytic form's opening,
    // with the node-list clause between them.
    if (GetWayNode().Data == 1) {
      Get();
      Get();
      items.Space().Keyword(StringResolver.Decode("", 60040)).Symbol(StringResolver.Decode("", 60557));
      ParseNodeListClause(items);
      Get();
      items.Symbol(StringResolver.Decode("", 60589));
    }
  }

  /// <summary>
  /// The CASE node is returned at once through expression and filled in as parsing goes on. The Get
  /// consumes the opening keyword.
  /// </summary>
  public void ParseCaseExpression(out CyviNix.SyveVio.SQLExpressionItem expression) {
    CyviNix.SyveVio.SQLExpressionCaseFunction caseFunction = new CyviNix.SyveVio.SQLExpressionCaseFunction(SQLContext);
    expression = caseFunction;
    Get();
    CyviNix.SyveVio.SQLCaseFunctionItem item;
    switch (GetWayNode().Data) {
      case 0:
        // Branch 0 is the simple form: a value expression is parsed first, and each item's test is
        // compared with it.
        ParseExpressionItem(out caseFunction.Value);
        // The do-while guarantees at least one test/result item. Each item is added to the node
        // before its fields are parsed into it.
        do {
          item = new CyviNix.SyveVio.SQLCaseFunctionItem(SQLContext);
          caseFunction.Add(item);
          // The two Gets consume the tokens that come before the test and before the result.
          Get();
          ParseExpressionItem(out item.Test);
          Get();
          ParseExpressionItem(out item.Result);
        } while (GetWayNode().Data == 1);
        break;
      case 1:
        // Branch 1 is the searched form. No value is parsed, and each test is parsed through
        // ParseOrExpression rather than ParseOrExpression2.
        do {
          item = new CyviNix.SyveVio.SQLCaseFunctionItem(SQLContext);
          caseFunction.Add(item);
          Get();
          ParseOrExpression(out item.Test);
          Get();
          ParseExpressionItem(out item.Result);
        } while (GetWayNode().Data == 1);
        break;
      default:
        throw new Exception(StringResolver.Decode("", 61205));
    }
    // The else part is optional. When it is absent, ElseExpression is left unset.
    if (GetWayNode().Data == 1) {
      Get();
      ParseExpressionItem(out caseFunction.ElseExpression);
    }
    // Consumes the closing keyword of the CASE.
    Get();
  }

  /// <summary>
  /// The two leading Gets consume the cast keyword and its opening token before the operand.
  /// </summary>
  public void ParseCastExpression(out CyviNix.SyveVio.SQLExpressionItem expression) {
    CyviNix.SyveVio.SQLExpressionCast cast = new CyviNix.SyveVio.SQLExpressionCast(SQLContext);
    expression = cast;
    Get();
    Get();
    CyviNix.SyveVio.AstNodeWithList subQueryItems;
    CyviNix.SyveVio.SQLExpressionSelect select;
    switch (GetWayNode().Data) {
      case 0:
        ParseExpressionItem(out cast.LExpression);
        break;
      case 1:
        // Subquery operand: the operand becomes a node list holding a fixed keyword followed by a
        // select node. Get calls consume the tokens around the subquery.
        Get();
        subQueryItems = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
        cast.LExpression = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
        ((CyviNix.SyveVio.SQLExpressionNodeList) cast.LExpression).Items = subQueryItems;
        select = new CyviNix.SyveVio.SQLExpressionSelect(SQLContext);
        subQueryItems.AddKeyword(StringResolver.Decode("", 58702));
        Get();
        ParseSubSelectStatement(out select.SubQuery);
        Get();
        subQueryItems.Add(select);
        break;
      default:
        throw new Exception(StringResolver.Decode("", 61205));
    }
    // Consumes the token between the operand and the target type. The final Get consumes the
    // closing token.
    Get();
    SQLType(out cast.CastToType);
    Get();
  }
}
