/*
 * Parser methods that turn token sequences for SQL built-in calls, aggregate ordering, join-type
 * keywords, sort directions and dotted names into expression and AST nodes. Each method checks
 * GetWayNode().Data to choose a branch, calls Get() once for each token it steps past, and calls
 * the other Parse methods for nested parts. Most methods fill an AstNodeWithList with text built
 * from StringResolver.Decode constants rather than the consumed tokens, so the output is rebuilt
 * text. Any branch value without a matching case throws System.Exception.
 */
using System;
using CyviNix.SyveVio;

internal partial class SqlQueryParser2: BaseParser
{
 
  public void ParseSubString(out SQLExpressionItem result)
  {
    SQLExpressionItem item;
    
    // Two tokens are consumed before the first argument; the result node is created only after
    // that argument has been parsed.
    Get();
    Get();
    ParseExpressionItem(out item);
    result = new SQLExpressionFunctionSubString(SQLContext);
    ((SQLExpressionFunctionSubString)result).Params = new SQLExpressionList(SQLContext);
    ((SQLExpressionFunctionSubString)result).Params.Add(item);
    Get();
    ParseExpressionItem(out item);
    ((SQLExpressionFunctionSubString)result).Params.Add(item);
    // A Data value of 1 here means a third argument follows; otherwise the node has exactly two
    // Params.
    if(GetWayNode().Data == 1) 
    {
      Get();
      ParseExpressionItem(out item);
      ((SQLExpressionFunctionSubString)result).Params.Add(item);
    }
    // Consumes the closing token, leaving the parser just past the whole call.
    Get();
  }

  public void ParseParenthesizedList(out SQLExpressionItem result)
  {
    AstNodeWithList t = new AstNodeWithList(SQLContext);
    result = new SQLExpressionNodeList(SQLContext);
    SQLExpressionNodeList expressionNodeList = (SQLExpressionNodeList) result;
    AstNodeWithList node = t;
    SQLExpressionItem item;
    
    // Items is given the same list object that t and node refer to, so every later t.Add also
    // shows up in result.
    expressionNodeList.Items = node;
    Get();
    t.AddBuiltin(StringResolver.Decode("", 59616));
    Get();
    t.AddSymbol(StringResolver.Decode("", 60557));
    ParseExpressionItem(out item);
    t.Add(item);
    if(GetWayNode().Data == 1) 
    {
      switch(GetWayNode().Data)
      {
        case 0 :
        {
          Get();
          t.Space().Keyword(StringResolver.Decode("", 57952)).Space();
        }          break;
        case 1 :
        {
          Get();
          t.Symbol(StringResolver.Decode("", 58699)).Space();
        }          break;
        default:
        throw new System.Exception(StringResolver.Decode("", 61205));
      }
    }
    // Whichever branch ran above, the second expression is always parsed and appended.
    ParseExpressionItem(out item);
    t.Add(item);
    // An optional third expression is appended after a separator symbol and a space.
    if(GetWayNode().Data == 1) 
    {
      Get();
      t.Symbol(StringResolver.Decode("", 58699)).Space();
      ParseExpressionItem(out item);
      t.Add(item);
    }
    Get();
    t.AddSymbol(StringResolver.Decode("", 60589));
  }

  public void ParseKeywordExpressionList(out SQLExpressionItem result)
  {
    AstNodeWithList t = new AstNodeWithList(SQLContext);
    result = new SQLExpressionNodeList(SQLContext);
    SQLExpressionNodeList expressionNodeList = (SQLExpressionNodeList) result;
    AstNodeWithList node = t;
    AstTokenKeyword keyword;
    SQLExpressionItem item;
    
    expressionNodeList.Items = node;
    Get();
    t.AddBuiltin(StringResolver.Decode("", 62848));
    Get();
    t.AddSymbol(StringResolver.Decode("", 60557));
    // The join-type keyword is reused here as the first operand, followed by a literal FROM
    // keyword and one expression.
    ParseJoinType(out keyword);
    t.Add(keyword);
    t.AddSpace();
    Get();
    t.AddKeyword("FROM");
    t.AddSpace();
    ParseExpressionItem(out item);
    t.Add(item);
    Get();
    t.AddSymbol(StringResolver.Decode("", 60589));
  }

  public void ParseSubSelectList(out SQLExpressionItem result)
  {
    result = new SQLExpressionNodeList(SQLContext);
    AstNodeWithList t = new AstNodeWithList(SQLContext);
    SQLExpressionNodeList expressionNodeList = (SQLExpressionNodeList) result;
    AstNodeWithList node = t;
    SQLSubSelectStatement subSelect;
    
    expressionNodeList.Items = node;
    Get();
    t.AddKeyword(StringResolver.Decode("", 61362));
    Get();
    t.AddSymbol(StringResolver.Decode("", 60557));
    // The nested select is appended whole between the opening and closing symbols.
    ParseSubSelectStatement(out subSelect);
    t.Add(subSelect);
    Get();
    t.AddSymbol(StringResolver.Decode("", 60589));
  }

  public void ParseAggregateOrderBy(out SQLExpressionItem result)
  {
    AstNodeWithList t = new AstNodeWithList(SQLContext);
    result = new SQLExpressionNodeList(SQLContext);
    SQLExpressionNodeList expressionNodeList = (SQLExpressionNodeList) result;
    AstNodeWithList node = t;
    SQLExpressionItem item;
    SQLOrderByClause orderBy;
    
    expressionNodeList.Items = node;
    Get();
    // Two tokens are consumed, then the function name and opening symbol are appended together
    // through chained calls.
    Get();
    t.Builtin(StringResolver.Decode("", 57457)).Symbol(StringResolver.Decode("", 60557));
    ParseExpressionItem(out item);
    t.Add(item);
    ParseOrderByClause(out orderBy);
    // A space, two keywords and the parsed ORDER BY clause are appended after the argument, all in
    // one chained call.
    t.Space().Keyword(StringResolver.Decode("", 62966)).Space().Keyword(StringResolver.Decode("", 62173)).Space().Add(orderBy);
    Get();
    t.Symbol(StringResolver.Decode("", 60589));
  }

  public void ParseAggregateOrderBySeparator(out SQLExpressionItem result)
  {
    AstNodeWithList t = new AstNodeWithList(SQLContext);
    result = new SQLExpressionNodeList(SQLContext);
    SQLExpressionNodeList expressionNodeList = (SQLExpressionNodeList) result;
    AstNodeWithList node = t;
    SQLExpressionItem item;
    SQLOrderByClause orderBy;
    
    expressionNodeList.Items = node;
    Get();
    Get();
    t.Builtin(StringResolver.Decode("", 61931)).Symbol(StringResolver.Decode("", 60557));
    ParseExpressionItem(out item);
    t.Add(item);
    // A Data value of 1 adds a second argument, written as a separator symbol, a space and the
    // expression.
    if(GetWayNode().Data == 1) 
    {
      Get();
      ParseExpressionItem(out item);
      t.Symbol(StringResolver.Decode("", 58699)).Space().Add(item);
    }
    // These four Get calls step past four tokens in one go. The output for them is rebuilt on the
    // next line as a closing symbol, two keywords and an opening symbol.
    Get();
    Get();
    Get();
    Get();
    t.Symbol(StringResolver.Decode("", 60589)).Space().Keyword(StringResolver.Decode("", 62284)).Space().Keyword(StringResolver.Decode("", 60072)).Space().Symbol(StringResolver.Decode("", 60557));
    ParseOrderByClause(out orderBy);
    // No space is appended between the opening symbol and the first keyword, unlike the layout in
    // ParseAggregateOrderBy.
    t.Keyword(StringResolver.Decode("", 62966)).Space().Keyword(StringResolver.Decode("", 62173)).Space().Add(orderBy);
    Get();
    t.Symbol(StringResolver.Decode("", 60589));
  }

  public void ParseJoinType(out AstTokenKeyword result)
  {
    
    // Branch 0 goes down the outer-join path and branch 1 the inner-join path; each leaf consumes
    // exactly one token and returns a single keyword.
    switch(GetWayNode().Data)
    {
      case 0 :
      {
        ParseOuterJoinType(out result);
        
      }        break;
      case 1 :
      {
        ParseInnerJoinType(out result);
        
      }        break;
      default:
      throw new System.Exception(StringResolver.Decode("", 61205));
    }
  }

  public void ParseOuterJoinType(out AstTokenKeyword result)
  {
    
    // Branch 1 is a single-token outer join form that does not go through
    // ParseLeftRightFullJoinType.
    switch(GetWayNode().Data)
    {
      case 0 :
      {
        ParseLeftRightFullJoinType(out result);
        
      }        break;
      case 1 :
      {
        Get();
        result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 62680));
      }        break;
      default:
      throw new System.Exception(StringResolver.Decode("", 61205));
    }
  }

  public void ParseInnerJoinType(out AstTokenKeyword result)
  {
    
    switch(GetWayNode().Data)
    {
      case 0 :
      {
        Get();
        result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 60358));
      }        break;
      case 1 :
      {
        Get();
        result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 62304));
      }        break;
      default:
      throw new System.Exception(StringResolver.Decode("", 61205));
    }
  }

  public void ParseLeftRightFullJoinType(out AstTokenKeyword result)
  {
    
    // Five alternatives, 0 to 4, each mapped to its own fixed keyword; any other value throws.
    switch(GetWayNode().Data)
    {
      case 0 :
      {
        Get();
        result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 61161));
      }        break;
      case 1 :
      {
        Get();
        result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 59328));
      }        break;
      case 2 :
      {
        Get();
        result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 61577));
      }        break;
      case 3 :
      {
        Get();
        result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 63002));
      }        break;
      case 4 :
      {
        Get();
        result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 63523));
      }        break;
      default:
      throw new System.Exception(StringResolver.Decode("", 61205));
    }
  }

  public void ParseSortDirection(out AstNodeWithList result)
  {
    SQLExpressionItem item;
    result = new AstNodeWithList(SQLContext);
    
    // Branch 0 consumes two tokens and writes two keywords. Branch 1 writes a keyword or an
    // expression, then a space, then one of two keywords.
    switch(GetWayNode().Data)
    {
      case 0 :
      {
        Get();
        Get();
        result.AddKeyword(StringResolver.Decode("", 63315), false, 2);
        result.AddSpace(2);
        result.AddKeyword(StringResolver.Decode("", 60356), false, 2);
      }          break;
      case 1 :
      {
        switch(GetWayNode().Data)
        {
          case 0 :
          {
            Get();
            result.AddKeyword(StringResolver.Decode("", 58048), false, 2);
            
          }              break;
          case 1 :
          {
            // Here an expression is parsed in place of a keyword, so this branch consumes whatever
            // tokens the expression spans.
            ParseExpressionItem(out item);
            result.Add(item);
            
          }              break;
          default:
          throw new System.Exception(StringResolver.Decode("", 61205));
        }
        result.AddSpace(2);
        switch(GetWayNode().Data)
        {
          case 0 :
          {
            Get();
            result.AddKeyword(StringResolver.Decode("", 60910), false, 2);
            
          }              break;
          case 1 :
          {
            Get();
            result.AddKeyword(StringResolver.Decode("", 62878), false, 2);
            
          }              break;
          default:
          throw new System.Exception(StringResolver.Decode("", 61205));
        }
      }          break;
      default:
      throw new System.Exception(StringResolver.Decode("", 61205));
    }
  }

  public void ParseUserDataType(out SQLType result)
  {
    
    result = new SQLTypeUser(SQLContext);
    // TypeName is filled directly through the out argument, so the name is written into the newly
    // created SQLTypeUser.
    ParseQualifiedName(out ((SQLTypeUser)result).TypeName);
  }

  public void ParseQualifiedName(out SQLQualifiedName result)
  {
    AstTokenIdentifier t;
    result = new SQLQualifiedName(SQLContext);
    
    // Each loop pass reads an identifier and the separator token after it. Insert(0, …) puts each
    // new part at the front, so for a.b.c the list ends up as c, b, a, with the last identifier
    // first.
    while(GetWayNode().Data == 1) 
    {
      ParseTokenIdentifier(out t);
      Get();
      result.Insert(0, t);
    }
    ParseTokenIdentifier(out t);
    result.Insert(0, t);
    // A Data value of 1 after the name means another qualified name follows, and it is parsed by a
    // recursive call into DBLink.
    if(GetWayNode().Data == 1) 
    {
      Get();
      ParseQualifiedName(out result.DBLink);
    }
  }

} // SqlQueryParser2
