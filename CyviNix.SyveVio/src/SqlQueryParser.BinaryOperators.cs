/*
 * Matches operator and expression grammar by advancing a set of candidate parse positions (a
 * WayPointList) rather than a single cursor. Choice rules save the incoming set, replay it into
 * each alternative whose lookahead test passes, tag that path with the alternative's index through
 * AddWayNode, and gather the surviving paths into one result. Optional rules merge a tagged skip
 * path back in. Sequence rules pass the same list through callees and Expect calls in order, so
 * each step starts where the previous one stopped. Scratch lists come from WayPointListCache and
 * go back in finally blocks.
 */
using static CyviNix.SyveVio.Helpers;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser : BaseParser {
  /// <summary>
  /// Two-way choice. Branch 0 is entered when the lookahead is any of tokens 166, 168, 164, 165 or
  /// 167 and continues into a window specification. Branch 1 consumes token 163 and then a
  /// parenthesized list. Both branches start from the same saved positions and their results are
  /// combined; if neither lookahead test passes, data ends empty.
  /// </summary>
  protected void ParseComparisonOperatorChain(WayPointList data) {
    // An empty set means no path reached this rule, so there is nothing to extend; returning here
    // also avoids taking pooled lists.
    if (data.Count == 0)
      return;

    // wl1 keeps the incoming positions so that every branch can restart from them after an earlier
    // branch has advanced data.
    WayPointList wl1 = WayPointListCache.Get();
    try {
      wl1.MoveFrom(data);
      // wl2 collects what each matching branch produces. It is fetched inside wl1's try, so wl1
      // still goes back to the cache if anything below throws.
      WayPointList wl2 = WayPointListCache.Get();
      try {
        // Reset before each branch; without it a branch would start from positions already moved
        // by the previous branch.
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 166, 168, 164, 165, 167)) {
          // The second argument is the branch index (0 here, 1 for the token-163 branch), recorded
          // on the path so later steps can tell which alternative was taken.
          AddWayNode(data, 0);
          ParseWindowSpecification(data);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 163)) {
          AddWayNode(data, 1);
          Expect(data, 163);
          ParseParenthesizedList(data);
          wl2.AddFrom(data);
        }
        // The result holds only matching branches. With input {p} and a lookahead that is neither
        // 163 nor one of the window tokens, wl2 stays empty and so does data.
        data.MoveFrom(wl2);
      }
      finally {
        // Returned in finally so the pooled list goes back even when Expect or a nested parse
        // throws.
        WayPointListCache.Put(wl2);
      }
    }
    finally {
      WayPointListCache.Put(wl1);
    }
  }

  /// <summary>
  /// Optional rule: either token 104, token 2, token 105, or nothing. wl keeps a copy of the
  /// incoming positions tagged with node 0 as the skip path. data takes the node-1 path when the
  /// lookahead is 104. Both sets of paths end up in data.
  /// </summary>
  protected void ParseParenthesizedList(WayPointList data) {
    if (data.Count == 0)
      return;

    WayPointList wl = WayPointListCache.Get();
    try {
      // Copy rather than move, because data itself is still needed to try the present branch.
      wl.CopyFrom(data);
      AddWayNode(wl, 0);
      if (CheckLAToken(data, 104)) {
        AddWayNode(data, 1);
        Expect(data, 104);
        Expect(data, 2);
        Expect(data, 105);
      }
      // Adding the skip copies after the attempt keeps both outcomes alive, so a following rule
      // can continue whether or not the bracketed part appeared.
      data.AddFrom(wl);
    }
    finally {
      WayPointListCache.Put(wl);
    }
  }

  /// <summary>
  /// Thirty-one-way choice with one token per branch. Branch indices 0 to 30 follow source order,
  /// not token value: token 160 is index 3, token 209 is index 15, and token 144 is index 20. Each
  /// branch uses the same restore, test, tag, Expect and collect steps as
  /// ParseComparisonOperatorChain.
  /// </summary>
  protected void ParseBinaryOperator(WayPointList data) {
    if (data.Count == 0)
      return;

    WayPointList wl1 = WayPointListCache.Get();
    try {
      wl1.MoveFrom(data);
      WayPointList wl2 = WayPointListCache.Get();
      try {
        data.CopyFrom(wl1);
        // These are separate if statements, not else-if. A match in one branch does not stop later
        // branches from being tested against the restored positions.
        if (CheckLAToken(data, 210)) {
          AddWayNode(data, 0);
          Expect(data, 210);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 211)) {
          AddWayNode(data, 1);
          Expect(data, 211);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 212)) {
          AddWayNode(data, 2);
          Expect(data, 212);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 160)) {
          AddWayNode(data, 3);
          Expect(data, 160);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 213)) {
          AddWayNode(data, 4);
          Expect(data, 213);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 214)) {
          AddWayNode(data, 5);
          Expect(data, 214);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 215)) {
          AddWayNode(data, 6);
          Expect(data, 215);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 216)) {
          AddWayNode(data, 7);
          Expect(data, 216);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 217)) {
          AddWayNode(data, 8);
          Expect(data, 217);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 218)) {
          AddWayNode(data, 9);
          Expect(data, 218);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 219)) {
          AddWayNode(data, 10);
          Expect(data, 219);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 220)) {
          AddWayNode(data, 11);
          Expect(data, 220);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 221)) {
          AddWayNode(data, 12);
          Expect(data, 221);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 222)) {
          AddWayNode(data, 13);
          Expect(data, 222);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 223)) {
          AddWayNode(data, 14);
          Expect(data, 223);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        // Inserting a branch anywhere above would shift the indices of every branch after it,
        // which changes what AddWayNode records for those tokens.
        if (CheckLAToken(data, 209)) {
          AddWayNode(data, 15);
          Expect(data, 209);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 224)) {
          AddWayNode(data, 16);
          Expect(data, 224);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 225)) {
          AddWayNode(data, 17);
          Expect(data, 225);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 226)) {
          AddWayNode(data, 18);
          Expect(data, 226);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 227)) {
          AddWayNode(data, 19);
          Expect(data, 227);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 144)) {
          AddWayNode(data, 20);
          Expect(data, 144);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 228)) {
          AddWayNode(data, 21);
          Expect(data, 228);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 229)) {
          AddWayNode(data, 22);
          Expect(data, 229);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 64)) {
          AddWayNode(data, 23);
          Expect(data, 64);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 79)) {
          AddWayNode(data, 24);
          Expect(data, 79);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 230)) {
          AddWayNode(data, 25);
          Expect(data, 230);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 231)) {
          AddWayNode(data, 26);
          Expect(data, 231);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 232)) {
          AddWayNode(data, 27);
          Expect(data, 232);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 233)) {
          AddWayNode(data, 28);
          Expect(data, 233);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 234)) {
          AddWayNode(data, 29);
          Expect(data, 234);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 84)) {
          AddWayNode(data, 30);
          Expect(data, 84);
          wl2.AddFrom(data);
        }
        // If none of the 31 tokens matches, data comes back empty, and later choice and optional
        // rules in this class then return at their empty check.
        data.MoveFrom(wl2);
      }
      finally {
        WayPointListCache.Put(wl2);
      }
    }
    finally {
      WayPointListCache.Put(wl1);
    }
  }

  /// <summary>
  /// Twenty-one-way choice with indices 0 to 20 in source order. Tokens 164 to 168 (indices 16 to
  /// 20) are the same tokens that open the window-specification branch of
  /// ParseComparisonOperatorChain. Tokens 156, 158 and 159 (indices 13 to 15) are the second tokens
  /// of ParseNotBetweenClause, ParseIsClause and ParseBracketedList2.
  /// </summary>
  protected void ParseUnaryOperator(WayPointList data) {
    if (data.Count == 0)
      return;

    WayPointList wl1 = WayPointListCache.Get();
    try {
      wl1.MoveFrom(data);
      WayPointList wl2 = WayPointListCache.Get();
      try {
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 235)) {
          AddWayNode(data, 0);
          Expect(data, 235);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 236)) {
          AddWayNode(data, 1);
          Expect(data, 236);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 237)) {
          AddWayNode(data, 2);
          Expect(data, 237);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 238)) {
          AddWayNode(data, 3);
          Expect(data, 238);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 239)) {
          AddWayNode(data, 4);
          Expect(data, 239);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 91)) {
          AddWayNode(data, 5);
          Expect(data, 91);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 49)) {
          AddWayNode(data, 6);
          Expect(data, 49);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 193)) {
          AddWayNode(data, 7);
          Expect(data, 193);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 194)) {
          AddWayNode(data, 8);
          Expect(data, 194);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 195)) {
          AddWayNode(data, 9);
          Expect(data, 195);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 153)) {
          AddWayNode(data, 10);
          Expect(data, 153);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 152)) {
          AddWayNode(data, 11);
          Expect(data, 152);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 154)) {
          AddWayNode(data, 12);
          Expect(data, 154);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 156)) {
          AddWayNode(data, 13);
          Expect(data, 156);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 158)) {
          AddWayNode(data, 14);
          Expect(data, 158);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 159)) {
          AddWayNode(data, 15);
          Expect(data, 159);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 164)) {
          AddWayNode(data, 16);
          Expect(data, 164);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 165)) {
          AddWayNode(data, 17);
          Expect(data, 165);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 166)) {
          AddWayNode(data, 18);
          Expect(data, 166);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 167)) {
          AddWayNode(data, 19);
          Expect(data, 167);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 168)) {
          AddWayNode(data, 20);
          Expect(data, 168);
          wl2.AddFrom(data);
        }
        // Positions that matched no unary token are dropped here, not carried through unchanged.
        data.MoveFrom(wl2);
      }
      finally {
        WayPointListCache.Put(wl2);
      }
    }
    finally {
      WayPointListCache.Put(wl1);
    }
  }

  /// <summary>
  /// Optional prefix with two independent parts. The saved copies in wl get node 0 when their
  /// lookahead is token 7, 9, 8 or 6. Separately, data gets node 1 and goes on into
  /// ParseAlternativePrefix when its lookahead is 128 or 127. The copies are then added back to
  /// data, so the route without the 127/128 prefix stays available.
  /// </summary>
  protected void ParseOptionalUnaryPrefix(WayPointList data) {
    if (data.Count == 0)
      return;

    WayPointList wl = WayPointListCache.Get();
    try {
      wl.CopyFrom(data);
      // The test runs on wl, not data, so only the saved copies are tagged with node 0; no token
      // is consumed on this route.
      if (CheckLAToken(wl, 7, 9, 8, 6)) {
        AddWayNode(wl, 0);
      }
      if (CheckLAToken(data, 128, 127)) {
        AddWayNode(data, 1);
        // ParseAlternativePrefix consumes one of the two tokens checked here and leaves data empty
        // if neither matches.
        ParseAlternativePrefix(data);
      }
      data.AddFrom(wl);
    }
    finally {
      WayPointListCache.Put(wl);
    }
  }

  /// <summary>
  /// Two-way choice: index 0 consumes token 127 and index 1 consumes token 128. Example: a single
  /// position whose next token is 128 fails branch 0 and passes branch 1. data then holds that
  /// position, advanced past 128 and tagged with 1.
  /// </summary>
  protected void ParseAlternativePrefix(WayPointList data) {
    if (data.Count == 0)
      return;

    WayPointList wl1 = WayPointListCache.Get();
    try {
      wl1.MoveFrom(data);
      WayPointList wl2 = WayPointListCache.Get();
      try {
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 127)) {
          AddWayNode(data, 0);
          Expect(data, 127);
          wl2.AddFrom(data);
        }
        data.CopyFrom(wl1);
        if (CheckLAToken(data, 128)) {
          AddWayNode(data, 1);
          Expect(data, 128);
          wl2.AddFrom(data);
        }
        data.MoveFrom(wl2);
      }
      finally {
        WayPointListCache.Put(wl2);
      }
    }
    finally {
      WayPointListCache.Put(wl1);
    }
  }

  /// <summary>
  /// Sequence rules from here on have no empty check of their own. They pass data straight through
  /// and rely on what each callee does with an empty set.
  /// </summary>
  public void ParseSearchCondition(WayPointList data) {
    ParseOrExpression(data);
  }

  /// <summary>
  /// Five parts in fixed order. Each call receives the positions the previous one produced, so
  /// reordering these lines changes the token order that is accepted.
  /// </summary>
  public void ParseOrExpression(WayPointList data) {
    ParseSortedItemList(data);
    ParseOptionalAliasSuffix(data);
    ParseAdditiveExpression(data);
    ParseOptionalTrailingClause(data);
    ParseCommaSeparatedList(data);
  }

  /// <summary>
  /// Token 100 must come first, followed by a function call and then parenthesized list items.
  /// </summary>
  public void ParseQualifiedPrimary(WayPointList data) {
    Expect(data, 100);
    ParseFunctionCall(data);
    ParseParenthesizedListItems(data);
  }

  public void ParseAdditiveExpression(WayPointList data) {
    ParseMultiplicativeOperand(data);
    ParseDottedIdentifierList(data);
  }

  public void ParseSubqueryFragment(WayPointList data) {
    Expect(data, 73);
    Expect(data, 106);
    ParseListItems(data);
    ParseRepeatedCcrItems(data);
  }

  /// <summary>
  /// Two leading parts come first, then token 19, then an argument list between token 104 and token
  /// 105. ParseParenthesizedArguments uses the same bracketed argument form.
  /// </summary>
  public void ParseFunctionCall(WayPointList data) {
    ParseSimpleOperand2(data);
    ParseBracketedExpression(data);
    Expect(data, 19);
    Expect(data, 104);
    ParseArgumentList(data);
    Expect(data, 105);
  }

  public void ParseComparisonPredicate(WayPointList data) {
    ParseRangeOperand(data);
    ParseRepeatedCcoItems(data);
  }

  /// <summary>
  /// A single delegation that adds no step of its own; the name differs from the callee only.
  /// </summary>
  public void ParseRangeOperand(WayPointList data) {
    ParseExpressionOperand(data);
  }

  public void ParseSimpleOperand2(WayPointList data) {
    ParseUnaryOrBinaryOperator(data);
  }

  public void ParseArgumentList(WayPointList data) {
    ParseAdditiveExpression(data);
    ParseOptionalFromClause(data);
  }

  /// <summary>
  /// A value expression followed by an optional comparison operator and a keyword with operand,
  /// always in this order.
  /// </summary>
  public void ParseListItems(WayPointList data) {
    ParseValueExpression2(data);
    ParseOptionalComparisonOperator(data);
    ParseKeywordWithOperand(data);
  }

  public void ParseValueExpression2(WayPointList data) {
    ParseTerm2(data);
  }

  public void ParseMultiplicativeOperand(WayPointList data) {
    ParseOperandOrParenthesized(data);
  }

  public void ParseUnaryTerm(WayPointList data) {
    ParseKeywordPhrase(data);
    ParseOptionalPrefixExpression(data);
    ParseOptionalNotOperator(data);
    ParseOptionalCondition(data);
    ParseOptionalKeywordClause(data);
  }

  /// <summary>
  /// Token 82 opens the phrase; the optional as-clause is tried before the selection and the
  /// identifier reference.
  /// </summary>
  public void ParseKeywordPhrase(WayPointList data) {
    Expect(data, 82);
    ParseOptionalAsClause(data);
    ParseStarOrIdentifierSelection(data);
    ParseIdentifierReference(data);
  }

  public void ParseCastTarget(WayPointList data) {
    Expect(data, 51);
    ParseOptionalExpression(data);
  }

  public void ParseCaseExpression(WayPointList data) {
    ParseLiteralList(data);
    ParseRepeatedCdkItems(data);
  }

  public void ParseNullPredicate(WayPointList data) {
    Expect(data, 53);
    Expect(data, 106);
    ParseValueExpression2(data);
    ParseRepeatedCcsItems(data);
  }

  public void ParseIdentifierReference(WayPointList data) {
    ParseSelectListItems(data);
  }

  public void ParseTableReference(WayPointList data) {
    ParseSelectStatementTail(data);
  }

  public void ParseJoinClause(WayPointList data) {
    ParseBlockStatement(data);
    ParseSimpleOperand2(data);
  }

  public void ParseSubqueryClause(WayPointList data) {
    ParseSelectList(data);
    ParseCommaSeparatedRefs(data);
  }

  public void ParseSelectList(WayPointList data) {
    ParseBracedBody(data);
  }

  public void ParseGroupByClause(WayPointList data) {
    ParseSelector(data);
  }

  public void ParseOrderByClause(WayPointList data) {
    ParseOptionalIdentifier(data);
    ParseSimpleOperand2(data);
  }

  public void ParseHavingClause(WayPointList data) {
    ParseExpressionTail(data);
  }

  public void ParseWhereClause(WayPointList data) {
    ParseConditionalBlock(data);
  }

  public void ParseTopClause(WayPointList data) {
    ParseOperatorToken(data);
  }

  public void ParseDistinctClause(WayPointList data) {
    ParseValueExpression2(data);
    ParseRepeatedCall(data);
  }

  public void ParseLiteralList(WayPointList data) {
    ParseNumericLiteral(data);
    ParseRepeatedParts(data);
  }

  public void ParseNumericLiteral(WayPointList data) {
    ParseSelectListItem(data);
  }

  public void ParseStringLiteral(WayPointList data) {
    ParsePrimaryExpression(data);
  }

  public void ParseIntervalLiteral(WayPointList data) {
    ParseComparisonOperator(data);
  }

  /// <summary>
  /// A set operator comes first, then the same argument list that ParseFunctionCall reads between
  /// tokens 104 and 105.
  /// </summary>
  public void ParseParenthesizedArguments(WayPointList data) {
    ParseSetOperator(data);
    Expect(data, 104);
    ParseArgumentList(data);
    Expect(data, 105);
  }

  /// <summary>
  /// Two groups, each made of token 104, a value expression, token 14, a value expression and token
  /// 105, joined by token 124. That is four value expressions and seven expected tokens in a fixed
  /// order.
  /// </summary>
  public void ParseCastExpression(WayPointList data) {
    Expect(data, 104);
    ParseValueExpression2(data);
    Expect(data, 14);
    ParseValueExpression2(data);
    Expect(data, 105);
    Expect(data, 124);
    Expect(data, 104);
    ParseValueExpression2(data);
    Expect(data, 14);
    ParseValueExpression2(data);
    Expect(data, 105);
  }

  /// <summary>
  /// ParseTerm2 calls ParseFactor, which calls ParseUnaryFactor and then ParseSignedOperand. The
  /// multiplicative chain is read inside each factor before the additive chain continues, so
  /// multiplicative parts group inside additive ones.
  /// </summary>
  public void ParseTerm2(WayPointList data) {
    ParseFactor(data);
    ParseAdditiveChain(data);
  }

  public void ParseFactor(WayPointList data) {
    ParseUnaryFactor(data);
    ParseMultiplicativeChain(data);
  }

  public void ParseUnaryFactor(WayPointList data) {
    ParseSignedOperand(data);
  }

  public void ParseIdentifierList(WayPointList data) {
    ParseValueExpression(data);
  }

  public void ParseAliasClause(WayPointList data) {
    ParseOperand(data);
  }

  public void ParseColumnAlias(WayPointList data) {
    ParseOrChain(data);
    ParseSimpleOperand2(data);
  }

  /// <summary>
  /// The unary operand comes before token 104, and a signed operand sits between 104 and 105.
  /// </summary>
  public void ParseBracketedName(WayPointList data) {
    ParseUnaryOperand(data);
    Expect(data, 104);
    ParseSignedOperand2(data);
    Expect(data, 105);
  }

  /// <summary>
  /// An in-predicate, then token 134, then like, is and exists parts in that order between tokens
  /// 104 and 105.
  /// </summary>
  public void ParseTypeSpecifier(WayPointList data) {
    ParseInPredicate(data);
    Expect(data, 134);
    Expect(data, 104);
    ParseLikePredicate(data);
    ParseIsPredicate(data);
    ParseExistsPredicate(data);
    Expect(data, 105);
  }

  /// <summary>
  /// Token 23 opens and token 45 closes, with the between operand and a signed term read in order
  /// between them.
  /// </summary>
  public void ParseBetweenPredicate3(WayPointList data) {
    Expect(data, 23);
    ParseBetweenPredicate(data);
    ParseSignedTerm(data);
    Expect(data, 45);
  }

  /// <summary>
  /// Token 208, then between tokens 104 and 105 a value expression, token 19 and an alias.
  /// </summary>
  public void ParseExistsPredicate2(WayPointList data) {
    Expect(data, 208);
    Expect(data, 104);
    ParseValueExpression2(data);
    Expect(data, 19);
    ParseAlias(data);
    Expect(data, 105);
  }

  public void ParseInPredicate2(WayPointList data) {
    ParseValuesClause(data);
  }

  /// <summary>
  /// Token 209 also appears as index 15 of ParseBinaryOperator. Here it opens a bracketed form: two
  /// value expressions separated by token 51, then a signed range.
  /// </summary>
  public void ParseLikePredicate2(WayPointList data) {
    Expect(data, 209);
    Expect(data, 104);
    ParseValueExpression2(data);
    Expect(data, 51);
    ParseValueExpression2(data);
    ParseSignedRange(data);
    Expect(data, 105);
  }

  /// <summary>
  /// This rule and the next three all open with token 151 and close with token 155. They differ in
  /// what lies between: a relational operator and token 6 here, tokens 156 and 6 next.
  /// </summary>
  public void ParseParenthesizedGroup(WayPointList data) {
    Expect(data, 151);
    ParseRelationalOperator(data);
    Expect(data, 6);
    Expect(data, 155);
  }

  public void ParseNotBetweenClause(WayPointList data) {
    Expect(data, 151);
    Expect(data, 156);
    Expect(data, 6);
    Expect(data, 155);
  }

  /// <summary>
  /// An optional negation is read before token 158, and an operand chain after it.
  /// </summary>
  public void ParseIsClause(WayPointList data) {
    Expect(data, 151);
    ParseOptionalNegation(data);
    Expect(data, 158);
    ParseOperandChain(data);
    Expect(data, 155);
  }

  /// <summary>
  /// Token 159 is followed by a bracketed name, which carries its own 104/105 pair inside this
  /// 151/155 pair.
  /// </summary>
  public void ParseBracketedList2(WayPointList data) {
    Expect(data, 151);
    Expect(data, 159);
    ParseBracketedName(data);
    Expect(data, 155);
  }

  /// <summary>
  /// Token 145 and token 104 open the clause. Two value expressions, each followed by an optional
  /// suffix, are separated by token 56. Two more optional parts follow before the closing token
  /// 105.
  /// </summary>
  public void ParseCaseWhenClause(WayPointList data) {
    Expect(data, 145);
    Expect(data, 104);
    ParseValueExpression2(data);
    ParseOptionalSuffixA(data);
    Expect(data, 56);
    ParseValueExpression2(data);
    ParseOptionalSuffixB(data);
    ParseOptionalSuffixC(data);
    ParseOptionalKeywordGroup(data);
    Expect(data, 105);
  }
}
}
