using System;
using CyviNix.SyveVio;

internal partial class QueryParser2 : BaseParser
{
    public void SQLType(out SQLType st)
    {
        switch(GetWayNode().Data)
        {
            case 0:
                ParseUserType(out st);
                break;
            case 1:
                SQLTypeStandard standardType = new SQLTypeStandard(SQLContext);
                AstNodeWithList tokens = new AstNodeWithList(SQLContext);
                standardType.Tokens = tokens;
                st = standardType;

                switch(GetWayNode().Data)
                {
                    case 0:
                         switch(GetWayNode().Data)
                         {
                             case 0:
                                 Get();
                                 tokens.AddKeyword("SQL2003");
                                  break;
                             case 1:
                                 Get();
                                 tokens.AddKeyword("SQL2008");
                                  break;
                             case 2:
                                 Get();
                                 tokens.AddKeyword("SQL99");
                                  break;
                             case 3:
                                 Get();
                                 tokens.AddKeyword("SQL92");
                                  break;
                             case 4:
                                 Get();
                                 Get();
                                 tokens.AddKeyword("SQL");
                                 tokens.AddKeyword("86");
                                  break;
                             case 5:
                                 Get();
                                 tokens.AddKeyword("SQL89");
                                  break;
                             default:
                                  throw new Exception("ParseError");
                         }
                          break;
                    case 1:
                         switch(GetWayNode().Data)
                         {
                             case 0:
                                 if (GetWayNode().Data == 1)
                                 {
                                     Get();
                                     tokens.AddKeyword("DB2");
                                     tokens.AddSpace(2);

                                }

                                switch(GetWayNode().Data)
                                {
                                    case 0:
                                         Get();
                                         tokens.AddKeyword("V8");
                                          break;
                                    case 1:
                                         Get();
                                         tokens.AddKeyword("V7FB");
                                          break;
                                    default:
                                         throw new Exception("ParseError");
                                }
                                 if (GetWayNode().Data == 1)
                                 {
                                     Get();
                                     tokens.AddKeyword("V11", true);
                                     
                                }
                                  break;
                             case 1:
                                 Get();
                                 tokens.AddKeyword("FIREBIRD");
                                  break;
                             case 2:
                                 Get();
                                 tokens.AddKeyword("INTERBASE");
                                 if (GetWayNode().Data == 1)
                                 {
                                     Get();
                                     tokens.AddKeyword("V11", true);
                                     
                                }
                                  break;
                             case 3:
                                 Get();
                                 tokens.AddKeyword("MYSQL");
                                 if (GetWayNode().Data == 1)
                                 {
                                     Get();
                                     tokens.AddKeyword("V11", true);
                                     
                                }
                                  break;
                             case 4:
                                 Get();
                                 tokens.AddKeyword("ORACLE");
                                  break;
                             default:
                                  throw new Exception("ParseError");
                         }
                         if (GetWayNode().Data != 1)
                             break;
                         Get();
                         Get();
                         tokens.AddSymbol("(");
                         tokens.AddNumber(currentToken.Text2);
                         tokens.AddSymbol(")");
                         Get();
                          break;
                    case 2:
                         switch(GetWayNode().Data)
                         {
                             case 0:
                                 Get();
                                 tokens.AddKeyword("MSSQL");
                                  break;
                             case 1:
                                 Get();
                                 tokens.AddKeyword("POSTGRESQL");
                                  break;
                             case 2:
                                 Get();
                                 tokens.AddKeyword("SYBASE");
                                  break;
                             default:
                                  throw new Exception("ParseError");
                         }
                         if (GetWayNode().Data != 1)
                             break;
                         Get();
                         Get();
                         tokens.AddSymbol("(");
                         tokens.AddNumber(currentToken.Text2);
                         if (GetWayNode().Data == 1)
                         {
                             Get();
                             Get();
                             tokens.AddSymbol(",");
                             tokens.AddNumber(currentToken.Text2);
                             
                        }
                        tokens.AddSymbol(")");
                         Get();
                          break;
                    case 3:
                         switch(GetWayNode().Data)
                         {
                             case 0:
                                 Get();
                                 tokens.AddKeyword("ACCESS");
                                  break;
                             case 1:
                                 Get();
                                 tokens.AddKeyword("SQLITE");
                                  break;
                             default:
                                  throw new Exception("ParseError");
                         }
                         if (GetWayNode().Data == 1)
                         {
                             Get();
                             Get();
                             tokens.AddSymbol("(");
                             tokens.AddNumber(currentToken.Text2);
                             tokens.AddSymbol(")");
                             Get();
                             
                        }
                        if (GetWayNode().Data != 1)
                             break;
                        Get();
                        Get();
                        Get();
                        tokens.AddKeyword("APACHE", true);
                        tokens.AddKeyword("DRILL", true);
                        tokens.AddKeyword("HIVE", true);
                         break;
                    case 4:
                         Get();
                         tokens.AddKeyword("DATABASE");
                         tokens.AddSpace(2);
                         switch(GetWayNode().Data)
                         {
                             case 1:
                                  ParseKeywordWithNumbers(tokens);
                                  break;
                             case 0:
                                  AppendKeywordWithLength(tokens);
                                  Get();
                                  tokens.AddSpace(2);
                                  tokens.AddKeyword("FEATURES", true);
                                  tokens.AddSpace(2);
                                  ParseKeywordOption(tokens);
                                  break;
                             default:
                                  throw new Exception("ParseError");
                         }
                          break;
                    default:
                         throw new Exception("ParseError");
                }
                break;
            default:
                throw new Exception("ParseError");
        }
    }

    public void AppendKeywordWithLength(AstNodeWithList tokens)
    {
        AstTokenKeyword keyword;
        ParseKeywordChoice(out keyword);
        tokens.Add(keyword);
        if (GetWayNode().Data == 1)
        {
            Get();
            Get();
            tokens.AddSymbol("(");
            tokens.AddNumber(currentToken.Text2);
            tokens.AddSymbol(")");
            Get();
        }
    }

    public void ParseKeywordOption(AstNodeWithList tokens)
    {
        switch(GetWayNode().Data)
        {
            case 0:
                 AstTokenKeyword keyword;
                 ParseKeywordChoice(out keyword);
                 tokens.Add(keyword);
                  break;
            case 1:
                 Get();
                 tokens.AddKeyword("SUPPORTED");
                 if (GetWayNode().Data == 1)
                 {
                     Get();
                     Get();
                     tokens.AddSymbol("(");
                     tokens.AddNumber(currentToken.Text2);
                     tokens.AddSymbol(")");
                     Get();
                 }
                 break;
            default:
                 throw new Exception("ParseError");
        }
    }

    public void ParseKeywordWithNumbers(AstNodeWithList tokens)
    {
        switch(GetWayNode().Data)
        {
            case 0:
                 AstTokenKeyword keyword;
                 ParseKeywordChoice(out keyword);
                 tokens.Add(keyword);
                 if (GetWayNode().Data != 1)
                     return;
                 Get();
                 Get();
                 tokens.AddSymbol("(");
                 tokens.AddNumber(currentToken.Text2);
                 tokens.AddSymbol(")");
                 Get();
                  return;
            case 1:
                 Get();
                 tokens.AddKeyword("SUPPORTED");
                 if (GetWayNode().Data == 1)
                 {
                     Get();
                     Get();
                     tokens.AddSymbol("(");
                     tokens.AddNumber(currentToken.Text2);
                     if (GetWayNode().Data == 1)
                     {
                         Get();
                         Get();
                         tokens.AddSymbol(",");
                         tokens.AddNumber(currentToken.Text2);
                    }
                    tokens.AddSymbol(")");
                     Get();
                     
                }
                return;
            default:
                 throw new Exception("ParseError");
        }
    }

    public void ParseBuiltinName(out SQLQualifiedName name)
    {
        name = new SQLQualifiedName(SQLContext);
        switch(GetWayNode().Data)
        {
            case 0:
                 Get();
                 name.AddBuiltin("MINUTES");
                  return;
            case 1:
                 Get();
                 name.AddBuiltin("TIME");
                  return;
            case 2:
                 Get();
                 name.AddBuiltin("COUNT");
                  return;
            case 3:
                 Get();
                 name.AddBuiltin("DAY");
                  return;
            case 4:
                 Get();
                 name.AddBuiltin("LEFT");
                  return;
            case 5:
                 Get();
                 name.AddBuiltin("RIGHT");
                  return;
            case 6:
                 Get();
                 name.AddBuiltin("MOD");
                  return;
            case 7:
                 Get();
                 name.AddBuiltin("INCLUDE");
                  return;
            case 8:
                 Get();
                 name.AddBuiltin(currentToken.Text2);
                  return;
            case 9:
                 Get();
                 name.AddBuiltin("DAYS");
                  return;
            case 10:
                 Get();
                 name.AddBuiltin("FULL");
                  return;
            case 11:
                 Get();
                 name.AddBuiltin("MONTH");
                  return;
            case 12:
                 Get();
                 name.AddBuiltin("USER");
                  return;
            case 13:
                 Get();
                 name.AddBuiltin("LENGTH");
                  return;
            case 14:
                 Get();
                 name.AddBuiltin("VALUE");
                  return;
            case 15:
                 Get();
                 name.AddBuiltin("MINUTE");
                  return;
            default:
                 throw new Exception("ParseError");
        }
    }


    public void SkipSimpleToken()
    {
        switch(GetWayNode().Data)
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
            case 3:
                 Get();
                  break;
            case 4:
                 Get();
                  break;
            case 5:
                 Get();
                  break;
            case 6:
                 Get();
                  break;
            default:
                 throw new Exception("ParseError");
        }
    }


  public override void ParseSelectWayCalc(WayPointList ways)
  {

ParseQueryTerm(ways);
   }

  public override  SQLSelectStatement ParseSelect()
  {

ParseSelectStatement(out SQLSelectStatement result);
      return result;
  }

  public override void ParseSubQueryWayCalc(WayPointList ways)
  {

ParseQueryExpression(ways);
   }

  public override  SQLSubSelectStatement ParseSubQuery()
  {

ParseSubSelectStatement(out SQLSubSelectStatement result);
      return result;
  }

  public override void ParseObjectNameWayCalc(WayPointList ways)
  {

ParseComparisonPredicate(ways);
   }

  public override  SQLDatabaseObject ParseObjectName()
  {

ParseDatabaseObject(out SQLDatabaseObject result);
      return result;
  }

  public override void ParseExpressionWayCalc(WayPointList ways)
  {

ParseListItem(ways);
   }

  public override  SQLExpressionItem ParseExpression()
  {

ParseSortExpression(out SQLExpressionItem result);
      return result;
  }

  public override void ParseSelectItemWayCalc(WayPointList ways)
  {

ParseSearchCondition(ways);
   }

  public override  SQLSelectItem ParseSelectItem()
  {

ParseSelectItem16(out SQLSelectItem result);
      return result;
  }

  public override void ParseLogicalExpressionWayCalc(WayPointList ways)
  {

ParseOrderTail(ways);
   }

  public override  SQLExpressionItem ParseLogicalExpression()
  {

ParseOrExpression(out SQLExpressionItem result);
      return result;
  }

  public override void ParseFromSourceWayCalc(WayPointList ways)
  {

ParseMultiplicativeTerm(ways);
   }

  public override  SQLFromSource ParseFromSource()
  {

ParseFromSource16(out SQLFromSource result);
      return result;
  }

  public override void ParseIdentifierWayCalc(WayPointList ways)
  {

ParseOperandTail(ways);
   }

  public override  AstTokenIdentifier ParseIdentifier()
  {

ParseIdentifier13(out AstTokenIdentifier result);
      return result;
  }
}
