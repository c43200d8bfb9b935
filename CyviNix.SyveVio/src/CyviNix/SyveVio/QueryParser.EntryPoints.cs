/*
 * Turns branch choices that were already decided into SQL syntax nodes: data types, user type
 * names, qualified names, built-in user names and keyword tokens. Each method reads
 * GetWayNode().Data to choose a branch, calls Get() to consume the matching tokens, and fills its
 * out parameter with the node it builds. Nested switches call GetWayNode again rather than reuse
 * the outer value, so the choices are taken in the order the branches are reached. Moving, adding
 * or removing one of these calls would misalign every later choice. The overrides at the end
 * expose each out-parameter parser as a returning method and pair it with a WayCalc method that
 * fills a WayPointList.
 */
using System;

namespace CyviNix.SyveVio
{
  internal partial class QueryParser : BaseParser
  {
    /// <summary>
    /// Builds either a user-defined type or a standard type whose text is rebuilt token by token
    /// into an AstNodeWithList. For example, the choices 1, 2, 1, 1, 0 give "varchar(n)" with no
    /// "varying" and no second number.
    /// </summary>
    public void SQLType(out SQLType st)
    {
      // Choice 0 is a possibly qualified user type name, and choice 1 is a built-in type from one
      // of four families.
      switch (this.GetWayNode().Data)
      {
        case 0:
          this.ParseUserType(out st);
          break;
        case 1:
          SQLTypeStandard sqlTypeStandard = new SQLTypeStandard(this.SQLContext);
          AstNodeWithList astNodeWithList = new AstNodeWithList(this.SQLContext);
          // st is assigned before any tokens are read, and the shared list keeps growing through
          // Tokens. Every later branch therefore only appends to astNodeWithList and never
          // reassigns st.
          sqlTypeStandard.Tokens = astNodeWithList;
          st = sqlTypeStandard;
          // Families: 0 is a bare keyword with no arguments, 1 is a keyword with an optional
          // single length, 2 is a keyword with an optional length and an optional second number,
          // and 3 is numeric or decimal with a required parenthesised list.
          switch (this.GetWayNode().Data)
          {
            case 0:
              switch (this.GetWayNode().Data)
              {
                case 0:
                  this.Get();
                  astNodeWithList.AddKeyword("integer");
                  break;
                case 1:
                  this.Get();
                  astNodeWithList.AddKeyword("smallint");
                  break;
                case 2:
                  this.Get();
                  astNodeWithList.AddKeyword("tinyint");
                  break;
                case 3:
                  this.Get();
                  astNodeWithList.AddKeyword("bigint");
                  break;
                case 4:
                  this.Get();
                  astNodeWithList.AddKeyword("bit");
                  break;
                case 5:
                  this.Get();
                  astNodeWithList.AddKeyword("smalldatetime");
                  break;
                case 6:
                  this.Get();
                  astNodeWithList.AddKeyword("date");
                  break;
                case 7:
                  this.Get();
                  astNodeWithList.AddKeyword("sql_variant");
                  break;
                case 8:
                  this.Get();
                  astNodeWithList.AddKeyword("timestamp");
                  break;
                case 9:
                  this.Get();
                  astNodeWithList.AddKeyword("image");
                  break;
                case 10:
                  this.Get();
                  astNodeWithList.AddKeyword("real");
                  break;
                case 11:
                  this.Get();
                  astNodeWithList.AddKeyword("int");
                  break;
                case 12:
                  this.Get();
                  astNodeWithList.AddKeyword("money");
                  break;
                case 13:
                  this.Get();
                  astNodeWithList.AddKeyword("text");
                  break;
                case 14:
                  this.Get();
                  astNodeWithList.AddKeyword("time");
                  break;
                case 15:
                  this.Get();
                  astNodeWithList.AddKeyword("datetime");
                  break;
                case 16:
                  this.Get();
                  astNodeWithList.AddKeyword("XML");
                  break;
                case 17:
                  this.Get();
                  astNodeWithList.AddKeyword("uniqueidentifier");
                  break;
                case 18:
                  this.Get();
                  astNodeWithList.AddKeyword("DATE");
                  break;
                default:
                  // A choice outside the known range throws instead of leaving the type empty. The
                  // same pattern appears in every switch in this file.
                  throw new Exception("BUG");
              }
              break;
            case 1:
              switch (this.GetWayNode().Data)
              {
                case 0:
                  this.Get();
                  astNodeWithList.AddKeyword("char");
                  break;
                case 1:
                  this.Get();
                  astNodeWithList.AddKeyword("nchar");
                  break;
                case 2:
                  this.Get();
                  astNodeWithList.AddKeyword("bfile");
                  break;
                case 3:
                  this.Get();
                  astNodeWithList.AddKeyword("float");
                  break;
                case 4:
                  this.Get();
                  astNodeWithList.AddKeyword("number");
                  break;
                case 5:
                  this.Get();
                  astNodeWithList.AddKeyword("long");
                  break;
                case 6:
                  this.Get();
                  astNodeWithList.AddKeyword("blob");
                  break;
                case 7:
                  this.Get();
                  astNodeWithList.AddKeyword("rowid");
                  break;
                case 8:
                  this.Get();
                  astNodeWithList.AddKeyword("urowid");
                  break;
                case 9:
                  this.Get();
                  astNodeWithList.AddKeyword("clob");
                  break;
                case 10:
                  this.Get();
                  astNodeWithList.AddKeyword("nclob");
                  break;
                case 11:
                  this.Get();
                  astNodeWithList.AddKeyword("raw");
                  break;
                case 12:
                  // An optional "long" prefix comes before varchar or varchar2. A space keeps the
                  // two keywords apart in the rebuilt text.
                  if (this.GetWayNode().Data == 1)
                  {
                    this.Get();
                    astNodeWithList.AddKeyword("long");
                    astNodeWithList.AddSpace();
                  }
                  // This is a fresh choice between varchar and varchar2, taken after the optional
                  // prefix has been handled.
                  switch (this.GetWayNode().Data)
                  {
                    case 0:
                      this.Get();
                      astNodeWithList.AddKeyword("varchar");
                      break;
                    case 1:
                      this.Get();
                      astNodeWithList.AddKeyword("varchar2");
                      break;
                    default:
                      throw new Exception("BUG");
                  }
                  // An optional trailing VARYING is consumed and added with the extra true
                  // argument to AddKeyword.
                  if (this.GetWayNode().Data == 1)
                  {
                    this.Get();
                    astNodeWithList.AddKeyword("VARYING", true);
                    break;
                  }
                  break;
                case 13:
                  this.Get();
                  astNodeWithList.AddKeyword("date");
                  break;
                case 14:
                  this.Get();
                  astNodeWithList.AddKeyword("timestamp");
                  break;
                case 15:
                  this.Get();
                  astNodeWithList.AddKeyword("interval");
                  break;
                case 16:
                  this.Get();
                  astNodeWithList.AddKeyword("binary_float");
                  break;
                default:
                  throw new Exception("BUG");
              }
              // Choice 1 means a parenthesised length follows. The two Get calls move past the
              // opening symbol to the number, and the number's text is read from CurrentToken.
              if (this.GetWayNode().Data == 1)
              {
                this.Get();
                this.Get();
                astNodeWithList.AddSymbol("(");
                astNodeWithList.AddNumber(this.CurrentToken.val);
                astNodeWithList.AddSymbol(")");
                // The closing symbol has already been added to the list, so this Get only consumes
                // it from the input.
                this.Get();
                return;
              }
              return;
            case 2:
              switch (this.GetWayNode().Data)
              {
                case 0:
                  this.Get();
                  astNodeWithList.AddKeyword("nvarchar");
                  break;
                case 1:
                  this.Get();
                  astNodeWithList.AddKeyword("varchar");
                  // Only varchar in this family can take a following "varying" keyword.
                  if (this.GetWayNode().Data == 1)
                  {
                    this.Get();
                    astNodeWithList.AddKeyword("varying", true);
                    break;
                  }
                  break;
                case 2:
                  this.Get();
                  astNodeWithList.AddKeyword("binary");
                  break;
                case 3:
                  this.Get();
                  astNodeWithList.AddKeyword("nchar");
                  break;
                case 4:
                  this.Get();
                  astNodeWithList.AddKeyword("char");
                  break;
                case 5:
                  this.Get();
                  astNodeWithList.AddKeyword("varbinary");
                  break;
                default:
                  throw new Exception("BUG");
              }
              // This works like the single-length suffix above, except that a second choice can
              // add a comma and a second number. The closing symbol is consumed once, after either
              // form.
              if (this.GetWayNode().Data == 1)
              {
                this.Get();
                this.Get();
                astNodeWithList.AddSymbol("(");
                astNodeWithList.AddNumber(this.CurrentToken.val);
                if (this.GetWayNode().Data == 1)
                {
                  this.Get();
                  this.Get();
                  astNodeWithList.AddSymbol(",");
                  astNodeWithList.AddNumber(this.CurrentToken.val);
                }
                this.Get();
                astNodeWithList.AddSymbol(")");
              }
              return;
            case 3:
              switch (this.GetWayNode().Data)
              {
                case 0:
                  this.Get();
                  astNodeWithList.AddKeyword("numeric");
                  break;
                case 1:
                  this.Get();
                  astNodeWithList.AddKeyword("decimal");
                  break;
                default:
                  throw new Exception("BUG");
              }
              // Unlike the other families, this list is required: the opening token is consumed
              // with no choice being read.
              this.Get();
              astNodeWithList.AddSymbol("(");
              AstTokenString sizeToken = null;
              // Each size is parsed as a token string rather than a bare number, so its node is
              // added whole.
              this.ParseTokenString(out sizeToken);
              astNodeWithList.AddNode(sizeToken);
              // Every choice of 1 adds one more comma and one more size, so "numeric(a, b)" takes
              // one pass through the loop. A choice other than 1 ends the list.
              while (this.GetWayNode().Data == 1)
              {
                this.Get();
                this.ParseTokenString(out sizeToken);
                astNodeWithList.AddSymbol(",");
                astNodeWithList.AddNode(sizeToken);
              }
              astNodeWithList.AddSymbol(")");
              // The closing symbol is consumed only after all sizes are done.
              this.Get();
              break;
            default:
              throw new Exception("BUG");
          }
          break;
        default:
          throw new Exception("BUG");
      }
    }

    public void ParseUserType(out CyviNix.SyveVio.SQLType userType)
    {
      // The node is created first, so that its TypeName field can be passed straight in as the out
      // target. The cast is needed because userType is declared as the base SQLType.
      userType = new SQLTypeUser(this.SQLContext);
      this.ParseQualifiedNameParts(out ((SQLTypeUser) userType).TypeName);
    }

    /// <summary>
    /// Reads dot-separated identifiers. Each one is inserted at index 0, so the list holds the
    /// parts in reverse source order: for source parts a, b, c it ends as c, b, a.
    /// </summary>
    public void ParseQualifiedNameParts(out CyviNix.SyveVio.SQLQualifiedName qualifiedName)
    {
      qualifiedName = new CyviNix.SyveVio.SQLQualifiedName(this.SQLContext);
      AstTokenIdentifier newName;
      // Choice 1 means another identifier is followed by a separator. The last identifier is read
      // after the loop, so at least one part is always present.
      while (this.GetWayNode().Data == 1)
      {
        this.ParseIdentifier(out newName);
        // This consumes the separator after the identifier. Only identifiers are stored.
        this.Get();
        qualifiedName.Insert(0, newName);
      }
      this.ParseIdentifier(out newName);
      qualifiedName.Insert(0, newName);
    }

    /// <summary>
    /// Produces a one-part qualified name holding one of three built-in user names, added through
    /// AddBuiltin rather than as an identifier.
    /// </summary>
    public void ParseBuiltinQualifiedName(out CyviNix.SyveVio.SQLQualifiedName qualifiedName)
    {
      qualifiedName = new CyviNix.SyveVio.SQLQualifiedName(this.SQLContext);
      switch (this.GetWayNode().Data)
      {
        case 0:
          this.Get();
          qualifiedName.AddBuiltin("user");
          break;
        case 1:
          this.Get();
          qualifiedName.AddBuiltin("current_user");
          break;
        case 2:
          this.Get();
          qualifiedName.AddBuiltin("system_user");
          break;
        default:
          throw new Exception("BUG");
      }
    }

    /// <summary>
    /// Checks that the choice is one of 33 alternatives, 0 through 32, and then consumes a single
    /// token. No node is built and nothing is returned.
    /// </summary>
    public void SkipFirstGroupToken()
    {
      int way = this.GetWayNode().Data;
      if (way < 0 || way > 32)
        throw new Exception("BUG");
      this.Get();
    }

    /// <summary>
    /// Works the same way for 78 alternatives, 0 through 77. The keyword is consumed without being
    /// recorded.
    /// </summary>
    public void ParseUnreservedKeyword()
    {
      int way = this.GetWayNode().Data;
      if (way < 0 || way > 77)
        throw new Exception("BUG");
      this.Get();
    }

    /// <summary>
    /// Choice 0 is a single keyword from a group, and choice 1 is resolved by ParseTwoWordKeyword.
    /// </summary>
    public void ParseKeywordToken(out CyviNix.SyveVio.AstTokenKeyword keyword)
    {
      switch (this.GetWayNode().Data)
      {
        case 0:
          this.ParseKeywordTokenGroup(out keyword);
          break;
        case 1:
          this.ParseTwoWordKeyword(out keyword);
          break;
        default:
          throw new Exception("BUG");
      }
    }

    /// <summary>
    /// Choice 0 passes to the keyword choice list, and choice 1 consumes one token and yields
    /// DELETE.
    /// </summary>
    public void ParseKeywordTokenGroup(out CyviNix.SyveVio.AstTokenKeyword keyword)
    {
      switch (this.GetWayNode().Data)
      {
        case 0:
          this.ParseKeywordChoice(out keyword);
          break;
        case 1:
          this.Get();
          keyword = new AstTokenKeyword(this.SQLContext, "DELETE");
          break;
        default:
          throw new Exception("BUG");
      }
    }

    /// <summary>
    /// Each branch consumes one token. Choice 0 falls through to produce INNER after the switch,
    /// while choice 1 returns OUTER at once.
    /// </summary>
    public void ParseTwoWordKeyword(out CyviNix.SyveVio.AstTokenKeyword keyword)
    {
      switch (this.GetWayNode().Data)
      {
        case 0:
          this.Get();
          break;
        case 1:
          this.Get();
          keyword = new AstTokenKeyword(this.SQLContext, "OUTER");
          return;
        default:
          throw new Exception("BUG");
      }
      keyword = new AstTokenKeyword(this.SQLContext, "INNER");
    }

    /// <summary>
    /// Each choice consumes one token and yields a fixed keyword. Choices 0 and 2 both yield FROM.
    /// </summary>
    public void ParseKeywordChoice(out CyviNix.SyveVio.AstTokenKeyword keyword)
    {
      switch (this.GetWayNode().Data)
      {
        case 0:
          this.Get();
          keyword = new AstTokenKeyword(this.SQLContext, "FROM");
          break;
        case 1:
          this.Get();
          keyword = new AstTokenKeyword(this.SQLContext, "INTO");
          break;
        case 2:
          this.Get();
          keyword = new AstTokenKeyword(this.SQLContext, "FROM");
          break;
        case 3:
          this.Get();
          keyword = new AstTokenKeyword(this.SQLContext, "TO");
          break;
        case 4:
          this.Get();
          keyword = new AstTokenKeyword(this.SQLContext, "HAVING");
          break;
        default:
          throw new Exception("BUG");
      }
    }

    /// <summary>
    /// Each override pair has a WayCalc method, which passes the WayPointList to a helper, and a
    /// Parse method, which runs the matching out-parameter parser and returns its node.
    /// </summary>
    public override void ParseSelectWayCalc(CyviNix.SyveVio.WayPointList ways)
    {
      this.ParseComplexWayPoint(ways);
    }

    /// <summary>
    /// The node comes from ParseSelectStatement. The wrapper adds nothing beyond turning the out
    /// parameter into a return value.
    /// </summary>
    public override CyviNix.SyveVio.SQLSelectStatement ParseSelect()
    {
      CyviNix.SyveVio.SQLSelectStatement statement;
      this.ParseSelectStatement(out statement);
      return statement;
    }

    public override void ParseSubQueryWayCalc(CyviNix.SyveVio.WayPointList ways)
    {
      this.ParseWayPointSequence(ways);
    }

    /// <summary>
    /// Returns the result of ParseSubSelect unchanged.
    /// </summary>
    public override CyviNix.SyveVio.SQLSubSelectStatement ParseSubQuery()
    {
      CyviNix.SyveVio.SQLSubSelectStatement subSelect;
      this.ParseSubSelect(out subSelect);
      return subSelect;
    }

    public override void ParseObjectNameWayCalc(CyviNix.SyveVio.WayPointList ways)
    {
      this.ParseUnionBody(ways);
    }

    /// <summary>
    /// Returns the database object built by ParseDatabaseObject.
    /// </summary>
    public override CyviNix.SyveVio.SQLDatabaseObject ParseObjectName()
    {
      CyviNix.SyveVio.SQLDatabaseObject databaseObject;
      this.ParseDatabaseObject(out databaseObject);
      return databaseObject;
    }

    public override void ParseQualifiedNameWayCalc(CyviNix.SyveVio.WayPointList ways)
    {
      this.ParseComparison(ways);
    }

    /// <summary>
    /// Reuses ParseQualifiedNameParts, so the returned name has its parts in reverse source order,
    /// as described there.
    /// </summary>
    public override CyviNix.SyveVio.SQLQualifiedName ParseQualifiedName()
    {
      CyviNix.SyveVio.SQLQualifiedName qualifiedName;
      this.ParseQualifiedNameParts(out qualifiedName);
      return qualifiedName;
    }

    public override void ParseExpressionWayCalc(CyviNix.SyveVio.WayPointList ways)
    {
      this.ParseWayPointValue(ways);
    }

    /// <summary>
    /// The whole expression is parsed through ParseOrExpressionTerm.
    /// </summary>
    public override CyviNix.SyveVio.SQLExpressionItem ParseExpression()
    {
      CyviNix.SyveVio.SQLExpressionItem expression;
      this.ParseOrExpressionTerm(out expression);
      return expression;
    }

    public override void ParseSelectItemWayCalc(CyviNix.SyveVio.WayPointList ways)
    {
      this.ParseWhereClause(ways);
    }

    /// <summary>
    /// The select item is built by ParseSelectItem7.
    /// </summary>
    public override CyviNix.SyveVio.SQLSelectItem ParseSelectItem()
    {
      CyviNix.SyveVio.SQLSelectItem selectItem;
      this.ParseSelectItem7(out selectItem);
      return selectItem;
    }

    public override void ParseLogicalExpressionWayCalc(CyviNix.SyveVio.WayPointList ways)
    {
      this.ParseWayPointPrefix(ways);
    }

    /// <summary>
    /// Parses through ParseOrExpression, which is a different entry from the one ParseExpression
    /// uses.
    /// </summary>
    public override CyviNix.SyveVio.SQLExpressionItem ParseLogicalExpression()
    {
      CyviNix.SyveVio.SQLExpressionItem expression;
      this.ParseOrExpression(out expression);
      return expression;
    }

    public override void ParseFromSourceWayCalc(CyviNix.SyveVio.WayPointList ways)
    {
      this.ParseGroupItems(ways);
    }

    /// <summary>
    /// The from source is built by ParseFromSource6.
    /// </summary>
    public override CyviNix.SyveVio.SQLFromSource ParseFromSource()
    {
      CyviNix.SyveVio.SQLFromSource fromSource;
      this.ParseFromSource6(out fromSource);
      return fromSource;
    }

    public override void ParseIdentifierWayCalc(CyviNix.SyveVio.WayPointList ways)
    {
      this.ParseWayPointAtom(ways);
    }

    /// <summary>
    /// This calls the out-parameter overload with the same name. Overload resolution picks it
    /// because an argument is passed, so this is not recursion.
    /// </summary>
    public override CyviNix.SyveVio.AstTokenIdentifier ParseIdentifier()
    {
      CyviNix.SyveVio.AstTokenIdentifier identifier;
      this.ParseIdentifier(out identifier);
      return identifier;
    }
  }
}
