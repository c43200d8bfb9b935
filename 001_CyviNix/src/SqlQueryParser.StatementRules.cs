internal partial class SqlQueryParser : CyviNix.SyveVio.BaseParser
{
  /// <summary>
  /// Explores every alternative of a four-way choice against the same incoming way points instead
  /// of picking one. The incoming entries are parked in a pooled list, each alternative restarts
  /// from a fresh copy of them, and the end states of every alternative that is entered are
  /// gathered into a second pooled list that becomes the result. An alternative is entered only
  /// when CheckLAToken accepts its token codes. The first code set includes the five codes
  /// ParseFiveKeywordOptions handles one by one, and the second is the pair ParseTwoKeywordOptions
  /// handles.
  /// </summary>
  protected void ParseLeadingOptions(CyviNix.SyveVio.WayPointList wayPoints)
  {
    // An empty list means no path reaches this rule, so nothing is tried and the list stays empty;
    // every method below opens with the same guard.
    if (wayPoints.Count == 0)
      return;
    // Pooled lists come from WayPointListCache and go back in the finally blocks, so they are
    // returned even when a nested parse call throws; the inner list is returned before the outer
    // one, and neither may be touched after Put.
    CyviNix.SyveVio.WayPointList wayPointList1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      // From here wayPointList1 holds the untouched entry state, while wayPoints serves as the
      // working list that each alternative overwrites and advances.
      wayPointList1.MoveFrom(wayPoints);
      CyviNix.SyveVio.WayPointList wayPointList2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try
      {
        // Restoring before each alternative keeps the progress of one alternative from leaking
        // into the next, which is what lets several alternatives be tried side by side.
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[7]{ 283, 330, 68, 224, 163, 161, 121 }))
        {
          // The second argument numbers the alternative within this rule from 0 in source order,
          // so inserting or reordering alternatives shifts the indices recorded for the existing
          // ones.
          this.AddWayNode(wayPoints, 0);
          this.ParseNamedElement(wayPoints);
          // AddFrom accumulates rather than replaces, so when several alternatives pass their
          // checks, each of them contributes its end states.
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[2]{ 328, 329 }))
        {
          this.AddWayNode(wayPoints, 1);
          this.ParseTableReference2(wayPoints);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 275 }))
        {
          this.AddWayNode(wayPoints, 2);
          this.Expect(wayPoints, 275);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 284 }))
        {
          this.AddWayNode(wayPoints, 3);
          this.Expect(wayPoints, 284);
          wayPointList2.AddFrom(wayPoints);
        }
        // The merged end states of all entered alternatives become the rule's output. If no check
        // passed, wayPointList2 is still empty and the caller receives an empty list.
        wayPoints.MoveFrom(wayPointList2);
      }
      finally
      {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList2);
      }
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList1);
    }
  }

  /// <summary>
  /// A choice between the single tokens 328 (alternative 0) and 329 (alternative 1), using the same
  /// save, restore and merge scheme as ParseLeadingOptions.
  /// </summary>
  protected void ParseTwoKeywordOptions(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList1.MoveFrom(wayPoints);
      CyviNix.SyveVio.WayPointList wayPointList2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try
      {
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 328 }))
        {
          this.AddWayNode(wayPoints, 0);
          this.Expect(wayPoints, 328);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 329 }))
        {
          this.AddWayNode(wayPoints, 1);
          this.Expect(wayPoints, 329);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(wayPointList2);
      }
      finally
      {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList2);
      }
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList1);
    }
  }

  /// <summary>
  /// A choice of five single tokens, numbered 0 to 4 in the order 283, 163, 68, 121, 161. Each
  /// alternative restarts from the saved entry state, and the result holds the end states of
  /// whichever tokens were accepted.
  /// </summary>
  protected void ParseFiveKeywordOptions(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList1.MoveFrom(wayPoints);
      CyviNix.SyveVio.WayPointList wayPointList2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try
      {
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 283 }))
        {
          this.AddWayNode(wayPoints, 0);
          this.Expect(wayPoints, 283);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 163 }))
        {
          this.AddWayNode(wayPoints, 1);
          this.Expect(wayPoints, 163);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 68 }))
        {
          this.AddWayNode(wayPoints, 2);
          this.Expect(wayPoints, 68);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 121 }))
        {
          this.AddWayNode(wayPoints, 3);
          this.Expect(wayPoints, 121);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 161 }))
        {
          this.AddWayNode(wayPoints, 4);
          this.Expect(wayPoints, 161);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(wayPointList2);
      }
      finally
      {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList2);
      }
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList1);
    }
  }

  /// <summary>
  /// Parses a repetition in which each item is a column reference followed by token 335.
  /// wayPointList starts as a copy of the entry state and records node 0 only when the entry check
  /// accepts the shared nine-code set. Each pass that parses an item folds its end state into
  /// wayPointList through ListAddWithWayNode.
  /// </summary>
  protected void ParseRepeatedItems(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList.CopyFrom(wayPoints);
      if (this.CheckLAToken(wayPointList, new int[9]{ 27, 58, 159, 5, 153, 314, 248, 315, 4 }))
        this.AddWayNode(wayPointList, 0);
      // The loop ends only once wayPoints is empty, so it depends on the calls inside to use up
      // the working list. The states gathered in wayPointList then replace wayPoints.
      do
      {
        // A pass needs the same nine codes as the entry check, and each item is recorded as
        // alternative 1.
        if (this.CheckLAToken(wayPoints, new int[9]{ 27, 58, 159, 5, 153, 314, 248, 315, 4 }))
        {
          this.AddWayNode(wayPoints, 1);
          this.ParseColumnReference(wayPoints);
          this.Expect(wayPoints, 335);
          this.ListAddWithWayNode(wayPointList, wayPoints, 0);
        }
      }
      while (wayPoints.Count != 0);
      wayPoints.MoveFrom(wayPointList);
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
    }
  }

  /// <summary>
  /// Two alternatives: a query term opened by the shared nine-code set, or an expression tail. The
  /// sixteen codes in the second guard are exactly the union of the three sets ParseExpressionTail
  /// tests (9 + 5 + 2 = 16), so the tail is entered whenever any of its alternatives could begin.
  /// </summary>
  protected void ParseOptionalExpressionPair(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList1.MoveFrom(wayPoints);
      CyviNix.SyveVio.WayPointList wayPointList2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try
      {
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[9]{ 27, 58, 159, 5, 153, 314, 248, 315, 4 }))
        {
          this.AddWayNode(wayPoints, 0);
          this.ParseQueryTerm(wayPoints);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[16]{ 167, 133, 103, 134, 72, 67, 234, 40, 253, 269, 41, 85, 172, 34, 254, 165 }))
        {
          this.AddWayNode(wayPoints, 1);
          this.ParseExpressionTail(wayPoints);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(wayPointList2);
      }
      finally
      {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList2);
      }
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList1);
    }
  }

  /// <summary>
  /// A three-way choice: an operator token, a parenthesized form followed by an ordered suffix, or
  /// a keyword pair followed by a bracketed clause. Each guard lists the codes that the called
  /// rule's own alternatives begin with. For example, {172, 72} are the two tokens of
  /// ParseKeywordPairFrom72, and {165, 167, 40, 269, 41} are the leading codes of
  /// ParseParenthesizedAlternatives.
  /// </summary>
  protected void ParseExpressionTail(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList1.MoveFrom(wayPoints);
      CyviNix.SyveVio.WayPointList wayPointList2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try
      {
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[9]{ 133, 103, 134, 67, 234, 253, 85, 34, 254 }))
        {
          this.AddWayNode(wayPoints, 0);
          this.ParseOperatorAlternatives(wayPoints);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[5]{ 165, 167, 40, 269, 41 }))
        {
          this.AddWayNode(wayPoints, 1);
          this.ParseParenthesizedAlternatives(wayPoints);
          // ParseOrderedSuffix runs on whatever states the parenthesized alternatives leave
          // behind, so the optional suffix can follow any of the three.
          this.ParseOrderedSuffix(wayPoints);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[2]{ 172, 72 }))
        {
          this.AddWayNode(wayPoints, 2);
          this.ParseKeywordPairFrom72(wayPoints);
          // The bracketed clause continues from the end states of both keyword alternatives, so it
          // can follow either 72 or 172.
          this.ParseBracketedClause(wayPoints);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(wayPointList2);
      }
      finally
      {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList2);
      }
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList1);
    }
  }

  /// <summary>
  /// Nine alternatives, each a single token except alternative 4, which needs 85 immediately
  /// followed by 196. The nine leading codes are the set ParseExpressionTail checks before it calls
  /// this rule.
  /// </summary>
  protected void ParseOperatorAlternatives(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList1.MoveFrom(wayPoints);
      CyviNix.SyveVio.WayPointList wayPointList2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try
      {
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 234 }))
        {
          this.AddWayNode(wayPoints, 0);
          this.Expect(wayPoints, 234);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 133 }))
        {
          this.AddWayNode(wayPoints, 1);
          this.Expect(wayPoints, 133);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 134 }))
        {
          this.AddWayNode(wayPoints, 2);
          this.Expect(wayPoints, 134);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 103 }))
        {
          this.AddWayNode(wayPoints, 3);
          this.Expect(wayPoints, 103);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 85 }))
        {
          this.AddWayNode(wayPoints, 4);
          this.Expect(wayPoints, 85);
          // Both tokens are required in this order. The other eight alternatives do not depend on
          // this path, because each one restarts from wayPointList1.
          this.Expect(wayPoints, 196);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 67 }))
        {
          this.AddWayNode(wayPoints, 5);
          this.Expect(wayPoints, 67);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 253 }))
        {
          this.AddWayNode(wayPoints, 6);
          this.Expect(wayPoints, 253);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 254 }))
        {
          this.AddWayNode(wayPoints, 7);
          this.Expect(wayPoints, 254);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 34 }))
        {
          this.AddWayNode(wayPoints, 8);
          this.Expect(wayPoints, 34);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(wayPointList2);
      }
      finally
      {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList2);
      }
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList1);
    }
  }

  /// <summary>
  /// Three alternatives: 167 with an optional trailing 271, 269 on its own, or a sequence that
  /// begins with 165, 40 or 41. The third guard lists 165 together with 40 and 41 because
  /// ParseOptionalParentheses can skip 165, which lets ParseParenthesisPair begin directly with 40
  /// or 41.
  /// </summary>
  protected void ParseParenthesizedAlternatives(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList1.MoveFrom(wayPoints);
      CyviNix.SyveVio.WayPointList wayPointList2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try
      {
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 167 }))
        {
          this.AddWayNode(wayPoints, 0);
          this.Expect(wayPoints, 167);
          this.ParseOptionalTrailingKeyword(wayPoints);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 269 }))
        {
          this.AddWayNode(wayPoints, 1);
          this.Expect(wayPoints, 269);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[3]{ 165, 40, 41 }))
        {
          this.AddWayNode(wayPoints, 2);
          // The order matters: the optional 165, then the required 40 or 41, then the optional
          // 271. Each call continues from the states the previous call produced.
          this.ParseOptionalParentheses(wayPoints);
          this.ParseParenthesisPair(wayPoints);
          this.ParseOptionalSuffixClause(wayPoints);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(wayPointList2);
      }
      finally
      {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList2);
      }
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList1);
    }
  }

  /// <summary>
  /// An optional single token 271. The entry state is copied and marked unconditionally as the skip
  /// path (node 0). The taken path (node 1) consumes 271 only when it is accepted. AddFrom then
  /// merges the skip path back in, so callers continue from either path. ParseOptionalSuffixClause
  /// has the same shape.
  /// </summary>
  protected void ParseOptionalTrailingKeyword(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList.CopyFrom(wayPoints);
      this.AddWayNode(wayPointList, 0);
      if (this.CheckLAToken(wayPoints, new int[1]{ 271 }))
      {
        this.AddWayNode(wayPoints, 1);
        this.Expect(wayPoints, 271);
      }
      wayPoints.AddFrom(wayPointList);
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
    }
  }

  /// <summary>
  /// An optional 165. Unlike ParseOptionalTrailingKeyword, the skip path is marked with node 0 only
  /// when 40 or 41 is accepted, and those are the tokens ParseParenthesisPair requires right after
  /// this call.
  /// </summary>
  protected void ParseOptionalParentheses(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList.CopyFrom(wayPoints);
      if (this.CheckLAToken(wayPointList, new int[2]{ 40, 41 }))
        this.AddWayNode(wayPointList, 0);
      if (this.CheckLAToken(wayPoints, new int[1]{ 165 }))
      {
        this.AddWayNode(wayPoints, 1);
        this.Expect(wayPoints, 165);
      }
      wayPoints.AddFrom(wayPointList);
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
    }
  }

  /// <summary>
  /// A required choice between token 40 (alternative 0) and token 41 (alternative 1). If neither is
  /// accepted, the result is empty.
  /// </summary>
  protected void ParseParenthesisPair(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList1.MoveFrom(wayPoints);
      CyviNix.SyveVio.WayPointList wayPointList2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try
      {
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 40 }))
        {
          this.AddWayNode(wayPoints, 0);
          this.Expect(wayPoints, 40);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 41 }))
        {
          this.AddWayNode(wayPoints, 1);
          this.Expect(wayPoints, 41);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(wayPointList2);
      }
      finally
      {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList2);
      }
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList1);
    }
  }

  /// <summary>
  /// The same optional-271 shape as ParseOptionalTrailingKeyword, with identical node numbers. It
  /// closes the third alternative of ParseParenthesizedAlternatives.
  /// </summary>
  protected void ParseOptionalSuffixClause(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList.CopyFrom(wayPoints);
      this.AddWayNode(wayPointList, 0);
      if (this.CheckLAToken(wayPoints, new int[1]{ 271 }))
      {
        this.AddWayNode(wayPoints, 1);
        this.Expect(wayPoints, 271);
      }
      wayPoints.AddFrom(wayPointList);
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
    }
  }

  /// <summary>
  /// An optional group of three tokens in fixed order: 307, 1, 308. The skip path is recorded
  /// unconditionally, so the group can be absent after any parenthesized alternative.
  /// </summary>
  protected void ParseOrderedSuffix(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList.CopyFrom(wayPoints);
      this.AddWayNode(wayPointList, 0);
      if (this.CheckLAToken(wayPoints, new int[1]{ 307 }))
      {
        this.AddWayNode(wayPoints, 1);
        this.Expect(wayPoints, 307);
        this.Expect(wayPoints, 1);
        this.Expect(wayPoints, 308);
      }
      wayPoints.AddFrom(wayPointList);
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
    }
  }

  /// <summary>
  /// A required choice between token 72 (alternative 0) and token 172 (alternative 1). Each is
  /// tried from the saved entry state, and both end states are kept when both are accepted.
  /// </summary>
  protected void ParseKeywordPairFrom72(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList1.MoveFrom(wayPoints);
      CyviNix.SyveVio.WayPointList wayPointList2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try
      {
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 72 }))
        {
          this.AddWayNode(wayPoints, 0);
          this.Expect(wayPoints, 72);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 172 }))
        {
          this.AddWayNode(wayPoints, 1);
          this.Expect(wayPoints, 172);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(wayPointList2);
      }
      finally
      {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList2);
      }
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList1);
    }
  }

  /// <summary>
  /// An optional group 307, 1, 308, like ParseOrderedSuffix, except that
  /// ParseClosingKeywordOptional may add a further part between the 1 and the closing 308. The skip
  /// path (node 0) is recorded unconditionally.
  /// </summary>
  protected void ParseBracketedClause(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList.CopyFrom(wayPoints);
      this.AddWayNode(wayPointList, 0);
      if (this.CheckLAToken(wayPoints, new int[1]{ 307 }))
      {
        this.AddWayNode(wayPoints, 1);
        this.Expect(wayPoints, 307);
        this.Expect(wayPoints, 1);
        // This call has to come before the closing Expect, because its optional part sits inside
        // the 307…308 pair.
        this.ParseClosingKeywordOptional(wayPoints);
        this.Expect(wayPoints, 308);
      }
      wayPoints.AddFrom(wayPointList);
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
    }
  }

  /// <summary>
  /// An optional pair 306 followed by 1. The skip path is marked only when 308 is accepted, which
  /// is the token ParseBracketedClause expects right after this call. For example, with 308 next,
  /// node 0 is recorded; with 306 next, the pair is consumed under node 1.
  /// </summary>
  protected void ParseClosingKeywordOptional(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList.CopyFrom(wayPoints);
      if (this.CheckLAToken(wayPointList, new int[1]{ 308 }))
        this.AddWayNode(wayPointList, 0);
      if (this.CheckLAToken(wayPoints, new int[1]{ 306 }))
      {
        this.AddWayNode(wayPoints, 1);
        this.Expect(wayPoints, 306);
        this.Expect(wayPoints, 1);
      }
      wayPoints.AddFrom(wayPointList);
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
    }
  }

  /// <summary>
  /// Three alternatives: token 320 alone; a term operand followed by 333; or a value expression
  /// with a name-list tail, guarded by a 39-code set. The 39-code set contains all nine shared
  /// codes. So for a token such as 27, the second and third guards both list it, and both
  /// alternatives may add end states to the result.
  /// </summary>
  protected void ParseStatementBody(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList1.MoveFrom(wayPoints);
      CyviNix.SyveVio.WayPointList wayPointList2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try
      {
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[1]{ 320 }))
        {
          this.AddWayNode(wayPoints, 0);
          this.Expect(wayPoints, 320);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[9]{ 27, 58, 159, 5, 153, 314, 248, 315, 4 }))
        {
          this.AddWayNode(wayPoints, 1);
          this.ParseTermOperand(wayPoints);
          this.Expect(wayPoints, 333);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[39]{ 327, 322, 323, 10, 315, 63, 287, 254, 205, 307, 4, 7, 27, 5, 194, 9, 2, 1, 317, 64, 334, 8, 325, 11, 265, 58, 153, 248, 253, 314, 6, 159, 318, 62, 331, 67, 171, 326, 332 }))
        {
          this.AddWayNode(wayPoints, 2);
          this.ParseValueExpression(wayPoints);
          // The name-list tail is optional and continues from every state that
          // ParseValueExpression leaves.
          this.ParseNameListTail(wayPoints);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(wayPointList2);
      }
      finally
      {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList2);
      }
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList1);
    }
  }

  /// <summary>
  /// An optional tail. The skip path (node 0) is recorded unconditionally, and the taken path runs
  /// when the 12-code set is accepted, parsing an alias clause and then a group prefix. Those 12
  /// codes are the 11 that ParseAliasClause uses for its skip path plus 21, the token it consumes.
  /// For example, with 21 next, ParseAliasClause takes 21; with 27 next, it records its skip path
  /// and ParseGroupPrefix continues from there.
  /// </summary>
  protected void ParseNameListTail(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList.CopyFrom(wayPoints);
      this.AddWayNode(wayPointList, 0);
      if (this.CheckLAToken(wayPoints, new int[12]{ 27, 58, 159, 8, 7, 5, 153, 314, 21, 248, 315, 4 }))
      {
        this.AddWayNode(wayPoints, 1);
        this.ParseAliasClause(wayPoints);
        this.ParseGroupPrefix(wayPoints);
      }
      wayPoints.AddFrom(wayPointList);
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
    }
  }

  /// <summary>
  /// An optional token 21. The skip path is marked only when one of the 11 other codes accepted by
  /// ParseNameListTail is next.
  /// </summary>
  protected void ParseAliasClause(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList.CopyFrom(wayPoints);
      if (this.CheckLAToken(wayPointList, new int[11]{ 27, 58, 159, 8, 7, 5, 153, 314, 248, 315, 4 }))
        this.AddWayNode(wayPointList, 0);
      if (this.CheckLAToken(wayPoints, new int[1]{ 21 }))
      {
        this.AddWayNode(wayPoints, 1);
        this.Expect(wayPoints, 21);
      }
      wayPoints.AddFrom(wayPointList);
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
    }
  }

  /// <summary>
  /// A repetition of predicates, each pass guarded by six codes and folded in through
  /// ListAddWithWayNode. Unlike ParseRepeatedItems, node 0 for the entry state is recorded without
  /// any check. The loop ends once wayPoints is empty, and the gathered states then replace
  /// wayPoints.
  /// </summary>
  protected void ParseRepeatedGroupItems(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList.CopyFrom(wayPoints);
      this.AddWayNode(wayPointList, 0);
      do
      {
        if (this.CheckLAToken(wayPoints, new int[6]{ 143, 129, 306, 139, 109, 219 }))
        {
          this.AddWayNode(wayPoints, 1);
          this.ParsePredicate2(wayPoints);
          this.ListAddWithWayNode(wayPointList, wayPoints, 0);
        }
      }
      while (wayPoints.Count != 0);
      wayPoints.MoveFrom(wayPointList);
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
    }
  }

  /// <summary>
  /// Three alternatives, the first available only when ServerVersion is at least 20. Alternatives 1
  /// and 2 share the same nine-code guard and both begin with ParseTermOperand, so both are
  /// explored for the same token. For example, with ServerVersion 19 and 307 next, alternative 0 is
  /// skipped and neither remaining guard lists 307, so the result ends empty.
  /// </summary>
  protected void ParseVersionedStatement(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList1.MoveFrom(wayPoints);
      CyviNix.SyveVio.WayPointList wayPointList2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try
      {
        wayPoints.CopyFrom(wayPointList1);
        // The version test wraps the token check, so on older servers node 0 is never recorded,
        // while the other alternatives keep the indices 1 and 2.
        if (this.ServerVersion >= 20)
        {
          if (this.CheckLAToken(wayPoints, new int[1]{ 307 }))
          {
            this.AddWayNode(wayPoints, 0);
            this.Expect(wayPoints, 307);
            this.ParseOrderedItems(wayPoints);
            this.Expect(wayPoints, 308);
            this.ParseOptionalListTail(wayPoints);
            wayPointList2.AddFrom(wayPoints);
          }
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[9]{ 27, 58, 159, 5, 153, 314, 248, 315, 4 }))
        {
          // After the operand, this path requires a term bracketed by 307 and 308 and then an
          // operand suffix.
          this.AddWayNode(wayPoints, 1);
          this.ParseTermOperand(wayPoints);
          this.Expect(wayPoints, 307);
          this.ParseTerm(wayPoints);
          this.Expect(wayPoints, 308);
          this.ParseOperandSuffix(wayPoints);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(wayPointList1);
        if (this.CheckLAToken(wayPoints, new int[9]{ 27, 58, 159, 5, 153, 314, 248, 315, 4 }))
        {
          // This path follows the operand directly with ParseOperandSuffixCopy. Because it
          // restarts from wayPointList1, it is explored alongside alternative 1 rather than
          // instead of it.
          this.AddWayNode(wayPoints, 2);
          this.ParseTermOperand(wayPoints);
          this.ParseOperandSuffixCopy(wayPoints);
          wayPointList2.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(wayPointList2);
      }
      finally
      {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList2);
      }
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList1);
    }
  }

  /// <summary>
  /// An optional comparison. The skip path (node 0) is recorded unconditionally, and the comparison
  /// is entered when the shared nine codes or 21 are accepted. It ends the first alternative of
  /// ParseVersionedStatement on servers at version 20 or later.
  /// </summary>
  protected void ParseOptionalListTail(CyviNix.SyveVio.WayPointList wayPoints)
  {
    if (wayPoints.Count == 0)
      return;
    CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
      wayPointList.CopyFrom(wayPoints);
      this.AddWayNode(wayPointList, 0);
      if (this.CheckLAToken(wayPoints, new int[10]{ 27, 58, 159, 5, 153, 314, 21, 248, 315, 4 }))
      {
        this.AddWayNode(wayPoints, 1);
        this.ParseComparison(wayPoints);
      }
      wayPoints.AddFrom(wayPointList);
    }
    finally
    {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
    }
  }
}
