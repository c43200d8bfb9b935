/*
 * Multi-path parser rules for one part of a query grammar. Every method takes a list of candidate
 * parse paths and advances all of them together rather than picking a single path. The
 * Apply…Choices methods branch: they set the incoming paths aside and replay them once for each
 * alternative whose lookahead token set matches. Each replay is tagged with the alternative's
 * index through AddWayNode, consumes the alternative, and joins the surviving paths that become
 * the new list. The remaining public methods are fixed sequences that pass the same list through
 * Expect calls and other rules in the order written, borrowing working lists from
 * WayPointListCache and returning them in finally blocks.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class QueryGrammarParser : BaseParser
{
  /// <summary>
  /// Branches the paths over 41 single-token alternatives, indices 0 to 40. A branch fires only
  /// when CheckLAToken accepts its token, and every branch that fires adds its advanced copies to
  /// the output, so several alternatives can survive side by side.
  /// </summary>
  protected void ApplyLeadingKeywordChoices(WayPointList ways)
  {
    // With no incoming paths there is nothing to branch, so the method returns before borrowing
    // any list from the cache.
    if (ways.Count == 0)
    {
      return;
    }

    // saved holds the incoming paths for the whole method, and each branch below restarts from it.
    // Every branch therefore starts from the same incoming state rather than from the previous
    // branch's result.
    WayPointList saved = WayPointListCache.Get();
    try
    {
      // From here the incoming paths are kept in saved, and ways serves only as scratch space for
      // each branch.
      saved.MoveFrom(ways);
      // results gathers the paths from every branch that fires. It is borrowed inside the outer
      // try, so saved still goes back to the cache if anything below throws.
      WayPointList results = WayPointListCache.Get();
      try
      {
        // Every branch follows the same order: restore from saved, test lookahead, record the
        // alternative index, consume the token, append to results. Because the index is recorded
        // before Expect, it identifies the branch position, so inserting or reordering branches
        // shifts the index of every later one.
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 309 }))
        {
          this.AddWayNode(ways, 0);
          this.Expect(ways, 309);
          // AddFrom appends, so paths produced by earlier branches stay in results alongside this
          // one.
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 11 }))
        {
          this.AddWayNode(ways, 1);
          this.Expect(ways, 11);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 12 }))
        {
          this.AddWayNode(ways, 2);
          this.Expect(ways, 12);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 13 }))
        {
          this.AddWayNode(ways, 3);
          this.Expect(ways, 13);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 14 }))
        {
          this.AddWayNode(ways, 4);
          this.Expect(ways, 14);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 15 }))
        {
          this.AddWayNode(ways, 5);
          this.Expect(ways, 15);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 16 }))
        {
          this.AddWayNode(ways, 6);
          this.Expect(ways, 16);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 17 }))
        {
          this.AddWayNode(ways, 7);
          this.Expect(ways, 17);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 18 }))
        {
          this.AddWayNode(ways, 8);
          this.Expect(ways, 18);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 19 }))
        {
          this.AddWayNode(ways, 9);
          this.Expect(ways, 19);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        // Token 344 sits between 19 and 21 in the sequence yet still gets the next index, 10. The
        // index follows branch position, not token value.
        if (CheckLAToken(ways, new int[] { 344 }))
        {
          this.AddWayNode(ways, 10);
          this.Expect(ways, 344);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 21 }))
        {
          this.AddWayNode(ways, 11);
          this.Expect(ways, 21);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 22 }))
        {
          this.AddWayNode(ways, 12);
          this.Expect(ways, 22);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 23 }))
        {
          this.AddWayNode(ways, 13);
          this.Expect(ways, 23);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 24 }))
        {
          this.AddWayNode(ways, 14);
          this.Expect(ways, 24);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 25 }))
        {
          this.AddWayNode(ways, 15);
          this.Expect(ways, 25);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 26 }))
        {
          this.AddWayNode(ways, 16);
          this.Expect(ways, 26);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 241 }))
        {
          this.AddWayNode(ways, 17);
          this.Expect(ways, 241);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 242 }))
        {
          this.AddWayNode(ways, 18);
          this.Expect(ways, 242);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 243 }))
        {
          this.AddWayNode(ways, 19);
          this.Expect(ways, 243);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 244 }))
        {
          this.AddWayNode(ways, 20);
          this.Expect(ways, 244);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 245 }))
        {
          this.AddWayNode(ways, 21);
          this.Expect(ways, 245);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 246 }))
        {
          this.AddWayNode(ways, 22);
          this.Expect(ways, 246);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 247 }))
        {
          this.AddWayNode(ways, 23);
          this.Expect(ways, 247);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 248 }))
        {
          this.AddWayNode(ways, 24);
          this.Expect(ways, 248);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 124 }))
        {
          this.AddWayNode(ways, 25);
          this.Expect(ways, 124);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 176 }))
        {
          this.AddWayNode(ways, 26);
          this.Expect(ways, 176);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 75 }))
        {
          this.AddWayNode(ways, 27);
          this.Expect(ways, 75);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 147 }))
        {
          this.AddWayNode(ways, 28);
          this.Expect(ways, 147);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        // From here the token values run downward, 293 to 285, while the recorded indices keep
        // rising, 29 to 37.
        if (CheckLAToken(ways, new int[] { 293 }))
        {
          this.AddWayNode(ways, 29);
          this.Expect(ways, 293);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 292 }))
        {
          this.AddWayNode(ways, 30);
          this.Expect(ways, 292);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 291 }))
        {
          this.AddWayNode(ways, 31);
          this.Expect(ways, 291);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 290 }))
        {
          this.AddWayNode(ways, 32);
          this.Expect(ways, 290);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 289 }))
        {
          this.AddWayNode(ways, 33);
          this.Expect(ways, 289);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 288 }))
        {
          this.AddWayNode(ways, 34);
          this.Expect(ways, 288);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 287 }))
        {
          this.AddWayNode(ways, 35);
          this.Expect(ways, 287);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 286 }))
        {
          this.AddWayNode(ways, 36);
          this.Expect(ways, 286);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 285 }))
        {
          this.AddWayNode(ways, 37);
          this.Expect(ways, 285);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 345 }))
        {
          this.AddWayNode(ways, 38);
          this.Expect(ways, 345);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 214 }))
        {
          this.AddWayNode(ways, 39);
          this.Expect(ways, 214);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 87 }))
        {
          this.AddWayNode(ways, 40);
          this.Expect(ways, 87);
          results.AddFrom(ways);
        }

        // Hands the merged paths back through the same list the caller passed in. If no branch
        // fired, results is empty and so is what the caller gets back.
        ways.MoveFrom(results);
      }
      finally
      {
        // Returned in finally so that an exception thrown inside a branch does not leave the list
        // checked out of the cache.
        WayPointListCache.Put(results);
      }

    }
    finally
    {
      // saved goes back after results, the reverse of the order in which they were borrowed.
      WayPointListCache.Put(saved);
    }

  }
  /// <summary>
  /// Two branches, each keyed on a token set and continuing into a whole sub-rule rather than a
  /// single token. The first set leads into ParseInsertClause, and {362, 363} leads into
  /// ParseReplaceClause. The two sets share no token.
  /// </summary>
  protected void ApplyFunctionNameChoices(WayPointList ways)
  {
    if (ways.Count == 0)
    {
      return;
    }

    WayPointList saved = WayPointListCache.Get();
    try
    {
      // Same save, branch and merge pattern as ApplyLeadingKeywordChoices, with sub-rule calls in
      // place of single Expect calls.
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        // Example: a path whose lookahead is 287 matches this set, gets node 0, and continues in
        // ParseInsertClause.
        if (CheckLAToken(ways, new int[] { 289, 291, 287, 288, 293, 286 }))
        {
          this.AddWayNode(ways, 0);
          this.ParseInsertClause(ways);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 362, 363 }))
        {
          this.AddWayNode(ways, 1);
          this.ParseReplaceClause(ways);
          results.AddFrom(ways);
        }

        ways.MoveFrom(results);
      }
      finally
      {
        WayPointListCache.Put(results);
      }

    }
    finally
    {
      WayPointListCache.Put(saved);
    }

  }
  /// <summary>
  /// The first branch's set holds five tokens that lead into ParseTerminator. Token 286, which
  /// ApplyFunctionNameChoices groups with them, gets its own branch here that only consumes it,
  /// recorded as index 1.
  /// </summary>
  protected void ApplyTrailingKeywordChoices(WayPointList ways)
  {
    if (ways.Count == 0)
    {
      return;
    }

    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 289, 291, 287, 288, 293 }))
        {
          this.AddWayNode(ways, 0);
          this.ParseTerminator(ways);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 286 }))
        {
          this.AddWayNode(ways, 1);
          this.Expect(ways, 286);
          results.AddFrom(ways);
        }

        ways.MoveFrom(results);
      }
      finally
      {
        WayPointListCache.Put(results);
      }

    }
    finally
    {
      WayPointListCache.Put(saved);
    }

  }
  /// <summary>
  /// Two single-token branches for 362 and 363, the same tokens ApplyFunctionNameChoices routes
  /// into ParseReplaceClause.
  /// </summary>
  protected void ApplyTypeSuffixChoices(WayPointList ways)
  {
    if (ways.Count == 0)
    {
      return;
    }

    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 362 }))
        {
          this.AddWayNode(ways, 0);
          this.Expect(ways, 362);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 363 }))
        {
          this.AddWayNode(ways, 1);
          this.Expect(ways, 363);
          results.AddFrom(ways);
        }

        ways.MoveFrom(results);
      }
      finally
      {
        WayPointListCache.Put(results);
      }

    }
    finally
    {
      WayPointListCache.Put(saved);
    }

  }
  /// <summary>
  /// Five single-token branches. Example: lookahead 288 fires only the fourth branch, which records
  /// index 3 and then expects 288.
  /// </summary>
  protected void ApplyOrderKeywordChoices(WayPointList ways)
  {
    if (ways.Count == 0)
    {
      return;
    }

    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 293 }))
        {
          this.AddWayNode(ways, 0);
          this.Expect(ways, 293);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 291 }))
        {
          this.AddWayNode(ways, 1);
          this.Expect(ways, 291);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 289 }))
        {
          this.AddWayNode(ways, 2);
          this.Expect(ways, 289);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 288 }))
        {
          this.AddWayNode(ways, 3);
          this.Expect(ways, 288);
          results.AddFrom(ways);
        }

        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new int[] { 287 }))
        {
          this.AddWayNode(ways, 4);
          this.Expect(ways, 287);
          results.AddFrom(ways);
        }

        ways.MoveFrom(results);
      }
      finally
      {
        WayPointListCache.Put(results);
      }

    }
    finally
    {
      WayPointListCache.Put(saved);
    }

  }
  /// <summary>
  /// The public rules from here on are straight-line sequences. Each hands the same list to its
  /// steps in turn, so the order of calls is the order in which the rule accepts its parts.
  /// </summary>
  public void ParseQuery(WayPointList ways)
  {
    this.ParseLeadingTokenPairGroup(ways);
  }
  /// <summary>
  /// ParseExpressionList is shared with ParseWhereClause, so changing it alters both rules.
  /// </summary>
  public void ParseStatement(WayPointList ways)
  {
    this.ParseExpressionList(ways);
    this.ParseOptionalTokenSuffixCopy(ways);
  }
  public void ParseSelectList(WayPointList ways)
  {
    this.ParseSetClause(ways);
    this.ParseRepeatedJoinItems(ways);
  }
  public void ParseExpressionList(WayPointList ways)
  {
    this.ParseAliasTerm(ways);
    this.ParseRepeatedPrefixedClause(ways);
  }
  public void ParseWhereClause(WayPointList ways)
  {
    this.ParseExpressionList(ways);
  }
  /// <summary>
  /// Consumes 159 and then 41 before the join list. ParseCaseExpression has the same two-token
  /// opening shape with 98 and 41.
  /// </summary>
  public void ParseParenthesizedGroup(WayPointList ways)
  {
    this.Expect(ways, 159);
    this.Expect(ways, 41);
    this.ParseJoinList(ways);
    this.ParseRepeatedItemWith253(ways);
  }
  public void ParseJoinList(WayPointList ways)
  {
    this.ParseSimpleTerm(ways);
    this.ParseOptionalAlternativeKeyword(ways);
  }
  /// <summary>
  /// ParseSimpleTerm is reached from ParseJoinList, ParseCaseExpression, ParseFunctionCall,
  /// ParseExistsClause and ParseSubqueryClause, so its shape affects all five.
  /// </summary>
  public void ParseSimpleTerm(WayPointList ways)
  {
    this.ParseAndExpression(ways);
    this.ParseRepeatedJoinTerm(ways);
  }
  public void ParseAliasTerm(WayPointList ways)
  {
    this.ParseBracketedAlternatives(ways);
  }
  /// <summary>
  /// A required declarator followed by eight optional parts in a fixed order. Moving one of these
  /// calls changes the order the rule accepts, not just the layout of the code.
  /// </summary>
  public void ParseSectionBody(WayPointList ways)
  {
    this.ParseDeclarator(ways);
    this.ParseOptionalItem95(ways);
    this.ParseOptionalItem233(ways);
    this.ParseOptionalItem98(ways);
    this.ParseOptionalItem99(ways);
    this.ParseOptionalItem159(ways);
    this.ParseOptionalItem131(ways);
    this.ParseOptionalItem165(ways);
    this.ParseOptionalTokenPair134(ways);
  }
  /// <summary>
  /// Must begin with token 186, and the type name comes only after any repeated token-set items.
  /// </summary>
  public void ParseDeclarator(WayPointList ways)
  {
    this.Expect(ways, 186);
    this.ParseKeywordChoiceWithTrailer(ways);
    this.ParseRepeatedTokenSetItems(ways);
    this.ParseTypeName(ways);
    this.ParseOptionalItem120(ways);
  }
  public void ParseEscapeClause2(WayPointList ways)
  {
    this.Expect(ways, 95);
    this.ParseOptionalInvClause(ways);
  }
  /// <summary>
  /// After 98 and 41 comes exactly one simple term, then repeated clauses, then the closing tail
  /// from ParseKeywordPairTail.
  /// </summary>
  public void ParseCaseExpression(WayPointList ways)
  {
    this.Expect(ways, 98);
    this.Expect(ways, 41);
    this.ParseSimpleTerm(ways);
    this.ParseRepeatedInfClause(ways);
    this.ParseKeywordPairTail(ways);
  }
  public void ParseRangeBound(WayPointList ways)
  {
    this.Expect(ways, 131);
    this.ParseAlternativesOneTwoThree(ways);
  }
  public void ParseBetweenClause(WayPointList ways)
  {
    this.Expect(ways, 165);
    this.ParseParenthesizedList(ways);
  }
  public void ParseNullTest(WayPointList ways)
  {
    this.ParseAlternativesNinetyTwo(ways);
  }
  /// <summary>
  /// Tokens 254 and 255 enclose the middle part here. The same pair encloses the inner rule in
  /// ParseIsClause, ParseExistsClause and ParseSubqueryClause, so each of those expects both tokens
  /// around its body.
  /// </summary>
  public void ParseParenthesizedList(WayPointList ways)
  {
    this.ParseOptionalIpbOrIpa(ways);
    this.Expect(ways, 254);
    this.ParseOptionalIioAndInz(ways);
    this.Expect(ways, 255);
  }
  public void ParseTypeName(WayPointList ways)
  {
    this.ParseOptionalInrAndIir(ways);
  }
  /// <summary>
  /// Token 7 is required between the two surrounding parts.
  /// </summary>
  public void ParseIntervalClause(WayPointList ways)
  {
    this.ParseOptionalIoaClause(ways);
    this.Expect(ways, 7);
    this.ParseKeywordThenIoa(ways);
  }
  public void ParseLiteralList(WayPointList ways)
  {
    this.ParseAlternativesWithIns(ways);
  }
  /// <summary>
  /// ParseSeparator also ends ParseHavingClause and ParseConcatenation, making it the shared tail
  /// of three rules.
  /// </summary>
  public void ParseOrderItem(WayPointList ways)
  {
    this.ParseOptionalIiyWithTrailing310(ways);
    this.ParseSeparator(ways);
  }
  public void ParseGroupItem(WayPointList ways)
  {
    this.ParseBinaryAlternatives(ways);
  }
  public void ParseUnaryOperator(WayPointList ways)
  {
    this.ParseCompareOperator(ways);
    this.ParseRepeatedWayNodes(ways);
  }
  public void ParseCompareOperator(WayPointList ways)
  {
    this.ParseThreeAlternatives(ways);
  }
  public void ParseLikeClause(WayPointList ways)
  {
    this.ParseThreeForms(ways);
  }
  public void ParseHavingClause(WayPointList ways)
  {
    this.ParseOptionalLeadOperand(ways);
    this.ParseSeparator(ways);
  }
  public void ParseLimitClause(WayPointList ways)
  {
    this.ParseOptionalSuffixCall(ways);
  }
  public void ParseSeparator(WayPointList ways)
  {
    this.ParseOperatorAlternatives(ways);
  }
  public void ParseFunctionCall(WayPointList ways)
  {
    this.ParseSimpleTerm(ways);
    this.ParseRepeatedTerms(ways);
  }
  public void ParseSetClause(WayPointList ways)
  {
    this.ParseSetValue(ways);
    this.ParseRepeatedPairedTerms(ways);
  }
  public void ParseSetValue(WayPointList ways)
  {
    this.ParseNegatedLookaheadChoice(ways);
  }
  public void ParseCastTarget(WayPointList ways)
  {
    this.ParseTrailingCallForms(ways);
  }
  public void ParseUnionPart(WayPointList ways)
  {
    this.ParseComparison(ways);
    this.ParseConcatenationChain(ways);
  }
  public void ParseDistinctClause(WayPointList ways)
  {
    this.ParseComparisonOperator(ways);
  }
  /// <summary>
  /// The bracketed body is parsed as a where clause, which is itself just an expression list.
  /// </summary>
  public void ParseIsClause(WayPointList ways)
  {
    this.ParseJoinKeyword(ways);
    this.Expect(ways, 254);
    this.ParseWhereClause(ways);
    this.Expect(ways, 255);
  }
  /// <summary>
  /// ParseNotExpression takes the first operand, and ParseNotPrefixChain handles whatever follows
  /// it.
  /// </summary>
  public void ParseAndExpression(WayPointList ways)
  {
    this.ParseNotExpression(ways);
    this.ParseNotPrefixChain(ways);
  }
  public void ParseNotExpression(WayPointList ways)
  {
    this.ParseNegatedPredicate(ways);
  }
  public void ParseOrExpression(WayPointList ways)
  {
    this.ParseExpressionChain(ways);
  }
  /// <summary>
  /// The additive part comes first, then repeated clauses. ParseUnionPart builds on this rule and
  /// then adds a concatenation chain.
  /// </summary>
  public void ParseComparison(WayPointList ways)
  {
    this.ParseAdditive(ways);
    this.ParseRepeatedClauses(ways);
  }
  public void ParseAdditive(WayPointList ways)
  {
    this.ParseJoinKeyword2(ways);
  }
  public void ParseMultiplicative(WayPointList ways)
  {
    this.ParseOptionalItemAlternatives(ways);
  }
  public void ParseExponent(WayPointList ways)
  {
    this.ParseItemAlternatives(ways);
  }
  public void ParseConcatenation(WayPointList ways)
  {
    this.ParseOptionalAliasAndTerminator(ways);
    this.ParseSeparator(ways);
  }
  /// <summary>
  /// Between 254 and 255 the body must have token 95 between the delete clause and the simple term.
  /// This is the same token ParseEscapeClause2 opens with.
  /// </summary>
  public void ParseExistsClause(WayPointList ways)
  {
    this.Expect(ways, 361);
    this.Expect(ways, 254);
    this.ParseDeleteClause(ways);
    this.Expect(ways, 95);
    this.ParseSimpleTerm(ways);
    this.Expect(ways, 255);
  }
  /// <summary>
  /// Starts with 44 and must end with 294, with the qualified operator clause and the optional
  /// suffix in between.
  /// </summary>
  public void ParseInClause(WayPointList ways)
  {
    this.Expect(ways, 44);
    this.ParseQualifiedOperatorClause(ways);
    this.ParseOptionalSignedSuffix(ways);
    this.Expect(ways, 294);
  }
  /// <summary>
  /// Opens with 309, the token consumed by branch 0 of ApplyLeadingKeywordChoices. It then brackets
  /// a simple term, token 32 and a join part between 254 and 255.
  /// </summary>
  public void ParseSubqueryClause(WayPointList ways)
  {
    this.Expect(ways, 309);
    this.Expect(ways, 254);
    this.ParseSimpleTerm(ways);
    this.Expect(ways, 32);
    this.ParseJoinPart(ways);
    this.Expect(ways, 255);
  }
}
