using System;

namespace CyviNix.SyveVio
{
  internal partial class WayPointParser4 : BaseParser
  {
    public void ParseRangeCondition(AstNodeWithList a)
    {
      int c = GetWayNode().Data;
      switch (c)
      {
        case 0:
          Get();
          Get();
          Get();
          a.AddKeyword("AND", false, 2);
          a.AddSpace(2);
          a.AddKeyword("BETWEEN", false, 2);
          a.AddSpace(2);
          a.AddKeyword("END", false, 2);
          return;
        case 1:
          Get();
          Get();
          Get();
          a.AddKeyword("NOT", false, 2);
          a.AddSpace(2);
          a.AddKeyword("BETWEEN", false, 2);
          a.AddSpace(2);
          a.AddKeyword("END", false, 2);
          return;
        default:
          throw new Exception("Ошибочный вариант!");
      }
    }

    public void ParseNullableSuffix(AstNodeWithList a)
    {
      int c = GetWayNode().Data;
      switch (c)
      {
        case 0:
          ParseSizedTypeSpecifier(a);
          a.AddSpace(2);
          Get();
          a.AddKeyword("END", false, 2);
          break;
        case 1:
          ParseLengthSpecifier(a);
          return;
        default:
          throw new Exception("Ошибочный вариант!");
      }
      a.AddSpace(2);
      ParseCollationClause(a);
    }

    public void ParseParenthesizedColumnList(AstNodeWithList a)
    {
      Get();
      a.AddSymbol("(", false, 2);
      ParseTypedColumnDefinition(a);

      while (GetWayNode().Data == 1)
      {
        Get();
        a.AddSymbol("WHEN", false, 2);
        a.AddSpace(2);
        ParseTypedColumnDefinition(a);
      }

      Get();
      a.AddSymbol(")", false, 2);
    }

    public void ParseTypedColumnDefinition(AstNodeWithList a)
    {
      AstTokenIdentifier b;
      ParseIdentifier11(out b);
      a.Add(b);
      a.AddSpace(2);
      SQLType c;
      ParseDataType(out c);
      a.Add(c);
    }

    public void ParseQualifiedNameItem2(AstNodeWithList a)
    {
      ParseQualifiedName(out var b);
      a.Add(b);
    }

    public void ParseOptionalAsClause(AstNodeWithList a)
    {
      Get();
      a.AddKeyword("NOT ", false, 2);
      a.AddSpace(2);
      ParseOptionalQualifiedName(a);
    }

    public void ParseOptionalQualifiedName(AstNodeWithList a)
    {
      int c = GetWayNode().Data;
      switch (c)
      {
        case 0:
          ParseQualifiedName(out var b);
          a.Add(b);
          return;
        case 1:
          Get();
          break;
        default:
          throw new Exception("Ошибочный вариант!");
      }
      a.AddKeyword(" AS ", false, 2);
    }

    public void ParseLengthSpecifier(AstNodeWithList a)
    {
      int c = GetWayNode().Data;
      switch (c)
      {
        case 0:
          ParseSetOperator(a);
          if (GetWayNode().Data == 1)
          {
            Get();
            a.AddSymbol("(", false, 2);
            Get();
            a.AddNumber(currentToken.Text2, false, 2);
            Get();
            a.AddSymbol(")", false, 2);
          }
          return;
        case 1:
          Get();
          a.AddKeyword("INTERVAL", false, 2);
          if (GetWayNode().Data != 1)
          {
            return;
          }
          Get();
          a.AddSymbol("(", false, 2);
          Get();
          a.AddNumber(currentToken.Text2, false, 2);
          if (GetWayNode().Data == 1)
          {
            Get();
            a.AddSymbol(",", false, 2);
            Get();
            a.AddNumber(currentToken.Text2, false, 2);
          }
          Get();
          a.AddSymbol(")", false, 2);
          return;
        default:
          throw new Exception("Ошибочный вариант!");
      }
    }

    public void ParseSetOperator(AstNodeWithList a)
    {
      int c = GetWayNode().Data;
      switch (c)
      {
        case 0:
          Get();
          a.AddKeyword("DAY", false, 2);
          return;
        case 1:
          Get();
          a.AddKeyword("FULL", false, 2);
          return;
        case 2:
          Get();
          a.AddKeyword("MONTH", false, 2);
          return;
        case 3:
          Get();
          a.AddKeyword("SECOND", false, 2);
          return;
        case 4:
          Get();
          a.AddKeyword("YEAR", false, 2);
          return;
        default:
          throw new Exception("Ошибочный вариант!");
      }
    }

    public void ParseSizedTypeSpecifier(AstNodeWithList a)
    {
      ParseSetOperator(a);
      if (GetWayNode().Data != 1) return;

      Get();
      a.AddSymbol("(", false, 2);
      Get();
      a.AddNumber(currentToken.Text2, false, 2);
      Get();

      a.AddSymbol(")", false, 2);
    }

    public void ParseCollationClause(AstNodeWithList a)
    {
      int c = GetWayNode().Data;
      switch (c)
      {
        case 0:
          ParseSetOperator(a);
          return;
        case 1:
          Get();
          a.AddKeyword("INTERVAL", false, 2);
          if (GetWayNode().Data != 1)
          {
            return;
          }
          Get();
          a.AddSymbol("(", false, 2);
          Get();
          a.AddNumber(currentToken.Text2, false, 2);
          Get();
          a.AddSymbol(")", false, 2);
          return;
        default:
          throw new Exception("Ошибочный вариант!");
      }
    }

    public void ParseBuiltinName(out SQLQualifiedName a)
    {
      a = new SQLQualifiedName(SQLContext);
      int c = GetWayNode().Data;
      switch (c)
      {
        case 0:
          Get();
          a.AddBuiltin("DAY");
          return;
        case 1:
          Get();
          a.AddBuiltin("SPLIT");
          return;
        case 2:
          Get();
          a.AddBuiltin("EPOCH");
          return;
        case 3:
          Get();
          a.AddBuiltin("MONTH");
          return;
        case 4:
          Get();
          a.AddBuiltin("WEEK");
          return;
        case 5:
          Get();
          a.AddBuiltin("YEAR");
          return;
        case 6:
          Get();
          a.AddBuiltin("ENCODING");
          return;
        case 7:
          Get();
          a.AddBuiltin("LAST");
          return;
        case 8:
          Get();
          a.AddBuiltin("COALESCE");
          return;
        case 9:
          Get();
          a.AddBuiltin("ERROR");
          return;
        case 10:
          Get();
          a.AddBuiltin("LOWER");
          return;
        case 11:
          Get();
          a.AddBuiltin("CONCAT");
          return;
        case 12:
          Get();
          a.AddBuiltin("TABLE");
          return;
        case 13:
          Get();
          a.AddBuiltin("NAME");
          return;
        case 14:
          Get();
          a.AddBuiltin("LAG");
          return;
        case 15:
          Get();
          a.AddBuiltin("ACTION");
          return;
        case 16:
          Get();
          a.AddBuiltin("LEVEL");
          return;
        case 17:
          Get();
          a.AddBuiltin("NONE");
          return;
        case 18:
          Get();
          a.AddBuiltin("MODE");
          return;
        case 19:
          Get();
          a.AddBuiltin("MINUTE");
          return;
        case 20:
          Get();
          a.AddBuiltin("NEW");
          return;
        case 21:
          Get();
          a.AddBuiltin("ROLE");
          return;
        case 22:
          Get();
          a.AddBuiltin("KEY");
          return;
        case 23:
          Get();
          a.AddBuiltin("ABSENT");
          return;
        case 24:
          Get();
          a.AddBuiltin("DEFAULTS");
          return;
        case 25:
          Get();
          a.AddBuiltin("MAPPING");
          return;
        case 26:
          Get();
          a.AddBuiltin("ATTRIBUTE");
          return;
        case 27:
          Get();
          a.AddBuiltin("BLOCK");
          return;
        case 28:
          Get();
          a.AddBuiltin("USER");
          return;
        case 29:
          Get();
          a.AddBuiltin("PASSING");
          return;
        case 30:
          Get();
          a.AddBuiltin("NULL");
          return;
        default:
          throw new Exception("Ошибочный вариант!");
      }
    }

    public void SkipReservedWord()
    {
        switch (GetWayNode().Data)
        {
          case 0:
            Get();
            return;
          case 1:
            Get();
            return;
          case 2:
            Get();
            return;
          case 3:
            Get();
            return;
          case 4:
            Get();
            return;
          case 5:
            Get();
            return;
          case 6:
            Get();
            return;
          case 7:
            Get();
            return;
          case 8:
            Get();
            return;
          case 9:
            Get();
            return;
          default:
            throw new Exception("Ошибочный вариант!");
        }
    }

    public void ParseConstantExpression(SQLExpressionItem a)
    {
        SQLExpressionConstant e = (SQLExpressionConstant)a;
        Get();
        e.AddKeyword("ARRAY (", false, 2);
        e.AddSpace(2);
        if (GetWayNode().Data == 1)
        {
          switch (GetWayNode().Data)
          {
            case 0:
              Get();
              e.AddSymbol("COMMA", false, 2);
              break;
            case 1:
              Get();
              e.AddSymbol("SEMI", false, 2);
              break;
            default:
              throw new Exception("Ошибочный вариант!");
          }
        }
        ParseKeywordString(out var a2);
        e.Add(a2);
        e.AddSpace(2);
        AstNodeWithList a3 = new AstNodeWithList(SQLContext);
        e.Add(a3);
        ParseNullableSuffix(a3);
    }

    public override void ParseSelectWayCalc(WayPointList ways)
    {
      ParseTableExpression(ways);
    }

    public override SQLSelectStatement ParseSelect()
    {
      ParseSelectStatement(out var a);
      return a;
    }

    public override void ParseSubQueryWayCalc(WayPointList ways)
    {
      ParseSimpleValue(ways);
    }

    public override SQLSubSelectStatement ParseSubQuery()
    {
      ParseSubSelectStatement(out var a);
      return a;
    }

    public override void ParseObjectNameWayCalc(WayPointList ways)
    {
      ParseSelectAlias(ways);
    }

    public override SQLDatabaseObject ParseObjectName()
    {
      ParseDatabaseObject(out var a);
      return a;
    }

    public override void ParseExpressionWayCalc(WayPointList ways)
    {
      ParseExpressionList(ways);
    }

    public override SQLExpressionItem ParseExpression()
    {
      ParseExpressionItem(out var a);
      return a;
    }

    public override void ParseSelectItemWayCalc(WayPointList ways)
    {
      ParseSubqueryClause(ways);
    }

    public override SQLSelectItem ParseSelectItem()
    {
      ParseSelectItem13(out var a);
      return a;
    }

    public override void ParseLogicalExpressionWayCalc(WayPointList ways)
    {
      ParseHavingClause(ways);
    }

    public override SQLExpressionItem ParseLogicalExpression()
    {
      ParseOrExpression(out var a);
      return a;
    }

    public override void ParseFromSourceWayCalc(WayPointList ways)
    {
      ParseGroupItem(ways);
    }

    public override SQLFromSource ParseFromSource()
    {
      ParseFromSource12(out var a);
      return a;
    }

    public override void ParseIdentifierWayCalc(WayPointList ways)
    {
      ParseIdentifierReference(ways);
    }

    public override AstTokenIdentifier ParseIdentifier()
    {
      ParseIdentifier11(out var a);
      return a;
    }
  }
}
