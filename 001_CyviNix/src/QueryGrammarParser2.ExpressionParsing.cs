/*
 * Turns a token stream into a tree of SQL expression nodes by recursive descent, each method
 * handling one grammar level. Each method picks a branch from GetWayNode().Data, consumes tokens
 * with Get(), and reads the consumed token's text from currentToken.Text2 when the node needs it.
 * Precedence comes from the call chain: ParseAndExpression calls ParseNotExpression, which reaches
 * ParsePredicate; arithmetic goes from ParseArithmeticExpression through ParseTermExpression and
 * ParseUnaryExpression down to ParsePrimaryExpression. Every unmatched branch throws an Exception
 * carrying the same decoded message, so a parse stops at the first token that fits no branch.
 */
using System;
using CyviNix.SyveVio;

internal partial class QueryGrammarParser2 : BaseParser
{
  /// <summary>
  /// Consumes one or two tokens chosen by the branch index and builds no node, so it only checks
  /// that the clause is well formed and moves past it. Branches 0 and 3 accept three and two
  /// choices for the second token; the other branches always take exactly two tokens.
  /// </summary>
  public void ParseOptionalClause()
  {
    switch (GetWayNode().Data)
    {
      case 0:
        Get();
        switch (GetWayNode().Data)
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
          default:
            throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
        }
        break;
      case 1:
        Get();
        Get();
        break;
      case 2:
        Get();
        Get();
        break;
      case 3:
        Get();
        switch (GetWayNode().Data)
        {
          case 0:
            Get();
            break;
          case 1:
            Get();
            break;
          default:
            throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
        }
        break;
      case 4:
        Get();
        Get();
        break;
      case 5:
        Get();
        Get();
        break;
      case 6:
        Get();
        Get();
        break;
      case 7:
        Get();
        Get();
        break;
      case 8:
        Get();
        Get();
        break;
      case 9:
        Get();
        Get();
        break;
      case 10:
        Get();
        Get();
        break;
      case 11:
        Get();
        Get();
        break;
      default:
        throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
    }
  }

  /// <summary>
  /// Always reads at least one item, so an empty list is a parse error and never an empty
  /// SQLExpressionList. After the first item, each time the branch index is 1 the loop consumes the
  /// separator token and appends another item, keeping source order.
  /// </summary>
  public void ParseExpressionList(out SQLExpressionList set)
  {
    set = new SQLExpressionList(SQLContext);
    SQLExpressionItem value;
    ParseExpressionItem(out value);
    set.Add(value);
    while(GetWayNode().Data == 1)
    {
      Get();
      ParseExpressionItem(out value);
      set.Add(value);
    }
  }

  /// <summary>
  /// Gathers a chain of operands into one flat SQLExpressionAnd rather than nested pairs: for three
  /// operands joined by two connectives the result is one And node with three children. With a
  /// single operand no And node is built and the operand is returned unchanged.
  /// </summary>
  public void ParseAndExpression(out SQLExpressionItem tree)
  {
    SQLExpressionAnd ande = null;
		
    ParseNotExpression(out tree);
    while(GetWayNode().Data == 1)
    {
      Get();
      // The And node is created lazily on the first connective, so the operand already parsed into
      // tree becomes its first child before the next operand overwrites tree.
      if(ande == null)
      {
        ande = new SQLExpressionAnd(SQLContext);
        ande.Add(tree);
      }
      ParseNotExpression(out tree);
      ande.Add(tree);
    }
    if(ande != null)
      tree = ande;
  }

  /// <summary>
  /// Each leading negation token adds one SQLExpressionNot wrapper through recursion, so two
  /// negations give Not(Not(predicate)); the innermost node is always a predicate.
  /// </summary>
  public void ParseNotExpression(out SQLExpressionItem tree)
  {
    switch (GetWayNode().Data)
    {
      case 0:
        Get();
        ParseNotExpression(out tree);
        tree = new SQLExpressionNot(SQLContext, tree);
        break;
      case 1:
        ParsePredicate(out tree);
        break;
      default:
        throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
    }
  }

  /// <summary>
  /// Parses one condition. Branch 0 is a bracketed OR expression, branch 1 is an optional left
  /// operand followed by one comparison-style tail, and branch 2 is an existence test over a
  /// subquery. Every branch either assigns tree or throws.
  /// </summary>
  public void ParsePredicate(out SQLExpressionItem tree)
  {
    CyviNix.SyveVio.SQLExpressionLikeTemplate sqlexpressionliketemplate;
    CyviNix.SyveVio.SQLExpressionBetween sqlexpressionbetween;
    CyviNix.SyveVio.SQLExpressionIn sqlexpressionin;
    CyviNix.SyveVio.SQLOperator sqloperator;
    bool flag;
    CyviNix.SyveVio.SQLExpressionConstant sqlexpressionconstant;

    switch (GetWayNode().Data)
    {
      case 0:
        Get();
        ParseOrExpression(out tree);
        // Consumes the closing token of the bracket opened above; the SQLExpressionBrackets
        // wrapper keeps the grouping in the tree.
        Get();
        tree = new SQLExpressionBrackets(SQLContext, tree);
        break;
      case 1:
        // The left operand is optional: in case 0 tree stays null and the tail node is built with
        // a null left side.
        switch (GetWayNode().Data)
        {
          case 0:
            tree = null;
            break;
          case 1:
            ParseExpressionItem(out tree);
            break;
          default:
            throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
        }
        // flag records a negation token and is reset here so the IS and IN tails start unnegated.
        flag = false;
        switch (GetWayNode().Data)
        {
          case 0:
            Get();
            // Builds a binary node whose operator and right-hand constant keyword are fixed by the
            // grammar branch rather than taken from the token text.
            sqloperator = new SQLOperator(SQLContext, StringResolver.Decode("5529-5833-9842-C00A-8084-C19E-D6",59121));
            sqlexpressionconstant = new SQLExpressionConstant(SQLContext);
            switch (GetWayNode().Data)
            {
              case 0:
                Get();
                (sqlexpressionconstant).AddKeyword(StringResolver.Decode("5686-A9BE-CA9C-D087-C27A-00",59682), false, 2);
                break;
              case 1:
                Get();
                (sqlexpressionconstant).AddKeyword(StringResolver.Decode("7C42-037D-281D-B42A-C4A8-68",60344), false, 2);
                break;
              default:
                throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
            }
            tree = new SQLExpressionOperatorBinary(SQLContext, tree, sqloperator, sqlexpressionconstant);
            break;
          case 1:
            ParseComparisonOperator(out sqloperator);
            switch (GetWayNode().Data)
            {
              case 0:
                // The binary node is created first and its RExpression field is then filled by
                // reference, so the right operand parses directly into the node.
                tree = new SQLExpressionOperatorBinary(SQLContext, tree, sqloperator);
                ParseExpressionItem(out (((CyviNix.SyveVio.SQLExpressionOperatorBinary)(tree)).RExpression));
                break;
              case 1:
                // tree is passed by value as the left operand before the out parameter overwrites
                // it, so the old left side is not lost.
                ParseCompareWithSubQuery(tree, sqloperator, out tree);
                break;
              default:
                throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
            }
            break;
          case 2:
            Get();
            // An optional negation token sits between the first token and the IS test keyword; it
            // is stored in flag and applied after the node is chosen.
            if(GetWayNode().Data == 1)
            {
              Get();
              flag = true;
            }
            switch (GetWayNode().Data)
            {
              case 0:
                Get();
                tree = new SQLExpressionIsNull(SQLContext, tree);
                break;
              case 1:
                Get();
                tree = new SQLExpressionIsFalse(SQLContext, tree);
                break;
              case 2:
                Get();
                tree = new SQLExpressionIsTrue(SQLContext, tree);
                break;
              case 3:
                Get();
                tree = new SQLExpressionIsUnknown(SQLContext, tree);
                break;
              default:
                throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
            }
            (((CyviNix.SyveVio.SQLExpressionIs)(tree)).HaveNot) = flag;
            break;
          case 3:
            // The node is created with the left operand before the optional negation is checked,
            // because HaveNot is set on the node itself.
            sqlexpressionliketemplate = new SQLExpressionLikeTemplate(SQLContext, tree);
            tree = sqlexpressionliketemplate;
            if(GetWayNode().Data == 1)
            {
              Get();
              (sqlexpressionliketemplate.HaveNot) = true;
            }
            // Consumes the match keyword; LikeOperator is then set to a fixed text rather than to
            // currentToken.Text2.
            Get();
            (sqlexpressionliketemplate.LikeOperator) = StringResolver.Decode("7207-6EBA-0596-A9A9-AB08-0F",61240);
            ParseExpressionItem(out (sqlexpressionliketemplate.Like));
            // The escape operand is optional and stays unassigned by this method when its token is
            // absent.
            if(GetWayNode().Data == 1)
            {
              Get();
              ParseExpressionItem(out (sqlexpressionliketemplate.Escape));
            }
            break;
          case 4:
            sqlexpressionbetween = new SQLExpressionBetween(SQLContext, tree);
            (sqlexpressionbetween.LExpression) = tree;
            tree = sqlexpressionbetween;
            if(GetWayNode().Data == 1)
            {
              Get();
              (sqlexpressionbetween.HaveNot) = true;
            }
            // Consumes the keyword before Min, then at the next Get the separator between Min and
            // Max; the bounds keep their source order.
            Get();
            ParseExpressionItem(out (sqlexpressionbetween.Min));
            Get();
            ParseExpressionItem(out (sqlexpressionbetween.Max));
            break;
          case 5:
            if(GetWayNode().Data == 1)
            {
              Get();
              flag = true;
            }
            // These two Get calls consume the membership keyword and the opening token, and the
            // Get after the switch consumes the closing token.
            Get();
            Get();
            sqlexpressionin = null;
            // A subquery yields SQLExpressionInSubQuery and an expression list yields
            // SQLExpressionInSet; the default throws, so sqlexpressionin is never null when
            // HaveNot is set.
            switch (GetWayNode().Data)
            {
              case 0:
                sqlexpressionin = new SQLExpressionInSubQuery(SQLContext, tree);
                ParseSubSelectStatement(out (((CyviNix.SyveVio.SQLExpressionInSubQuery)(sqlexpressionin)).SubQuery));
                break;
              case 1:
                sqlexpressionin = new SQLExpressionInSet(SQLContext, tree);
                ParseExpressionList(out (((CyviNix.SyveVio.SQLExpressionInSet)(sqlexpressionin)).SetItems));
                break;
              default:
                throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
            }
            (sqlexpressionin.HaveNot) = flag;
            tree = sqlexpressionin;
            Get();
            break;
          default:
            throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
        }
        break;
      case 2:
        // Consumes the existence keyword and the opening token, then the subquery parses into the
        // node's SubQuery, and the final Get consumes the closing token.
        Get();
        Get();
        tree = new SQLExpressionExists(SQLContext);
        ParseSubSelectStatement(out (((CyviNix.SyveVio.SQLExpressionExists)(tree)).SubQuery));
        Get();
        break;
      default:
        throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
    }
  }

  /// <summary>
  /// Single-token operators (case 0, nine choices) take their text from the consumed token via
  /// currentToken.Text2. The two-token forms in cases 1 and 2 consume both tokens and use fixed
  /// operator text instead.
  /// </summary>
  public void ParseComparisonOperator(out SQLOperator op)
  {
    switch (GetWayNode().Data)
    {
      case 0:
        switch (GetWayNode().Data)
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
          case 7:
            Get();
            break;
          case 8:
            Get();
            break;
          default:
            throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
        }
        op = new SQLOperator(SQLContext, currentToken.Text2);
        break;
      case 1:
        Get();
        Get();
        op = new SQLOperator(SQLContext, StringResolver.Decode("565A-5152-DF6A-D09E-D5B4-7C",60997));
        break;
      case 2:
        Get();
        Get();
        op = new SQLOperator(SQLContext, StringResolver.Decode("5C36-87DF-6B90-EF1D-C4AD-20",59393));
        break;
      default:
        throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
    }
  }

  /// <summary>
  /// The quantifier is read first and kept in a local because the node that takes it is created
  /// only after the opening token. CompareType is set last through a cast to
  /// SQLExpressionCompWithSet, so SQLExpressionCompWithSubQuery must derive from it.
  /// </summary>
  public void ParseCompareWithSubQuery(SQLExpressionItem expr, SQLOperator op, out SQLExpressionItem tree)
  {
    SQLCompareWithSet set;

    switch (GetWayNode().Data)
    {
      case 0:
        Get();
        set = SQLCompareWithSet.All;
        break;
      case 1:
        Get();
        set = SQLCompareWithSet.Some;
        break;
      case 2:
        Get();
        set = SQLCompareWithSet.Any;
        break;
      default:
        throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
    }
    Get();
    tree = new SQLExpressionCompWithSubQuery(SQLContext, expr, op);
    ParseSubSelectStatement(out (((CyviNix.SyveVio.SQLExpressionCompWithSubQuery)(tree)).SubQuery));
    Get();
    (((CyviNix.SyveVio.SQLExpressionCompWithSet)(tree)).CompareType) = set;
  }

  /// <summary>
  /// Left-associative: each operator wraps the tree built so far as the left operand, so three
  /// operands with two operators give Binary(Binary(first, op, second), op, third). Operands come
  /// from ParseTermExpression, so its operators bind tighter than the six handled here.
  /// </summary>
  public void ParseArithmeticExpression(out SQLExpressionItem tree)
  {
    SQLOperator sqloperator;

    ParseTermExpression(out tree);
    while(GetWayNode().Data == 1)
    {
      // Every case only consumes the operator token; which operator it was is recovered afterwards
      // from currentToken.Text2.
      switch (GetWayNode().Data)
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
        default:
          throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
      }
      sqloperator = new SQLOperator(SQLContext, currentToken.Text2);
      tree = new SQLExpressionOperatorBinary(SQLContext, tree, sqloperator);
      ParseTermExpression(out (((CyviNix.SyveVio.SQLExpressionOperatorBinary)(tree)).RExpression));
    }
  }

  /// <summary>
  /// Same left-associative loop as ParseArithmeticExpression, with three operator tokens and unary
  /// expressions as operands; this extra level gives these operators the higher precedence.
  /// </summary>
  public void ParseTermExpression(out SQLExpressionItem tree)
  {
    SQLOperator sqloperator;

    ParseUnaryExpression(out tree);
    while(GetWayNode().Data == 1)
    {
      switch (GetWayNode().Data)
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
        default:
          throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
      }
      sqloperator = new SQLOperator(SQLContext, currentToken.Text2);
      tree = new SQLExpressionOperatorBinary(SQLContext, tree, sqloperator);
      ParseUnaryExpression(out (((CyviNix.SyveVio.SQLExpressionOperatorBinary)(tree)).RExpression));
    }
  }

  /// <summary>
  /// Prefix operators nest through recursion, so two prefix tokens give an outer prefix node whose
  /// LExpression is another prefix node. The operand is stored through a cast to
  /// SQLExpressionExpressionItem, which the prefix node type must derive from.
  /// </summary>
  public void ParseUnaryExpression(out SQLExpressionItem tree)
  {
    switch (GetWayNode().Data)
    {
      case 0:
        switch (GetWayNode().Data)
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
          default:
            throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
        }
        tree = new SQLExpressionOperatorPrefix(SQLContext, currentToken.Text2);
        ParseUnaryExpression(out ((CyviNix.SyveVio.SQLExpressionExpressionItem)(tree)).LExpression);
        break;
      case 1:
        ParsePrimaryExpression(out tree);
        break;
      default:
        throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
    }
  }

  /// <summary>
  /// Dispatches on the branch index to the atomic forms: a bracketed expression, a constant, a
  /// variable, a column, a function or aggregate, a scalar subquery, the CASE, IF, CAST and CONVERT
  /// forms, and three parameter styles.
  /// </summary>
  public void ParsePrimaryExpression(out SQLExpressionItem tree)
  {
    CyviNix.SyveVio.AstTokenIdentifier astidentifier;

    switch (GetWayNode().Data)
    {
      case 0:
        Get();
        // Inside brackets this calls ParseExpressionItem, whereas a bracket in ParsePredicate
        // calls ParseOrExpression.
        ParseExpressionItem(out tree);
        Get();
        tree = new SQLExpressionBrackets(SQLContext, tree);
        break;
      case 1:
        ParseConstant(out tree);
        break;
      case 2:
        // Consumes a leading marker token, then the identifier becomes the variable's name.
        Get();
        ParseIdentifierName(out astidentifier);
        tree = new SQLExpressionVariable(SQLContext);
        (((CyviNix.SyveVio.SQLExpressionVariable)(tree)).Variable) = astidentifier;
        break;
      case 3:
        tree = new SQLExpressionColumn(SQLContext);
        ParseObjectColumn(out (((CyviNix.SyveVio.SQLExpressionColumn)(tree)).Column));
        break;
      case 4:
        ParseFunctionOrAggregate(out tree);
        break;
      case 5:
        // The node is created before the opening token is consumed; the subquery parses into its
        // SubQuery field and the final Get consumes the closing token.
        tree = new SQLExpressionSelect(SQLContext);
        Get();
        ParseSubSelectStatement(out (((CyviNix.SyveVio.SQLExpressionSelect)(tree)).SubQuery));
        Get();
        break;
      case 6:
        ParseCaseExpression(out tree);
        break;
      case 7:
        ParseIfExpression(out tree);
        break;
      case 8:
        ParseCastExpression(out tree);
        break;
      case 9:
        ParseConvertExpression(out tree);
        break;
      case 10:
        // In this parameter style the numeric name is optional; without it, Name is left unset by
        // this method.
        Get();
        tree = new SQLExpressionParameter(SQLContext);
        (((CyviNix.SyveVio.SQLExpressionParameter)(tree)).Symbol) = new AstTokenSymbol(SQLContext, StringResolver.Decode("7274-0C9E-79A4-6C88-7E57-59",58291));
        if(GetWayNode().Data == 1)
        {
          Get();
          (((CyviNix.SyveVio.SQLExpressionParameter)(tree)).Name) = new AstTokenNumber(SQLContext, currentToken.Text2);
        }
        break;
      case 11:
        // In this style, and in case 12, a name is required: either an identifier or a number
        // taken from the consumed token's text.
        Get();
        tree = new SQLExpressionParameter(SQLContext);
        (((CyviNix.SyveVio.SQLExpressionParameter)(tree)).Symbol) = new AstTokenSymbol(SQLContext, StringResolver.Decode("774C-C7CC-CC07-D9ED-E974-00",63556));
        switch (GetWayNode().Data)
        {
          case 0:
            ParseIdentifierName(out astidentifier);
            (((CyviNix.SyveVio.SQLExpressionParameter)(tree)).Name) = astidentifier;
            break;
          case 1:
            Get();
            (((CyviNix.SyveVio.SQLExpressionParameter)(tree)).Name) = new AstTokenNumber(SQLContext, currentToken.Text2);
            break;
          default:
            throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
        }
        break;
      case 12:
        Get();
        tree = new SQLExpressionParameter(SQLContext);
        (((CyviNix.SyveVio.SQLExpressionParameter)(tree)).Symbol) = new AstTokenSymbol(SQLContext, StringResolver.Decode("5C06-AC84-3984-93E4-B7E7-99",62505));
        switch (GetWayNode().Data)
        {
          case 0:
            ParseIdentifierName(out astidentifier);
            (((CyviNix.SyveVio.SQLExpressionParameter)(tree)).Name) = astidentifier;
            break;
          case 1:
            Get();
            (((CyviNix.SyveVio.SQLExpressionParameter)(tree)).Name) = new AstTokenNumber(SQLContext, currentToken.Text2);
            break;
          default:
            throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
        }
        break;
      default:
        throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
    }
  }

  /// <summary>
  /// tree is created before the switch, so every successful branch returns an
  /// SQLExpressionConstant; only the default branch throws. Numbers and strings keep the token text
  /// as written, and some keyword branches store a fixed text instead of the token.
  /// </summary>
  public void ParseConstant(out SQLExpressionItem tree)
  {
    CyviNix.SyveVio.AstTokenString aststring;

    tree = new SQLExpressionConstant(SQLContext);
    switch (GetWayNode().Data)
    {
      case 0:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant)(tree)).AddNumber(currentToken.Text2, false, 2);
        break;
      case 1:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant)(tree)).AddNumber(currentToken.Text2, false, 2);
        break;
      case 2:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant)(tree)).AddKeyword(StringResolver.Decode("7075-0B43-1765-57DC-4DCA-78",61619), false, 2);
        break;
      case 3:
        // ParseStringToken builds the string token itself, which is added whole instead of as raw
        // text.
        ParseStringToken(out aststring);
        ((CyviNix.SyveVio.SQLExpressionConstant)(tree)).Add(aststring);
        break;
      case 4:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant)(tree)).AddNumber(currentToken.Text2, false, 2);
        break;
      case 5:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant)(tree)).AddString(currentToken.Text2, false, 2);
        break;
      case 6:
        // ParseKeywordToken must leave the keyword as currentToken, since its text is read on the
        // next line.
        ParseKeywordToken();
        ((CyviNix.SyveVio.SQLExpressionConstant)(tree)).AddKeyword(currentToken.Text2, false, 2);
        break;
      case 7:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant)(tree)).AddKeyword(StringResolver.Decode("7A2C-E025-43C2-25CB-0A1A-63",57908), false, 2);
        break;
      case 8:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant)(tree)).AddKeyword(StringResolver.Decode("705E-BA9A-9377-8E6A-7261-7C",62019), false, 2);
        break;
      case 9:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant)(tree)).AddKeyword(StringResolver.Decode("7579-DA2F-8C76-A3F3-226E-18",59558), false, 2);
        break;
      case 10:
        Get();
        ((CyviNix.SyveVio.SQLExpressionConstant)(tree)).AddKeyword(StringResolver.Decode("594F-C0B8-2C50-0201-1E97-89",57477), false, 2);
        break;
      default:
        throw new Exception(StringResolver.Decode("554E-8886-98BF-8D63-915C-9586-87",61205));
    }
  }
}
