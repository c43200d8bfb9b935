/*
 * Recursive-descent parsing routines for SQL constants, object columns, function and aggregate
 * calls, CASE, CAST, SUBSTRING and several bracketed operand forms. Each routine picks among its
 * alternatives by the value of GetWayNode().Data, consumes tokens with Get or nested Parse calls,
 * and hands back the built node through an out parameter. Every node is created with the parser's
 * SQLContext, which is also asked whether a function name is an aggregate. Routines call each
 * other, so a CASE branch or SUBSTRING argument can hold any expression that ParseExpressionItem
 * accepts. Any selector value that no branch covers throws an Exception with one shared message.
 */
using System;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser2 : CyviNix.SyveVio.BaseParser
{
  /// <summary>
  /// Builds one SQLExpressionConstant and fills it according to the selected alternative; each
  /// branch returns at once, so only one alternative contributes to the constant.
  /// </summary>
  public void ParseConstantExpression(out CyviNix.SyveVio.SQLExpressionItem result)
  {
    // The constant is created before the switch so that every branch, including the delegating
    // case 7, can cast result and append to the same object.
    result = new CyviNix.SyveVio.SQLExpressionConstant(this.SQLContext);
    CyviNix.SyveVio.AstTokenString nameToken;
    switch (this.GetWayNode().Data)
    {
      // Cases 0 and 1 run the same code: they read CurrentToken.val right after Get and append it
      // as a number, so both alternatives store the source text unchanged.
      case 0:
        this.Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddNumber(CurrentToken.val, false, 2);
        return;
      case 1:
        this.Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddNumber(CurrentToken.val, false, 2);
        return;
      case 2:
        this.Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddKeyword(ResourceStrings.GetInternedString("", 57850), false, 2);
        return;
      // No Get here because ParseNameToken consumes its own tokens; the name token is appended as
      // it stands.
      case 3:
        this.ParseNameToken(out nameToken);
        ((CyviNix.SyveVio.SQLExpressionConstant) result).Add(nameToken);
        return;
      // Cases 4 to 6 consume a leading token and parse a name first, then emit a fixed keyword, a
      // space and the name, so the output has the keyword before the name whatever the order in
      // which they were read.
      case 4:
        this.Get();
        this.ParseNameToken(out nameToken);
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddKeyword(ResourceStrings.GetInternedString("", 62798), false, 2);
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddSpace(2);
        ((CyviNix.SyveVio.SQLExpressionConstant) result).Add(nameToken);
        return;
      case 5:
        this.Get();
        this.ParseNameToken(out nameToken);
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddKeyword(ResourceStrings.GetInternedString("", 59705), false, 2);
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddSpace(2);
        ((CyviNix.SyveVio.SQLExpressionConstant) result).Add(nameToken);
        return;
      case 6:
        this.Get();
        this.ParseNameToken(out nameToken);
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddKeyword(ResourceStrings.GetInternedString("", 59636), false, 2);
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddSpace(2);
        ((CyviNix.SyveVio.SQLExpressionConstant) result).Add(nameToken);
        return;
      // Passes the existing constant to another ParseConstantExpression overload, which appends
      // into this object instead of creating a new one.
      case 7:
        this.ParseConstantExpression(result);
        return;
      case 8:
        this.Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddKeyword(ResourceStrings.GetInternedString("", 61645), false, 2);
        return;
      case 9:
        this.Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddKeyword(ResourceStrings.GetInternedString("", 58449), false, 2);
        return;
      case 10:
        this.Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddKeyword(ResourceStrings.GetInternedString("", 63003), false, 2);
        return;
      // Cases 11 to 20 append through AddBuiltin, not AddKeyword, so these constants are recorded
      // as builtin tokens.
      case 11:
        this.Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddBuiltin(ResourceStrings.GetInternedString("", 61304), false, 2);
        return;
      case 12:
        this.Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddBuiltin(ResourceStrings.GetInternedString("", 60970), false, 2);
        return;
      case 13:
        this.Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddBuiltin(ResourceStrings.GetInternedString("", 62246), false, 2);
        return;
      case 14:
        this.Get();
        // Case 14 appends the builtin text and then the qualified name without the AddSpace call
        // that cases 4 to 6 use between their two parts.
        CyviNix.SyveVio.SQLQualifiedName qualifiedName;
        this.ParseQualifiedName8(out qualifiedName);
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddBuiltin(ResourceStrings.GetInternedString("", 62524), false, 2);
        ((CyviNix.SyveVio.SQLExpressionConstant) result).Add(qualifiedName);
        return;
      case 15:
        this.Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddBuiltin(ResourceStrings.GetInternedString("", 60598), false, 2);
        return;
      case 16:
        this.Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddBuiltin(ResourceStrings.GetInternedString("", 57401), false, 2);
        return;
      case 17:
        this.Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddBuiltin(ResourceStrings.GetInternedString("", 62243), false, 2);
        return;
      case 18:
        this.Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddBuiltin(ResourceStrings.GetInternedString("", 61405), false, 2);
        return;
      case 19:
        this.Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddBuiltin(ResourceStrings.GetInternedString("", 60590), false, 2);
        return;
      case 20:
        this.Get();
        ((CyviNix.SyveVio.SQLExpressionConstant) result).AddBuiltin(ResourceStrings.GetInternedString("", 58312), false, 2);
        return;
      // Any selector outside 0 to 20 ends parsing here with the shared exception.
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  /// <summary>
  /// Reads up to five identifiers, with the nested conditions deciding how many extra ones come
  /// first, and stores them in one SQLObjectColumn.
  /// </summary>
  public void ParseObjectColumn(out CyviNix.SyveVio.SQLObjectColumn result)
  {
    result = new CyviNix.SyveVio.SQLObjectColumn(this.SQLContext);
    CyviNix.SyveVio.AstTokenIdentifier identifier;
    // Each nested level that passes parses one more identifier and then calls Get on the token
    // after it; the final identifier at the bottom is always parsed and has no Get after it.
    if (this.GetWayNode().Data == 1)
    {
      if (this.GetWayNode().Data == 1)
      {
        if (this.GetWayNode().Data == 1)
        {
          if (this.GetWayNode().Data == 1)
          {
            this.ParseIdentifier(out identifier);
            // Every identifier is inserted at index 0, so the list ends up in reverse parse order:
            // reading a, then b, then c yields [c, b, a].
            result.Insert(0, identifier);
            this.Get();
          }
          this.ParseIdentifier(out identifier);
          result.Insert(0, identifier);
          this.Get();
        }
        this.ParseIdentifier(out identifier);
        result.Insert(0, identifier);
        this.Get();
      }
      this.ParseIdentifier(out identifier);
      result.Insert(0, identifier);
      this.Get();
    }
    this.ParseIdentifier(out identifier);
    result.Insert(0, identifier);
  }

  /// <summary>
  /// Parses a name, then either an empty call or a parameter list, and returns an
  /// SQLExpressionAggregate or an SQLExpressionFunction depending on how SQLContext classifies the
  /// name.
  /// </summary>
  public void ParseFunctionOrAggregate(
    out CyviNix.SyveVio.SQLExpressionItem result)
  {
    // All is the default prefix; only the Distinct alternative below changes it, so calls without
    // a prefix keep All.
    CyviNix.SyveVio.SQLAggregateParamPrefix aggregateParamPrefix = CyviNix.SyveVio.SQLAggregateParamPrefix.All;
    CyviNix.SyveVio.SQLQualifiedName name;
    switch (this.GetWayNode().Data)
    {
      case 0:
        this.ParseBuiltinName(out name);
        break;
      case 1:
        this.ParseQualifiedName8(out name);
        break;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    // Consumes the token right after the name, before the argument form is chosen.
    this.Get();
    switch (this.GetWayNode().Data)
    {
      // Case 0 builds an aggregate with only Name set, with no name check and no Params; this
      // happens for any name.
      case 0:
        this.Get();
        result = new CyviNix.SyveVio.SQLExpressionAggregate(this.SQLContext)
        {
          Name = name
        };
        break;
      case 1:
        // Optional prefix: its case 0 consumes a token and keeps All, and its case 1 consumes a
        // token and sets Distinct.
        if (this.GetWayNode().Data == 1)
        {
          switch (this.GetWayNode().Data)
          {
            case 0:
              this.Get();
              break;
            case 1:
              this.Get();
              aggregateParamPrefix = CyviNix.SyveVio.SQLAggregateParamPrefix.Distinct;
              break;
            default:
              throw new Exception(ResourceStrings.GetInternedString("", 63448));
          }
        }
        CyviNix.SyveVio.SQLExpressionList expressionList;
        this.ParseExpressionList(out expressionList);
        // Any of the three SQLContext checks makes the call an aggregate; a name that none of them
        // accepts becomes a plain function that keeps the same expression list but ignores any
        // parsed prefix.
        if (this.SQLContext.IsNameOfPrefixedAggregate(name) || this.SQLContext.IsNameOfAggregate(name) || this.SQLContext.IsNameOfCustomAggregate(name))
        {
          result = new CyviNix.SyveVio.SQLExpressionAggregate(this.SQLContext)
          {
            Name = name
          };
          // AggregateNormalize is called on the new node's Name before Prefix and Params are
          // assigned.
          this.SQLContext.AggregateNormalize(((CyviNix.SyveVio.SQLExpressionAggregate) result).Name);
          ((CyviNix.SyveVio.SQLExpressionAggregate) result).Prefix = aggregateParamPrefix;
          ((CyviNix.SyveVio.SQLExpressionAggregate) result).Params = expressionList;
        }
        else
        {
          result = new CyviNix.SyveVio.SQLExpressionFunction(this.SQLContext)
          {
            Name = name
          };
          ((CyviNix.SyveVio.SQLExpressionFunction) result).Params = expressionList;
        }
        break;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    // Consumes the token that closes the call, after both argument forms.
    this.Get();
  }

  /// <summary>
  /// Builds an SQLExpressionCaseFunction in one of two forms, each with at least one test/result
  /// item, and adds an optional else expression.
  /// </summary>
  public void ParseCaseFunction(
    out CyviNix.SyveVio.SQLExpressionItem result)
  {
    CyviNix.SyveVio.SQLExpressionCaseFunction caseFunction = new CyviNix.SyveVio.SQLExpressionCaseFunction(this.SQLContext);
    result = caseFunction;
    this.Get();
    switch (this.GetWayNode().Data)
    {
      // Case 0 first parses a Value expression, and each test is parsed by ParseExpressionItem.
      case 0:
        this.ParseExpressionItem(out caseFunction.Value);
        // Each item is added to the case node before its Test and Result are parsed into its
        // fields, so item order follows the source.
        CyviNix.SyveVio.SQLCaseFunctionItem sqlCaseFunctionItem1 = new CyviNix.SyveVio.SQLCaseFunctionItem(this.SQLContext);
        caseFunction.Add(sqlCaseFunctionItem1);
        this.Get();
        this.ParseExpressionItem(out sqlCaseFunctionItem1.Test);
        this.Get();
        this.ParseExpressionItem(out sqlCaseFunctionItem1.Result);
        // Further items are read while the selector equals 1; the first item is parsed outside the
        // loop, so a case node never has zero items.
        while (this.GetWayNode().Data == 1)
        {
          CyviNix.SyveVio.SQLCaseFunctionItem sqlCaseFunctionItem2 = new CyviNix.SyveVio.SQLCaseFunctionItem(this.SQLContext);
          caseFunction.Add(sqlCaseFunctionItem2);
          this.Get();
          this.ParseExpressionItem(out sqlCaseFunctionItem2.Test);
          this.Get();
          this.ParseExpressionItem(out sqlCaseFunctionItem2.Result);
        }
        break;
      // Case 1 has no Value, and its tests are parsed by ParseOrExpression instead of
      // ParseExpressionItem.
      case 1:
        CyviNix.SyveVio.SQLCaseFunctionItem sqlCaseFunctionItem3 = new CyviNix.SyveVio.SQLCaseFunctionItem(this.SQLContext);
        caseFunction.Add(sqlCaseFunctionItem3);
        this.Get();
        this.ParseOrExpression(out sqlCaseFunctionItem3.Test);
        this.Get();
        this.ParseExpressionItem(out sqlCaseFunctionItem3.Result);
        while (this.GetWayNode().Data == 1)
        {
          CyviNix.SyveVio.SQLCaseFunctionItem sqlCaseFunctionItem4 = new CyviNix.SyveVio.SQLCaseFunctionItem(this.SQLContext);
          caseFunction.Add(sqlCaseFunctionItem4);
          this.Get();
          this.ParseOrExpression(out sqlCaseFunctionItem4.Test);
          this.Get();
          this.ParseExpressionItem(out sqlCaseFunctionItem4.Result);
        }
        break;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    // ElseExpression is set only when the selector equals 1; otherwise it is left as it was.
    if (this.GetWayNode().Data == 1)
    {
      this.Get();
      this.ParseExpressionItem(out caseFunction.ElseExpression);
    }
    // Consumes the closing token of the CASE after the optional else part.
    this.Get();
  }

  /// <summary>
  /// Consumes two leading tokens, the source expression, one separator token, the target data type
  /// and one closing token, in that fixed order.
  /// </summary>
  public void ParseCastExpression(
    out CyviNix.SyveVio.SQLExpressionItem result)
  {
    CyviNix.SyveVio.SQLExpressionCast sqlExpressionCast = new CyviNix.SyveVio.SQLExpressionCast(this.SQLContext);
    result = sqlExpressionCast;
    this.Get();
    this.Get();
    this.ParseExpressionItem(out sqlExpressionCast.LExpression);
    this.Get();
    this.ParseDataType(out sqlExpressionCast.CastToType);
    this.Get();
  }

  /// <summary>
  /// Delegates entirely to ParseLikeOrBetweenPredicate, so both names produce the same node shape.
  /// </summary>
  public void ParseListExpression(
    out CyviNix.SyveVio.SQLExpressionItem result)
  {
    this.ParseLikeOrBetweenPredicate(out result);
  }

  /// <summary>
  /// Builds a substring node whose Params holds two or three expressions in source order.
  /// </summary>
  public void ParseSubStringFunction(
    out CyviNix.SyveVio.SQLExpressionItem result)
  {
    this.Get();
    this.Get();
    CyviNix.SyveVio.SQLExpressionItem item;
    this.ParseExpressionItem(out item);
    // Params is created here, after the first argument is parsed, and the first argument is added
    // to it at once.
    result = new CyviNix.SyveVio.SQLExpressionFunctionSubString(this.SQLContext);
    ((CyviNix.SyveVio.SQLExpressionFunctionSubString) result).Params = new CyviNix.SyveVio.SQLExpressionList(this.SQLContext);
    ((CyviNix.SyveVio.SQLExpressionFunctionSubString) result).Params.Add(item);
    this.Get();
    this.ParseExpressionItem(out item);
    ((CyviNix.SyveVio.SQLExpressionFunctionSubString) result).Params.Add(item);
    // A third argument is read only when the selector equals 1, so Params.Count is 2 or 3.
    if (this.GetWayNode().Data == 1)
    {
      this.Get();
      this.ParseExpressionItem(out item);
      ((CyviNix.SyveVio.SQLExpressionFunctionSubString) result).Params.Add(item);
    }
    this.Get();
  }

  /// <summary>
  /// Builds an SQLExpressionNodeList whose items are an opening symbol, one of three builtins, a
  /// space plus the text of a consumed token, and a closing symbol.
  /// </summary>
  public void ParseArithmeticTerm(out CyviNix.SyveVio.SQLExpressionItem result)
  {
    CyviNix.SyveVio.SQLExpressionNodeList sqlExpressionNodeList = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
    result = sqlExpressionNodeList;
    CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
    sqlExpressionNodeList.Items = items;
    // Each appended part is preceded by a Get, so the number of tokens consumed matches the parts
    // added apart from the spaces.
    this.Get();
    items.Symbol(ResourceStrings.GetInternedString("", 62645));
    switch (this.GetWayNode().Data)
    {
      case 0:
        this.Get();
        items.Builtin(ResourceStrings.GetInternedString("", 61627));
        break;
      case 1:
        this.Get();
        items.Builtin(ResourceStrings.GetInternedString("", 59550));
        break;
      case 2:
        this.Get();
        items.Builtin(ResourceStrings.GetInternedString("", 61541));
        break;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    this.Get();
    // Space returns the list so String_ can follow; the string comes from CurrentToken.val read
    // after the preceding Get.
    items.Space().String_(CurrentToken.val);
    this.Get();
    items.Symbol(ResourceStrings.GetInternedString("", 60328));
  }

  /// <summary>
  /// Same bracketed layout as ParseArithmeticTerm but with a single fixed builtin and no choice.
  /// </summary>
  public void ParseUnaryOperation(out CyviNix.SyveVio.SQLExpressionItem result)
  {
    CyviNix.SyveVio.SQLExpressionNodeList sqlExpressionNodeList = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
    result = sqlExpressionNodeList;
    CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
    sqlExpressionNodeList.Items = items;
    this.Get();
    items.Symbol(ResourceStrings.GetInternedString("", 62645));
    this.Get();
    items.Builtin(ResourceStrings.GetInternedString("", 60304));
    this.Get();
    items.Space().String_(CurrentToken.val);
    this.Get();
    items.Symbol(ResourceStrings.GetInternedString("", 60328));
  }

  /// <summary>
  /// Wraps a function call or an identifier in the same opening and closing symbols, with an
  /// optional extra symbol and a fixed builtin before it.
  /// </summary>
  public void ParseOptionalQuantifiedOperand(out CyviNix.SyveVio.SQLExpressionItem result)
  {
    CyviNix.SyveVio.SQLExpressionNodeList sqlExpressionNodeList = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
    result = sqlExpressionNodeList;
    CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
    sqlExpressionNodeList.Items = items;
    this.Get();
    items.Symbol(ResourceStrings.GetInternedString("", 62645));
    // The extra symbol is added only when the selector equals 1, just after the opening symbol.
    if (this.GetWayNode().Data == 1)
    {
      this.Get();
      items.Symbol(ResourceStrings.GetInternedString("", 59921));
    }
    this.Get();
    // The builtin is followed by a space so the operand that comes next is set apart from it.
    items.Builtin(ResourceStrings.GetInternedString("", 57472)).Space();
    switch (this.GetWayNode().Data)
    {
      case 0:
        CyviNix.SyveVio.SQLExpressionItem functionItem;
        this.ParseFunctionOrAggregate(out functionItem);
        items.Add(functionItem);
        break;
      case 1:
        CyviNix.SyveVio.AstTokenIdentifier astTokenIdentifier;
        this.ParseIdentifier(out astTokenIdentifier);
        items.Add(astTokenIdentifier);
        break;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
    this.Get();
    items.Symbol(ResourceStrings.GetInternedString("", 60328));
  }

  /// <summary>
  /// Like the previous form but without the optional symbol, and the operand must be a function or
  /// aggregate call.
  /// </summary>
  public void ParseUnaryOperand(
    out CyviNix.SyveVio.SQLExpressionItem result)
  {
    CyviNix.SyveVio.SQLExpressionNodeList sqlExpressionNodeList = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
    result = sqlExpressionNodeList;
    CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
    sqlExpressionNodeList.Items = items;
    this.Get();
    items.Symbol(ResourceStrings.GetInternedString("", 62645));
    this.Get();
    items.Builtin(ResourceStrings.GetInternedString("", 60012)).Space();
    CyviNix.SyveVio.SQLExpressionItem functionItem;
    this.ParseFunctionOrAggregate(out functionItem);
    items.Add(functionItem);
    this.Get();
    items.Symbol(ResourceStrings.GetInternedString("", 60328));
  }

  /// <summary>
  /// Builds a flat node list: a builtin, a symbol, a negation keyword, a second fixed keyword, one
  /// expression and a closing symbol, with spaces added after the two keyword parts.
  /// </summary>
  public void ParseLikeOrBetweenPredicate(
    out CyviNix.SyveVio.SQLExpressionItem result)
  {
    CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
    result = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
    CyviNix.SyveVio.SQLExpressionNodeList sqlExpressionNodeList = (CyviNix.SyveVio.SQLExpressionNodeList) result;
    sqlExpressionNodeList.Items = items;
    this.Get();
    items.AddBuiltin(ResourceStrings.GetInternedString("", 61957), false, 2);
    this.Get();
    items.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
    CyviNix.SyveVio.AstTokenKeyword keyword;
    // The keyword comes from ParseNegationKeyword, so its text depends on which alternative
    // matched there.
    this.ParseNegationKeyword(out keyword);
    items.Add(keyword);
    items.AddSpace(2);
    this.Get();
    items.AddKeyword(ResourceStrings.GetInternedString("", 60356), false, 2);
    items.AddSpace(2);
    CyviNix.SyveVio.SQLExpressionItem expressionItem;
    this.ParseExpressionItem(out expressionItem);
    items.Add(expressionItem);
    this.Get();
    items.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
  }

  /// <summary>
  /// Chooses between the two keyword parsers below and returns whatever keyword they build.
  /// </summary>
  public void ParseNegationKeyword(
    out CyviNix.SyveVio.AstTokenKeyword result)
  {
    switch (this.GetWayNode().Data)
    {
      case 0:
        this.ParseInOrNotKeyword(out result);
        return;
      case 1:
        this.ParseBetweenKeyword(out result);
        return;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  /// <summary>
  /// Case 0 takes the keyword from ParseKeyword; case 1 consumes a token and builds a keyword from
  /// a fixed string.
  /// </summary>
  public void ParseInOrNotKeyword(
    out CyviNix.SyveVio.AstTokenKeyword result)
  {
    switch (this.GetWayNode().Data)
    {
      case 0:
        this.ParseKeyword(out result);
        return;
      case 1:
        this.Get();
        result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, ResourceStrings.GetInternedString("", 61507));
        return;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }

  /// <summary>
  /// Both alternatives consume one token and return a new keyword built from their own fixed
  /// string.
  /// </summary>
  public void ParseBetweenKeyword(
    out CyviNix.SyveVio.AstTokenKeyword result)
  {
    switch (this.GetWayNode().Data)
    {
      case 0:
        this.Get();
        result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, ResourceStrings.GetInternedString("", 59484));
        return;
      case 1:
        this.Get();
        result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, ResourceStrings.GetInternedString("", 62912));
        return;
      default:
        throw new Exception(ResourceStrings.GetInternedString("", 63448));
    }
  }
}
}
