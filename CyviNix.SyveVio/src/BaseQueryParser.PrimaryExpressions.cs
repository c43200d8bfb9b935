using CyviNix.SyveVio;
using System;
namespace CyviNix.SyveVio
{

/// <summary>
/// Advantage grammar, parse pass of the primary expressions; reads the way nodes that PrimaryExpressionWay and the rules
/// it calls (BaseQueryParser.WayCalc.cs, BaseQueryParser.cs) add.
/// </summary>
internal partial class BaseQueryParser : BaseParser
{
  /// <summary>
  /// Reads one keyword of a table whose way node holds its index there.
  /// </summary>
  private void GetKeywordOf(int[] keywords)
  {
    // The way node's Data is the keyword's index in the given table and must lie in 0..Length-1,
    // otherwise this throws before any token is consumed; the matched token is consumed only after
    // the check passes.
    int data = this.GetWayNode().Data;
    if (data < 0 || data >= keywords.Length)
      throw new Exception(ResourceStrings.GetInternedString("", 63448));
    this.Get();
  }

  /// <summary>
  /// Lets a non-reserved keyword stand where a name is expected.
  /// </summary>
  public void ParseKeywordAsIdentifier()
  {
    this.GetKeywordOf(NonReservedKeywords);
  }

  /// <summary>
  /// The list is returned through out so callers can append tokens and sub-expressions to it in
  /// source order.
  /// </summary>
  private SQLExpressionNodeList NewNodeList(out AstNodeWithList items)
  {
    SQLExpressionNodeList nodeList = new SQLExpressionNodeList(this.SQLContext);
    items = new AstNodeWithList(this.SQLContext);
    nodeList.Items = items;
    return nodeList;
  }

  public void ParsePrimaryExpression(out SQLExpressionItem expression)
  {
    SQLExpressionConstant constant;
    SQLExpressionParameter parameter;
    // Each GetWayNode call reads the next recorded way node, so calls here must follow the order
    // in which the nodes were added; the nested switch below reads a second node, not this one
    // again.
    switch (this.GetWayNode().Data)
    {
      case 0:
        switch (this.GetWayNode().Data)
        {
          case 0:
          case 1:
          case 2:
            this.Get();
            break;
          default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
        constant = new SQLExpressionConstant(this.SQLContext);
        constant.AddNumber(this.t.val, false, 2);
        expression = constant;
        return;
      case 1:
        AstTokenString stringToken;
        this.ParseStringToken(out stringToken);
        constant = new SQLExpressionConstant(this.SQLContext);
        constant.Add(stringToken);
        expression = constant;
        return;
      case 2:
        this.Get();
        constant = new SQLExpressionConstant(this.SQLContext);
        constant.AddKeyword(this.t.val, false, 2);
        expression = constant;
        return;
      case 3:
        this.Get();
        parameter = new SQLExpressionParameter(this.SQLContext);
        parameter.Symbol = new AstTokenSymbol(this.SQLContext, this.t.val);
        expression = parameter;
        return;
      // Unlike choice 3, the parameter symbol here is followed by a name.
      case 4:
        this.Get();
        parameter = new SQLExpressionParameter(this.SQLContext);
        parameter.Symbol = new AstTokenSymbol(this.SQLContext, this.t.val);
        AstTokenIdentifier name;
        this.ParseIdentifier(out name);
        parameter.Name = name;
        expression = parameter;
        return;
      case 5:
        // Consumes '('; the Get after the switch consumes ')' for both branches.
        this.Get();
        switch (this.GetWayNode().Data)
        {
          case 0:
            this.ParseValueExpression(out expression);
            // Only a bracketed value keeps its brackets as a node; a sub-select is stored without
            // a bracket wrapper.
            expression = new SQLExpressionBrackets(this.SQLContext, expression);
            break;
          case 1:
            SQLExpressionSelect select = new SQLExpressionSelect(this.SQLContext);
            this.ParseSubSelectStatement(out select.SubQuery);
            expression = select;
            break;
          default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
        this.Get();
        return;
      case 6:
        this.ParseCaseExpression(out expression);
        return;
      case 7:
        this.ParseCastExpression(out expression);
        return;
      case 8:
        this.ParseIntervalFunction(out expression);
        return;
      case 9:
        this.ParseExtractFunction(out expression);
        return;
      case 10:
        this.ParseSubstringFunction(out expression);
        return;
      case 11:
        this.ParseEscapeLiteral(out expression, true);
        return;
      case 12:
        this.ParseEscapeLiteral(out expression, false);
        return;
      case 13:
        this.ParseEscapeCall(out expression);
        return;
      case 14:
        this.ParseEscapeFunction(out expression);
        return;
      case 15:
        this.ParseFunctionCall(out expression);
        return;
      case 16:
        SQLExpressionColumn column = new SQLExpressionColumn(this.SQLContext);
        this.ParseColumnReference(out column.Column);
        expression = column;
        return;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  public void ParseCaseExpression(out SQLExpressionItem expression)
  {
    SQLExpressionCaseFunction caseFunction = new SQLExpressionCaseFunction(this.SQLContext);
    expression = caseFunction;
    this.Get();
    switch (this.GetWayNode().Data)
    {
      case 0:
        this.ParseValueExpression(out caseFunction.Value);
        this.ParseCaseItem(caseFunction, false);
        // Further WHEN items are read for as long as the way node reads 1; at least one is always
        // required.
        while (this.GetWayNode().Data == 1)
          this.ParseCaseItem(caseFunction, false);
        break;
      case 1:
        this.ParseCaseItem(caseFunction, true);
        while (this.GetWayNode().Data == 1)
          this.ParseCaseItem(caseFunction, true);
        break;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    // ELSE is optional; the final Get consumes END in both cases.
    if (this.GetWayNode().Data == 1)
    {
      this.Get();
      this.ParseValueExpression(out caseFunction.ElseExpression);
    }
    this.Get();
  }

  private void ParseCaseItem(SQLExpressionCaseFunction caseFunction, bool searched)
  {
    SQLCaseFunctionItem caseItem = new SQLCaseFunctionItem(this.SQLContext);
    // The item is added to the CASE before its parts are parsed, so it stays in the list even if a
    // later step throws.
    caseFunction.Add(caseItem);
    // Consumes WHEN; the Get after the test consumes THEN.
    this.Get();
    if (searched)
      this.ParseOrExpression(out caseItem.Test);
    else
      this.ParseValueExpression(out caseItem.Test);
    this.Get();
    this.ParseValueExpression(out caseItem.Result);
  }

  public void ParseCastExpression(out SQLExpressionItem expression)
  {
    SQLExpressionCast cast = new SQLExpressionCast(this.SQLContext);
    expression = cast;
    // Consumes CAST, then '('; the Gets after the operand and the type consume AS and ')'.
    this.Get();
    this.Get();
    this.ParseValueExpression(out cast.LExpression);
    this.Get();
    this.ParseDataType(out cast.CastToType);
    this.Get();
  }

  public void ParseDataType(out SQLType type)
  {
    SQLTypeStandard standardType = new SQLTypeStandard(this.SQLContext);
    AstNodeWithList tokens = new AstNodeWithList(this.SQLContext);
    standardType.Tokens = tokens;
    type = standardType;
    this.GetKeywordOf(DataTypeKeywords);
    tokens.AddKeyword(this.t.val);
    // The size part is optional; a type written as X(10,2) yields six tokens: the keyword, '(',
    // '10', ',', '2', ')'.
    if (this.GetWayNode().Data != 1)
      return;
    this.Get();
    tokens.AddSymbol(this.t.val);
    this.Get();
    tokens.AddNumber(this.t.val);
    if (this.GetWayNode().Data == 1)
    {
      this.Get();
      tokens.AddSymbol(this.t.val);
      this.Get();
      tokens.AddNumber(this.t.val);
    }
    this.Get();
    tokens.AddSymbol(this.t.val);
  }

  // 140 '(' interval ',' expression ',' expression ')'
  public void ParseIntervalFunction(out SQLExpressionItem expression)
  {
    AstNodeWithList items;
    SQLExpressionItem argument;
    expression = this.NewNodeList(out items);
    this.Get();
    items.AddBuiltin(this.t.val);
    this.Get();
    items.AddSymbol(this.t.val);
    this.GetKeywordOf(IntervalKeywords);
    items.AddKeyword(this.t.val);
    this.Get();
    // The comma gets a space after it but none before.
    items.Symbol(this.t.val).Space();
    this.ParseValueExpression(out argument);
    items.Add(argument);
    this.Get();
    items.Symbol(this.t.val).Space();
    this.ParseValueExpression(out argument);
    items.Add(argument);
    this.Get();
    items.AddSymbol(this.t.val);
  }

  // 141 '(' date part FROM expression ')'
  public void ParseExtractFunction(out SQLExpressionItem expression)
  {
    AstNodeWithList items;
    SQLExpressionItem argument;
    expression = this.NewNodeList(out items);
    this.Get();
    items.AddBuiltin(this.t.val);
    this.Get();
    items.AddSymbol(this.t.val);
    this.GetKeywordOf(DatePartKeywords);
    items.AddKeyword(this.t.val);
    this.Get();
    // The keyword gets a space on each side, so the text reads "part FROM value".
    items.Space().Keyword(this.t.val).Space();
    this.ParseValueExpression(out argument);
    items.Add(argument);
    this.Get();
    items.AddSymbol(this.t.val);
  }

  // 172 '(' expression FROM expression [FOR expression] ')'
  public void ParseSubstringFunction(out SQLExpressionItem expression)
  {
    AstNodeWithList items;
    SQLExpressionItem argument;
    expression = this.NewNodeList(out items);
    this.Get();
    items.AddBuiltin(this.t.val);
    this.Get();
    items.AddSymbol(this.t.val);
    this.ParseValueExpression(out argument);
    items.Add(argument);
    this.Get();
    items.Space().Keyword(this.t.val).Space();
    this.ParseValueExpression(out argument);
    items.Add(argument);
    if (this.GetWayNode().Data == 1)
    {
      this.Get();
      items.Space().Keyword(this.t.val).Space();
      this.ParseValueExpression(out argument);
      items.Add(argument);
    }
    this.Get();
    items.AddSymbol(this.t.val);
  }

  // '{' kind string '}': the kind is one of three (with a way node) or 136
  public void ParseEscapeLiteral(out SQLExpressionItem expression, bool kindOfThree)
  {
    AstNodeWithList items;
    expression = this.NewNodeList(out items);
    this.Get();
    items.AddSymbol(this.t.val);
    // With three kinds the way node picks one of them; otherwise the single kind token is consumed
    // directly.
    if (kindOfThree)
    {
      switch (this.GetWayNode().Data)
      {
        case 0:
        case 1:
        case 2:
          this.Get();
          break;
        default:
          throw new Exception(ResourceStrings.GetInternedString("", 63448));
      }
    }
    else
      this.Get();
    items.Keyword(this.t.val).Space();
    AstTokenString stringToken;
    this.ParseStringToken(out stringToken);
    items.Add(stringToken);
    this.Get();
    items.AddSymbol(this.t.val);
  }

  // '{' ['?='] 138 name ['(' arguments ')'] '}'
  public void ParseEscapeCall(out SQLExpressionItem expression)
  {
    AstNodeWithList items;
    expression = this.NewNodeList(out items);
    this.Get();
    items.AddSymbol(this.t.val);
    // Choice 1 marks the optional '?=' before the call keyword.
    if (this.GetWayNode().Data == 1)
    {
      this.Get();
      items.AddSymbol(this.t.val);
    }
    this.Get();
    items.Keyword(this.t.val).Space();
    SQLQualifiedName name;
    this.ParseFunctionName(out name);
    items.Add(name);
    if (this.GetWayNode().Data == 1)
    {
      this.Get();
      items.AddSymbol(this.t.val);
      SQLExpressionList arguments;
      this.ParseFunctionArguments(out arguments);
      // An empty argument list comes back as null and adds nothing between the brackets.
      if (arguments != null)
        items.Add(arguments);
      this.Get();
      items.AddSymbol(this.t.val);
    }
    this.Get();
    items.AddSymbol(this.t.val);
  }

  // '{' 139 function call '}'
  public void ParseEscapeFunction(out SQLExpressionItem expression)
  {
    AstNodeWithList items;
    expression = this.NewNodeList(out items);
    this.Get();
    items.AddSymbol(this.t.val);
    this.Get();
    items.Keyword(this.t.val).Space();
    SQLExpressionItem function;
    this.ParseFunctionCall(out function);
    items.Add(function);
    this.Get();
    items.AddSymbol(this.t.val);
  }

  // [name '.'] name (stored last part first, as ParseDatabaseObjectName does)
  public void ParseFunctionName(out SQLQualifiedName name)
  {
    name = new SQLQualifiedName(this.SQLContext);
    AstTokenIdentifier part;
    if (this.GetWayNode().Data == 1)
    {
      this.ParseIdentifier(out part);
      // Parts are inserted at index 0, so they are stored last part first: "s.f" is stored as [f,
      // s].
      name.Insert(0, part);
      this.Get();
    }
    this.ParseIdentifier(out part);
    name.Insert(0, part);
  }

  // name '(' ('*' | [ALL | DISTINCT] arguments) ')': an aggregate where the context knows the name
  public void ParseFunctionCall(out SQLExpressionItem expression)
  {
    SQLQualifiedName name;
    switch (this.GetWayNode().Data)
    {
      case 0:
        this.ParseFunctionName(out name);
        break;
      case 1:
      case 2:
        // Choices 1 and 2 are single built-in name tokens, stored as a one-part name.
        this.Get();
        name = new SQLQualifiedName(this.SQLContext);
        name.AddBuiltin(this.t.val);
        break;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    // Consumes '('; the Get at the end consumes ')'.
    this.Get();
    SQLExpressionAggregate aggregate;
    switch (this.GetWayNode().Data)
    {
      case 0:
        this.Get();
        aggregate = new SQLExpressionAggregate(this.SQLContext);
        aggregate.Name = name;
        expression = aggregate;
        break;
      case 1:
        SQLAggregateParamPrefix prefix = SQLAggregateParamPrefix.All;
        // The first node says whether an ALL or DISTINCT keyword is present, and the next says
        // which one; with no keyword the prefix stays All.
        if (this.GetWayNode().Data == 1)
        {
          switch (this.GetWayNode().Data)
          {
            case 0:
              this.Get();
              break;
            case 1:
              this.Get();
              prefix = SQLAggregateParamPrefix.Distinct;
              break;
            default:
              throw new Exception(ResourceStrings.GetInternedString("", 63448));
          }
        }
        SQLExpressionList arguments;
        this.ParseFunctionArguments(out arguments);
        // The kind is decided only after the arguments are parsed, from the name alone, so the
        // same syntax yields an aggregate or a plain function depending on the names the context
        // knows.
        if (this.SQLContext.IsNameOfPrefixedAggregate(name) || this.SQLContext.IsNameOfAggregate(name) || this.SQLContext.IsNameOfCustomAggregate(name))
        {
          aggregate = new SQLExpressionAggregate(this.SQLContext);
          aggregate.Name = name;
          this.SQLContext.AggregateNormalize(aggregate.Name);
          aggregate.Prefix = prefix;
          aggregate.Params = arguments;
          expression = aggregate;
        }
        else
        {
          SQLExpressionFunction function = new SQLExpressionFunction(this.SQLContext);
          function.Name = name;
          function.Params = arguments;
          expression = function;
        }
        break;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    this.Get();
  }
}
}
