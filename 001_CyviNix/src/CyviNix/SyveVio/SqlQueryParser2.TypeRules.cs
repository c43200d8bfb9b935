/*
 * Parses SQL data type declarations, select items, database object names and FROM/JOIN sources
 * into AST nodes. Each choice point reads GetWayNode().Data and branches on it, with Get calls
 * stepping through tokens, and an unexpected decision value throws an Exception with a decoded
 * message. The type rules write into an AstNodeWithList in which keywords and symbols come from
 * decoded string constants and only numbers come from currentToken.Text2, read after the Get calls
 * that reach them. SQLType hands size parts to ParseOptionalPrecision, ParseSizedKeyword and
 * ParseSizedKeywordWithScale, while ParseFromSourceList, ParseFromSource10 and ParseJoinedSource
 * call one another recursively to build nested SQLFromGroup trees.
 */
using System;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Class containing parsing subroutines
  /// </summary>
  internal partial class SqlQueryParser2 : BaseParser
  {
    /// <summary>
    /// Sets the out parameter st on every non-throwing path. Branch 0 hands off to
    /// ParseUserDataType, and branch 1 builds a SQLTypeStandard whose token list is filled by one
    /// of 21 inner branches. Each branch appends its own decoded constant as keyword text, so the
    /// list does not keep the spelling of the keyword tokens that Get consumed.
    /// </summary>
    public void SQLType(out SQLType st)
    {
      switch (GetWayNode().Data)
      {
        case 0:
          ParseUserDataType(out st);
          break;
        case 1:
          SQLTypeStandard st_standard = new SQLTypeStandard(SQLContext);
          AstNodeWithList type_list = new AstNodeWithList(SQLContext);
          st_standard.Tokens=type_list;
          st = st_standard;

          // Each inner case consumes its own tokens and appends entries in order; a decision value
          // outside 0 to 20 reaches the default and throws.
          switch (GetWayNode().Data)
          {
            case 0:
              Get();
              // The keyword is appended after the first Get, but two more Get calls run before the
              // number, so AddNumber reads currentToken.Text2 only after three tokens have been
              // stepped through in this branch.
              type_list.AddKeyword(StringResolver.Decode("", 58899));
              Get();
              Get();
              type_list.AddSymbol(StringResolver.Decode("", 60557));
              type_list.AddNumber(currentToken.Text2);
              // The outer GetWayNode call decides whether a suffix is present, and a second,
              // separate call picks between two keywords, each appended after a space.
              if (GetWayNode().Data == 1)
              {
                switch (GetWayNode().Data)
                {
                  case 0:
                    Get();
                    type_list.AddSpace();
                    type_list.AddKeyword(StringResolver.Decode("", 58636));
                    break;
                  case 1:
                    Get();
                    type_list.AddSpace();
                    type_list.AddKeyword(StringResolver.Decode("", 60780));
                    break;
                  default:
                    throw new Exception(StringResolver.Decode("", 61205));
                }
              }
              // With the suffix taken, this branch yields keyword, symbol, number, space, keyword
              // and symbol; without it, the space and second keyword are absent.
              Get();
              type_list.AddSymbol(StringResolver.Decode("", 60589));
              break;
            case 1:
              Get();
              Get();
              Get();
              // Here all three Get calls run before the keyword is appended, so the number read
              // afterwards comes from the token reached by the third of them.
              type_list.AddKeyword(StringResolver.Decode("", 58287));
              type_list.AddSymbol(StringResolver.Decode("", 60557));
              type_list.AddNumber(currentToken.Text2);
              Get();
              type_list.AddSymbol(StringResolver.Decode("", 60589));
              break;
            case 2:
              Get();
              type_list.AddKeyword(StringResolver.Decode("", 57797));
              // The size is optional and may hold a second number after the symbol decoded from
              // 58699. With both numbers the list reads keyword, symbol 60557, number, symbol
              // 58699, number, symbol 60589. The closing symbol is appended before the final Get,
              // which moves the token position but leaves the list order unchanged.
              if (GetWayNode().Data == 1)
              {
                Get();
                Get();
                type_list.AddSymbol(StringResolver.Decode("", 60557));
                type_list.AddNumber(currentToken.Text2);
                if (GetWayNode().Data == 1)
                {
                  Get();
                  Get();
                  type_list.AddSymbol(StringResolver.Decode("", 58699));
                  type_list.AddNumber(currentToken.Text2);
                }
                type_list.AddSymbol(StringResolver.Decode("", 60589));
                Get();
              }
              break;
            case 3:
              Get();
              type_list.AddKeyword(StringResolver.Decode("", 63531));
              break;
            case 4:
              Get();
              type_list.AddKeyword(StringResolver.Decode("", 60079));
              break;
            case 5:
              Get();
              type_list.AddKeyword(StringResolver.Decode("", 60071));
              break;
            case 6:
              Get();
              Get();
              Get();
              type_list.AddKeyword(StringResolver.Decode("", 61989));
              type_list.AddSymbol(StringResolver.Decode("", 60557));
              type_list.AddNumber(currentToken.Text2);
              Get();
              type_list.AddSymbol(StringResolver.Decode("", 60589));
              break;
            case 7:
              Get();
              type_list.AddKeyword(StringResolver.Decode("", 60409));
              break;
            case 8:
              Get();
              type_list.AddKeyword(StringResolver.Decode("", 59413));
              break;
            case 9:
              Get();
              type_list.AddKeyword(StringResolver.Decode("", 59950));
              // This optional single-number size is entered only when the decision is 1; without
              // it the branch yields the keyword alone.
              if (GetWayNode().Data == 1)
              {
                Get();
                Get();
                type_list.AddSymbol(StringResolver.Decode("", 60557));
                type_list.AddNumber(currentToken.Text2);
                Get();
                type_list.AddSymbol(StringResolver.Decode("", 60589));
              }
              break;
            case 10:
              Get();
              type_list.AddKeyword(StringResolver.Decode("", 60780));
              if (GetWayNode().Data == 1)
              {
                Get();
                Get();
                type_list.AddSymbol(StringResolver.Decode("", 60557));
                type_list.AddNumber(currentToken.Text2);
                // This repeats the two-keyword suffix choice of case 0, so cases 0 and 10 accept
                // the same suffix forms after their number.
                if (GetWayNode().Data == 1)
                {
                  switch (GetWayNode().Data)
                  {
                    case 0:
                      Get();
                      type_list.AddSpace();
                      type_list.AddKeyword(StringResolver.Decode("", 58636));
                      break;
                    case 1:
                      Get();
                      type_list.AddSpace();
                      type_list.AddKeyword(StringResolver.Decode("", 60780));
                      break;
                    default:
                      throw new Exception(StringResolver.Decode("", 61205));
                  }
                }
                Get();
                type_list.AddSymbol(StringResolver.Decode("", 60589));
              }
              break;
            case 11:
              Get();
              type_list.AddKeyword(StringResolver.Decode("", 59098));
              if (GetWayNode().Data == 1)
              {
                Get();
                Get();
                type_list.AddSymbol(StringResolver.Decode("", 60557));
                type_list.AddNumber(currentToken.Text2);
                Get();
                type_list.AddSymbol(StringResolver.Decode("", 60589));
              }
              break;
            case 12:
              Get();
              type_list.AddKeyword(StringResolver.Decode("", 57354));
              break;
            case 13:
              Get();
              type_list.AddKeyword(StringResolver.Decode("", 59868));
              break;
            case 14:
              Get();
              type_list.AddKeyword(StringResolver.Decode("", 58285));
              break;
            case 15:
              Get();
              type_list.AddKeyword(StringResolver.Decode("", 57658));
              break;
            case 16:
              // Offers six keyword-only alternatives. Alternative 4 consumes two tokens and
              // appends two keywords, the second one with the extra arguments true and 2.
              switch (GetWayNode().Data)
              {
                case 0:
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 58498));
                  break;
                case 1:
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 63142));
                  break;
                case 2:
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 58643));
                  break;
                case 3:
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 62828));
                  break;
                case 4:
                  Get();
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 59944));
                  type_list.AddKeyword(StringResolver.Decode("", 61008), true, 2);
                  break;
                case 5:
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 58390));
                  break;
                default:
                  throw new Exception(StringResolver.Decode("", 61205));
              }
              break;
            case 17:
              switch (GetWayNode().Data)
              {
                case 0:
                  // A leading keyword is optional; when present, it is followed by AddSpace(2)
                  // before the main keyword.
                  if (GetWayNode().Data == 1)
                  {
                    Get();
                    type_list.AddKeyword(StringResolver.Decode("", 62864));
                    type_list.AddSpace(2);
                  }
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 60737));
                  if (GetWayNode().Data == 1)
                  {
                    Get();
                    type_list.AddKeyword(StringResolver.Decode("", 62806), true);
                  }
                  break;
                case 1:
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 62431));
                  break;
                case 2:
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 60324));
                  if (GetWayNode().Data == 1)
                  {
                    Get();
                    type_list.AddKeyword(StringResolver.Decode("", 62806), true);
                  }
                  break;
                case 3:
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 60324));
                  break;
                default:
                  throw new Exception(StringResolver.Decode("", 61205));
              }
              // This optional size follows the inner switch, so it applies to whichever of the
              // four alternatives was taken.
              if (GetWayNode().Data == 1)
              {
                Get();
                Get();
                type_list.AddSymbol(StringResolver.Decode("", 60557));
                type_list.AddNumber(currentToken.Text2);
                type_list.AddSymbol(StringResolver.Decode("", 60589));
                Get();
              }
              break;
            case 18:
              switch (GetWayNode().Data)
              {
                case 0:
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 59007));
                  break;
                case 1:
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 60745));
                  break;
                case 2:
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 58936));
                  break;
                default:
                  throw new Exception(StringResolver.Decode("", 61205));
              }
              // The optional size may carry a second number after symbol 58699, the same shape as
              // case 2 and ParseSizedKeywordWithScale.
              if (GetWayNode().Data == 1)
              {
                Get();
                Get();
                type_list.AddSymbol(StringResolver.Decode("", 60557));
                type_list.AddNumber(currentToken.Text2);
                if (GetWayNode().Data == 1)
                {
                  Get();
                  Get();
                  type_list.AddSymbol(StringResolver.Decode("", 58699));
                  type_list.AddNumber(currentToken.Text2);
                }
                type_list.AddSymbol(StringResolver.Decode("", 60589));
                Get();
              }
              break;
            case 19:
              switch (GetWayNode().Data)
              {
                case 0:
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 58706));
                  break;
                case 1:
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 57682));
                  break;
                default:
                  throw new Exception(StringResolver.Decode("", 61205));
              }
              if (GetWayNode().Data == 1)
              {
                Get();
                Get();
                type_list.AddSymbol(StringResolver.Decode("", 60557));
                type_list.AddNumber(currentToken.Text2);
                type_list.AddSymbol(StringResolver.Decode("", 60589));
                Get();
              }
              // The optional trailing sequence appends one keyword, then an optional second
              // keyword, then consumes two tokens and appends two more keywords. The third keyword
              // uses decoded constant 58706, the same one that alternative 0 above appends.
              if (GetWayNode().Data == 1)
              {
                Get();
                type_list.AddKeyword(StringResolver.Decode("", 62564), true);
                if (GetWayNode().Data == 1)
                {
                  Get();
                  type_list.AddKeyword(StringResolver.Decode("", 58529), true);
                }
                Get();
                Get();
                type_list.AddKeyword(StringResolver.Decode("", 58706), true);
                type_list.AddKeyword(StringResolver.Decode("", 60514));
              }
              break;
            case 20:
              Get();
              type_list.AddKeyword(StringResolver.Decode("", 59993));
              type_list.AddSpace();
              // Alternative 1 goes straight to ParseSizedKeywordWithScale. Alternative 0 parses a
              // precision part, consumes one token, appends a keyword between spaces and then a
              // sized keyword, giving two sized parts around one fixed keyword.
              switch (GetWayNode().Data)
              {
                case 1:
                  ParseSizedKeywordWithScale(type_list);
                  break;
                case 0:
                  ParseOptionalPrecision(type_list);
                  Get();
                  type_list.AddSpace();
                  type_list.AddKeyword(StringResolver.Decode("", 57884), true);
                  type_list.AddSpace();
                  ParseSizedKeyword(type_list);
                  break;
                default:
                  throw new Exception(StringResolver.Decode("", 61205));
              }
              break;
            default:
              throw new Exception(StringResolver.Decode("", 61205));
          }
          break;
        default:
          throw new Exception(StringResolver.Decode("", 61205));
      }
    }



    /// <summary>
    /// Appends the keyword returned by ParseLeftRightFullJoinType and then, when the decision is 1,
    /// one number placed between symbols 60557 and 60589. Nothing is returned, so callers must pass
    /// the list that these tokens belong to.
    /// </summary>
    public void ParseOptionalPrecision(AstNodeWithList _source)
    {
      AstTokenKeyword keyword;
      ParseLeftRightFullJoinType(out keyword);
      _source.Add(keyword);

      if (GetWayNode().Data == 1)
      {
        Get();
        Get();
        _source.AddSymbol(StringResolver.Decode("", 60557));
        _source.AddNumber(currentToken.Text2);
        _source.AddSymbol(StringResolver.Decode("", 60589));
        Get();
      }
    }



    /// <summary>
    /// Either delegates to ParseLeftRightFullJoinType for a keyword with no size, or appends
    /// decoded keyword 62680 with an optional single-number size.
    /// </summary>
    public void ParseSizedKeyword(AstNodeWithList _source)
    {
      switch (GetWayNode().Data)
      {
        case 0:
          AstTokenKeyword keyword;
          ParseLeftRightFullJoinType(out keyword);
          _source.Add(keyword);
          break;
        case 1:
          Get();
          _source.AddKeyword(StringResolver.Decode("", 62680));
          if (GetWayNode().Data == 1)
          {
            Get();
            Get();
            _source.AddSymbol(StringResolver.Decode("", 60557));
            _source.AddNumber(currentToken.Text2);
            _source.AddSymbol(StringResolver.Decode("", 60589));
            Get();
          }
          break;
        default:

          throw new Exception(StringResolver.Decode("", 61205));
      }
    }



    /// <summary>
    /// Offers the same two alternatives as ParseSizedKeyword, but both accept an optional size, and
    /// in alternative 1 that size may carry a second number after symbol 58699.
    /// </summary>
    public void ParseSizedKeywordWithScale(AstNodeWithList _source)
    {
      switch (GetWayNode().Data)
      {
        case 0:
          AstTokenKeyword keyword;
          ParseLeftRightFullJoinType(out keyword);
          _source.Add(keyword);
          if (GetWayNode().Data == 1)
          {
            Get();
            Get();
            _source.AddSymbol(StringResolver.Decode("", 60557));
            _source.AddNumber(currentToken.Text2);
            _source.AddSymbol(StringResolver.Decode("", 60589));
            Get();
          }
          break;
        case 1:
          Get();
          _source.AddKeyword(StringResolver.Decode("", 62680));
          if (GetWayNode().Data == 1)
          {
            Get();
            Get();
            _source.AddSymbol(StringResolver.Decode("", 60557));
            _source.AddNumber(currentToken.Text2);

            if (GetWayNode().Data == 1)
            {
              Get();
              Get();
              _source.AddSymbol(StringResolver.Decode("", 58699));
              _source.AddNumber(currentToken.Text2);
            }

            _source.AddSymbol(StringResolver.Decode("", 60589));
            Get();
          }
          break;
        default:

          throw new Exception(StringResolver.Decode("", 61205));
      }
    }



    /// <summary>
    /// Constructs AST tree for SELECT items
    /// </summary>
    public void ParseSelectItem11(out SQLSelectItem a)
    {

      // Setting a to null first assigns the out parameter before any branch; each case then
      // replaces it, or the default throws.
      a = null;

      switch (GetWayNode().Data)
      {
        case 0:
          Get();
          a = new SQLSelectItemAllColumns(SQLContext);

          break;

        // The node is created first and its DatabaseObject field is filled in place through the
        // out argument, after which one more token is consumed.
        case 1:
          a = new SQLSelectItemAllTableColumns(SQLContext);
          ParseDatabaseObjectName(out ((SQLSelectItemAllTableColumns)a).DatabaseObject);
          Get();

          break;

        case 2:
          a = new SQLSelectItemExpression(SQLContext);
          ParseExpressionItem(out ((SQLSelectItemExpression)a).Expression);
          // The alias is optional. Inside it, a second decision records a consumed token as
          // AsKeyword = true before ParseAlias reads the alias itself.
          if (GetWayNode().Data == 1)
          {
            SQLAliasExpression alias = new SQLAliasExpressionAlias(SQLContext);

            if (GetWayNode().Data == 1)
            {
              Get();
              ((SQLAliasExpressionAlias)alias).AsKeyword = true;
            }

            ParseAlias(alias);
            ((SQLSelectItemExpression)a).Alias = alias;
          }

          break;

        default:

          throw new Exception(StringResolver.Decode("", 61205));

      }
    }



    /// <summary>
    /// Constructs AST tree for database object nodes
    /// </summary>
    public void ParseDatabaseObjectName(out SQLDatabaseObject a)
    {
      // Each identifier is inserted at index 0, so the list ends in reverse parse order: parsing x
      // and then y leaves [y, x], with the last-parsed identifier first.
      a = new SQLDatabaseObject(SQLContext);
      AstTokenIdentifier c;

      // When the optional leading identifier is present, one token is consumed between it and the
      // required identifier.
      if (GetWayNode().Data == 1)
      {
        ParseTokenIdentifier(out c);
        a.Insert(0, c);
        Get();
      }

      ParseTokenIdentifier(out c);
      a.Insert(0, c);

      // An optional link part follows; one token is consumed and ParseQualifiedName writes
      // directly into a.DBLink.
      if (GetWayNode().Data == 1)
      {
        Get();

        ParseQualifiedName(out a.DBLink);
      }
    }


    /// <summary>
    /// Constructs AST tree for query "FROM" node objects
    /// </summary>
    public void ParseFromSourceList(SQLFromGroup a)
    {
      SQLFromSource b;

      ParseFromSource10(out b);

      // Null sources are skipped, so the group holds only non-null entries. The loop keeps reading
      // joined sources while the decision is 1.
      if (b != null)
        a.Add(b);

      while (GetWayNode().Data == 1)
      {
        ParseJoinedSource(out b);

        if (b != null)
          a.Add(b);
      }
    }



    /// <summary>
    /// Constructs AST tree for FROM object names
    /// </summary>
    public void ParseFromSource10(out SQLFromSource a)
    {
      // Case 0 builds a nested group: after one Get, ParseFromSourceList fills it recursively and
      // another Get follows. The early return means a group never reaches the partition step
      // below.
      switch (GetWayNode().Data)
      {
        case 0:
          Get();

          a = new SQLFromGroup(SQLContext);
          SQLFromGroup c = (SQLFromGroup)(a);

          ParseFromSourceList(c);
          Get();
          return;
        case 1:
          // ParseFromSourceClause creates the source, and an alias is parsed only when the
          // decision is 1.
          ParseFromSourceClause(out a);

          if (GetWayNode().Data == 1)
            ParseAliasClause(out a.Alias);
          break;

        default:

          throw new Exception(StringResolver.Decode("", 61205));

      }

      // The optional partition part requires a.Extender to be an OracleSQLFromSourceExtender. A
      // new QueryPartition list is created before ParseNodeListClause fills it.
      if (GetWayNode().Data == 1)
      {
        OracleSQLFromSourceExtender extender = (OracleSQLFromSourceExtender)a.Extender;

        extender.QueryPartition = new AstNodeWithList(SQLContext);
        ParseNodeListClause(extender.QueryPartition);
      }
    }



    /// <summary>
    /// Constructs AST tree for JOIN expression nodes
    /// </summary>
    public void ParseJoinedSource(out SQLFromSource a)
    {
      // Handles three forms: one token plus a source with no join kind, two tokens plus a
      // cross-join source, or a join kind followed by a source and a condition.
      switch (GetWayNode().Data)
      {
        case 0:
          Get();
          ParseFromSource10(out a);

          // JoinKind is explicitly set to null, so a source parsed in this form carries no join
          // kind.
          a.JoinKind = null;
          break;

        case 1:
          Get();

          Get();
          ParseFromSource10(out a);

          a.JoinKind = new SQLJoinKindCross(SQLContext);
          break;

        case 2:
          SQLJoinKind b = null;

          // Alternative 2 creates SQLJoinKindInner without calling Get, so this branch yields an
          // inner kind while consuming no token.
          switch (GetWayNode().Data)
          {
            case 0:
              Get();
              b = new SQLJoinKindInner(SQLContext);

              break;
            case 1:

              switch (GetWayNode().Data)
              {
                case 0:
                  Get();
                  b = new SQLJoinKindLeft(SQLContext);
                  break;
                case 1:
                  Get();
                  b = new SQLJoinKindRight(SQLContext);
                  break;
                case 2:
                  Get();
                  b = new SQLJoinKindFull(SQLContext);
                  break;
                default:
                  throw new Exception(StringResolver.Decode("", 61205));
              }

              // The cast to SQLJoinKindOuter requires the left, right and full kinds to derive
              // from it. b is never null here, because each alternative above assigns it or
              // throws.
              if (GetWayNode().Data == 1)
              {
                Get();
                ((SQLJoinKindOuter)b).Outer = true;
              }

              break;

            case 2:
              b = new SQLJoinKindInner(SQLContext);

              break;

            default:

              throw new Exception(StringResolver.Decode("", 61205));
          }

          // One token is consumed before the joined source and another before the condition.
          Get();
          ParseFromSource10(out a);

          // When further joins follow, the source is wrapped in a new SQLFromGroup together with
          // each nested joined source, parsed recursively. For example, source B followed by
          // nested joins C and D gives the group [B, C, D].
          if (GetWayNode().Data == 1)
          {
            SQLFromGroup g = new SQLFromGroup(SQLContext);

            g.Add(a);
            a = g;

            SQLFromSource b2;

            ParseJoinedSource(out b2);
            g.Add(b2);

            while (GetWayNode().Data == 1)
            {
              ParseJoinedSource(out b2);
              g.Add(b2);
            }
          }

          // The join kind and condition are set on a after any wrapping, so they belong to the
          // group rather than the inner source, and nested joins are parsed before this join's
          // condition.
          a.JoinKind = b;

          Get();
          ParseOrExpression(out a.JoinOn);
          break;

        default:

          throw new Exception(StringResolver.Decode("", 61205));

      }
    }
  }
}
