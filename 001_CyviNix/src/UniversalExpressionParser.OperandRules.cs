/*
 * Parses operand and comparison rules by carrying a WayPointList of parse positions through each
 * rule instead of a single cursor. Choice rules move the incoming positions into a pooled list
 * named mark and test every alternative's first-token set with CheckLAToken. Each test restarts
 * from mark, and every surviving result is merged into a second pooled list, plus, which becomes
 * ctx on return, so alternatives whose sets overlap are all explored. Optional rules keep a copy
 * of the entry positions as the skip path and merge it with the path that consumed the optional
 * tokens. AddWayNode labels each path with the branch index it took, and every rule returns at
 * once when ctx is empty.
 */
namespace CyviNix.SyveVio
{

internal partial class UniversalExpressionParser : CyviNix.SyveVio.BaseParser
{
  /// <summary>
  /// Repetition rule: plus starts as a copy of the entry positions, which is the zero-repetition
  /// result. Each loop pass parses one cast operand followed by token 10 and folds the positions
  /// after it into plus under way node 0. The result is the union over zero, one or more
  /// repetitions.
  /// </summary>
  protected void ParseItemList(CyviNix.SyveVio.WayPointList ctx)
  {
    // With no positions there is nothing to extend, and returning here also avoids taking a pooled
    // list.
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      plus.CopyFrom(ctx);
      // The zero-repetition path is labelled way node 0 only when the next token could start an
      // item, using the same set that is tested inside the loop.
      if (CheckLAToken(plus, 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5))
      {
        AddWayNode(plus, 0);
      }
      // The loop's only exit is ctx becoming empty, so it relies on CheckLAToken, the operand
      // parse and Expect dropping positions that cannot go on.
      do
      {
        if (CheckLAToken(ctx, 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5))
        {
          AddWayNode(ctx, 1);
          ParseCastOperand(ctx);
          Expect(ctx, 10);
          // Positions reached after this repetition are added to plus under way node 0, and the
          // next pass works on whatever ctx still holds.
          ListAddWithWayNode(plus, ctx, 0);
        }
      }
      while (ctx.Count != 0);
      // ctx leaves with the results gathered for every repetition count, not only the last pass.
      ctx.MoveFrom(plus);
    } finally {
      // The list is returned in finally so it goes back to the pool even if a nested rule throws,
      // and plus must not be used after this.
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
    }
  }

  /// <summary>
  /// Two-way choice. Branch 0 takes an interval literal on the same first tokens as a ParseItemList
  /// item, and branch 1 takes a comparison tail. Both start from the saved entry positions, and
  /// their results are merged.
  /// </summary>
  protected void ParseSignedExpression(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList mark = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      // mark keeps the entry positions so that each alternative can start from them again, while
      // plus gathers where every matching alternative ends.
      mark.MoveFrom(ctx);
      CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5))
        {
          AddWayNode(ctx, 0);
          ParseIntervalLiteral(ctx);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        // This set is exactly the union of the five first-token sets tested in
        // ParseComparisonOperator3 (81–85, 87, 88–90, 92–100 and 103), so the two must change
        // together.
        if (CheckLAToken(ctx, 88, 94, 84, 97, 81, 83, 93, 85, 89, 90, 82, 95, 100, 103, 96, 92, 98, 99, 87))
        {
          AddWayNode(ctx, 1);
          ParseComparisonOperator3(ctx);
          plus.AddFrom(ctx);
        }
        ctx.MoveFrom(plus);
      } finally {
        // The inner list goes back first and mark follows in the outer finally, the reverse of the
        // order they were taken.
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
      }
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(mark);
    }
  }

  /// <summary>
  /// Five-way choice on disjoint first-token sets: a plain operator (81–85, 87), a 88–95 term, a
  /// 96–98 literal, a 99/100 range form and token 103. Because the sets do not overlap, a
  /// position's next token selects at most one branch.
  /// </summary>
  protected void ParseComparisonOperator3(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList mark = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      mark.MoveFrom(ctx);
      CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 83, 82, 84, 81, 87, 85))
        {
          AddWayNode(ctx, 0);
          ParseUnaryOperator2(ctx);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 92, 89, 93, 90, 88, 94, 95))
        {
          AddWayNode(ctx, 1);
          // Branch 1 chains the term with an optional 31 1 32 group, so 92 and 92 31 1 32 are both
          // accepted.
          ParseMultiplicativeTerm(ctx);
          ParseParenthesizedList(ctx);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 98, 96, 97))
        {
          AddWayNode(ctx, 2);
          // Branch 2 is one of 96–98 followed by an optional parenthesized subquery.
          ParseLiteralAlternatives(ctx);
          ParseParenthesizedSubquery(ctx);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 99, 100))
        {
          // Range form: 99 or 100, then an optional 31 1 32, then an optional 101 99 102. For
          // example, 99 31 1 32 101 99 102 uses all three parts, and 100 alone uses only the
          // first.
          AddWayNode(ctx, 3);
          ParseRangeOperator(ctx);
          ParseParenthesizedArgument(ctx);
          ParseBetweenClause(ctx);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 103))
        {
          AddWayNode(ctx, 4);
          // Token 103 is consumed here, and ParseFunctionCall then branches on the token that
          // follows it.
          Expect(ctx, 103);
          ParseFunctionCall(ctx);
          plus.AddFrom(ctx);
        }
        ctx.MoveFrom(plus);
      } finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
      }
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(mark);
    }
  }

  /// <summary>
  /// Six alternatives, labelled 0 to 5 in the order 81, 82, 83, 84, 85, 87.
  /// </summary>
  protected void ParseUnaryOperator2(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList mark = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      mark.MoveFrom(ctx);
      CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 81))
        {
          AddWayNode(ctx, 0);
          Expect(ctx, 81);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 82))
        {
          AddWayNode(ctx, 1);
          Expect(ctx, 82);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 83))
        {
          AddWayNode(ctx, 2);
          Expect(ctx, 83);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 84))
        {
          AddWayNode(ctx, 3);
          Expect(ctx, 84);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 85))
        {
          AddWayNode(ctx, 4);
          // Branch 4 is the only two-token form, so 85 must be directly followed by 86.
          Expect(ctx, 85);
          Expect(ctx, 86);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 87))
        {
          AddWayNode(ctx, 5);
          Expect(ctx, 87);
          plus.AddFrom(ctx);
        }
        ctx.MoveFrom(plus);
      } finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
      }
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(mark);
    }
  }

  /// <summary>
  /// Branch 0 opens on 88, 89 or 90 because its first part is optional: 88 starts
  /// ParseAdditiveOperand, while 89 or 90 skip it and begin the required ParseSignPrefix. Branches
  /// 1 to 4 begin with 92, 93, 94 and 95, and 93 and 94 may be followed by an optional 91.
  /// </summary>
  protected void ParseMultiplicativeTerm(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList mark = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      mark.MoveFrom(ctx);
      CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 89, 90, 88))
        {
          AddWayNode(ctx, 0);
          // For 88 89 91, ParseAdditiveOperand consumes 88, ParseSignPrefix takes 89 as way node
          // 0, and ParseEmptyAlternative takes 91 as way node 1. For 90 alone, both optional parts
          // are skipped.
          ParseAdditiveOperand(ctx);
          ParseSignPrefix(ctx);
          ParseEmptyAlternative(ctx);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 92))
        {
          AddWayNode(ctx, 1);
          Expect(ctx, 92);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 93))
        {
          AddWayNode(ctx, 2);
          Expect(ctx, 93);
          ParseNullableSuffix(ctx);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 94))
        {
          AddWayNode(ctx, 3);
          Expect(ctx, 94);
          ParseNotSuffix(ctx);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 95))
        {
          AddWayNode(ctx, 4);
          Expect(ctx, 95);
          plus.AddFrom(ctx);
        }
        ctx.MoveFrom(plus);
      } finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
      }
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(mark);
    }
  }

  /// <summary>
  /// Optional token 88. The taken path is labelled 1, and the skip path in plus is labelled 0 only
  /// when the next token is 89 or 90, which are the tokens ParseSignPrefix begins with.
  /// </summary>
  protected void ParseAdditiveOperand(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      plus.CopyFrom(ctx);
      if (CheckLAToken(plus, 89, 90))
      {
        AddWayNode(plus, 0);
      }
      if (CheckLAToken(ctx, 88))
      {
        AddWayNode(ctx, 1);
        Expect(ctx, 88);
      }
      // Both paths are merged rather than one being chosen, so the skip and consume paths both
      // carry on into the following rule.
      ctx.AddFrom(plus);
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
    }
  }

  /// <summary>
  /// Required choice between 89 (way node 0) and 90 (way node 1), with no empty branch.
  /// </summary>
  protected void ParseSignPrefix(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList mark = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      mark.MoveFrom(ctx);
      CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 89))
        {
          AddWayNode(ctx, 0);
          Expect(ctx, 89);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 90))
        {
          AddWayNode(ctx, 1);
          Expect(ctx, 90);
          plus.AddFrom(ctx);
        }
        ctx.MoveFrom(plus);
      } finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
      }
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(mark);
    }
  }

  /// <summary>
  /// Optional token 91. Unlike ParseAdditiveOperand, the skip path is labelled 0 and merged back
  /// without any lookahead check.
  /// </summary>
  protected void ParseEmptyAlternative(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      plus.CopyFrom(ctx);
      AddWayNode(plus, 0);
      if (CheckLAToken(ctx, 91))
      {
        AddWayNode(ctx, 1);
        Expect(ctx, 91);
      }
      ctx.AddFrom(plus);
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
    }
  }

  /// <summary>
  /// Same optional-91 shape as ParseEmptyAlternative, used after token 93 in
  /// ParseMultiplicativeTerm.
  /// </summary>
  protected void ParseNullableSuffix(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      plus.CopyFrom(ctx);
      AddWayNode(plus, 0);
      if (CheckLAToken(ctx, 91))
      {
        AddWayNode(ctx, 1);
        Expect(ctx, 91);
      }
      ctx.AddFrom(plus);
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
    }
  }

  /// <summary>
  /// Same optional-91 shape again, used after token 94 in ParseMultiplicativeTerm.
  /// </summary>
  protected void ParseNotSuffix(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      plus.CopyFrom(ctx);
      AddWayNode(plus, 0);
      if (CheckLAToken(ctx, 91))
      {
        AddWayNode(ctx, 1);
        Expect(ctx, 91);
      }
      ctx.AddFrom(plus);
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
    }
  }

  /// <summary>
  /// Optional group 31, 1, 32. The skip path is labelled 0 and merged back unconditionally, and the
  /// group path is labelled 1.
  /// </summary>
  protected void ParseParenthesizedList(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      plus.CopyFrom(ctx);
      AddWayNode(plus, 0);
      // Once 31 is seen, tokens 1 and 32 must follow in that order.
      if (CheckLAToken(ctx, 31))
      {
        AddWayNode(ctx, 1);
        Expect(ctx, 31);
        Expect(ctx, 1);
        Expect(ctx, 32);
      }
      ctx.AddFrom(plus);
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
    }
  }

  /// <summary>
  /// Required choice of one token among 96, 97 and 98, labelled 0, 1 and 2.
  /// </summary>
  protected void ParseLiteralAlternatives(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList mark = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      mark.MoveFrom(ctx);
      CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 96))
        {
          AddWayNode(ctx, 0);
          Expect(ctx, 96);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 97))
        {
          AddWayNode(ctx, 1);
          Expect(ctx, 97);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 98))
        {
          AddWayNode(ctx, 2);
          Expect(ctx, 98);
          plus.AddFrom(ctx);
        }
        ctx.MoveFrom(plus);
      } finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
      }
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(mark);
    }
  }

  /// <summary>
  /// Optional group made of 31 and 1, an optional 11 1 pair from ParseSubqueryTail, and then 32.
  /// For 31 1 11 1 32, both this rule and the tail take branch 1, and for 31 1 32 the tail takes
  /// its skip path.
  /// </summary>
  protected void ParseParenthesizedSubquery(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      plus.CopyFrom(ctx);
      AddWayNode(plus, 0);
      if (CheckLAToken(ctx, 31))
      {
        AddWayNode(ctx, 1);
        Expect(ctx, 31);
        Expect(ctx, 1);
        ParseSubqueryTail(ctx);
        Expect(ctx, 32);
      }
      ctx.AddFrom(plus);
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
    }
  }

  /// <summary>
  /// Optional pair 11, 1. The skip path is labelled 0 only when 32 follows, which is the closing
  /// token the caller expects next.
  /// </summary>
  protected void ParseSubqueryTail(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      plus.CopyFrom(ctx);
      if (CheckLAToken(plus, 32))
      {
        AddWayNode(plus, 0);
      }
      if (CheckLAToken(ctx, 11))
      {
        AddWayNode(ctx, 1);
        Expect(ctx, 11);
        Expect(ctx, 1);
      }
      ctx.AddFrom(plus);
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
    }
  }

  /// <summary>
  /// Required choice between 99 (way node 0) and 100 (way node 1).
  /// </summary>
  protected void ParseRangeOperator(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList mark = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      mark.MoveFrom(ctx);
      CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 99))
        {
          AddWayNode(ctx, 0);
          Expect(ctx, 99);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 100))
        {
          AddWayNode(ctx, 1);
          Expect(ctx, 100);
          plus.AddFrom(ctx);
        }
        ctx.MoveFrom(plus);
      } finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
      }
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(mark);
    }
  }

  /// <summary>
  /// Optional 31 1 32 group that follows the range operator in branch 3 of
  /// ParseComparisonOperator3.
  /// </summary>
  protected void ParseParenthesizedArgument(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      plus.CopyFrom(ctx);
      AddWayNode(plus, 0);
      if (CheckLAToken(ctx, 31))
      {
        AddWayNode(ctx, 1);
        Expect(ctx, 31);
        Expect(ctx, 1);
        Expect(ctx, 32);
      }
      ctx.AddFrom(plus);
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
    }
  }

  /// <summary>
  /// Optional three-token clause 101, 99, 102, where seeing 101 makes both following tokens
  /// required.
  /// </summary>
  protected void ParseBetweenClause(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      plus.CopyFrom(ctx);
      AddWayNode(plus, 0);
      if (CheckLAToken(ctx, 101))
      {
        AddWayNode(ctx, 1);
        Expect(ctx, 101);
        Expect(ctx, 99);
        Expect(ctx, 102);
      }
      ctx.AddFrom(plus);
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
    }
  }

  /// <summary>
  /// The two first-token sets overlap. A position whose next token is 71–75 passes both checks, so
  /// it is run through the aggregate form (followed by 104 and a window spec) and through
  /// ParseNullValue, and both results are merged. Only 105 leads to branch 1 alone.
  /// </summary>
  protected void ParseFunctionCall(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList mark = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      mark.MoveFrom(ctx);
      CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 73, 71, 72, 75, 74))
        {
          AddWayNode(ctx, 0);
          ParseAggregateCall(ctx);
          Expect(ctx, 104);
          ParseWindowSpec(ctx);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 105, 73, 71, 72, 75, 74))
        {
          AddWayNode(ctx, 1);
          ParseNullValue(ctx);
          plus.AddFrom(ctx);
        }
        ctx.MoveFrom(plus);
      } finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
      }
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(mark);
    }
  }

  /// <summary>
  /// Optional 31 1 32 group, with the skip path labelled 0 and the group path labelled 1.
  /// </summary>
  protected void ParseBracketedValue(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      plus.CopyFrom(ctx);
      AddWayNode(plus, 0);
      if (CheckLAToken(ctx, 31))
      {
        AddWayNode(ctx, 1);
        Expect(ctx, 31);
        Expect(ctx, 1);
        Expect(ctx, 32);
      }
      ctx.AddFrom(plus);
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
    }
  }

  /// <summary>
  /// Choice between a date literal on 71–75 (branch 0) and token 105 with an optional parenthesized
  /// suffix (branch 1). The two sets do not overlap.
  /// </summary>
  protected void ParseKeywordChoice(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList mark = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      mark.MoveFrom(ctx);
      CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 73, 71, 72, 75, 74))
        {
          AddWayNode(ctx, 0);
          ParseDateLiteral(ctx);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 105))
        {
          AddWayNode(ctx, 1);
          Expect(ctx, 105);
          ParseAliasSuffix(ctx);
          plus.AddFrom(ctx);
        }
        ctx.MoveFrom(plus);
      } finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
      }
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(mark);
    }
  }

  /// <summary>
  /// Optional 31 1 32 group that may follow token 105 in ParseKeywordChoice.
  /// </summary>
  protected void ParseAliasSuffix(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      plus.CopyFrom(ctx);
      AddWayNode(plus, 0);
      if (CheckLAToken(ctx, 31))
      {
        AddWayNode(ctx, 1);
        Expect(ctx, 31);
        Expect(ctx, 1);
        Expect(ctx, 32);
      }
      ctx.AddFrom(plus);
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
    }
  }

  /// <summary>
  /// Same first-token split as ParseKeywordChoice, but each branch adds an optional trailing group.
  /// That group is 31 1 32 after the date literal, or 31 1, an optional 11 1 pair and then 32 after
  /// token 105.
  /// </summary>
  protected void ParseJoinOrderChoice(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList mark = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      mark.MoveFrom(ctx);
      CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 73, 71, 72, 75, 74))
        {
          AddWayNode(ctx, 0);
          ParseDateLiteral(ctx);
          ParseParenthesizedTail(ctx);
          plus.AddFrom(ctx);
        }
        ctx.CopyFrom(mark);
        if (CheckLAToken(ctx, 105))
        {
          AddWayNode(ctx, 1);
          Expect(ctx, 105);
          ParseTrailingGroup(ctx);
          plus.AddFrom(ctx);
        }
        ctx.MoveFrom(plus);
      } finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
      }
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(mark);
    }
  }

  /// <summary>
  /// Optional 31 1 32 group that follows the date literal in branch 0 of ParseJoinOrderChoice.
  /// </summary>
  protected void ParseParenthesizedTail(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      plus.CopyFrom(ctx);
      AddWayNode(plus, 0);
      if (CheckLAToken(ctx, 31))
      {
        AddWayNode(ctx, 1);
        Expect(ctx, 31);
        Expect(ctx, 1);
        Expect(ctx, 32);
      }
      ctx.AddFrom(plus);
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
    }
  }

  /// <summary>
  /// Optional group of 31, 1, an optional 11 1 pair and 32, the same shape as
  /// ParseParenthesizedSubquery.
  /// </summary>
  protected void ParseTrailingGroup(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      plus.CopyFrom(ctx);
      AddWayNode(plus, 0);
      if (CheckLAToken(ctx, 31))
      {
        AddWayNode(ctx, 1);
        Expect(ctx, 31);
        Expect(ctx, 1);
        ParseOptionalTypeSuffix(ctx);
        Expect(ctx, 32);
      }
      ctx.AddFrom(plus);
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
    }
  }

  /// <summary>
  /// Optional pair 11, 1, whose skip path is labelled 0 only when 32 follows, matching the 32 that
  /// ParseTrailingGroup expects next.
  /// </summary>
  protected void ParseOptionalTypeSuffix(CyviNix.SyveVio.WayPointList ctx)
  {
    if (ctx.Count == 0) return;

    CyviNix.SyveVio.WayPointList plus = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try {
      plus.CopyFrom(ctx);
      if (CheckLAToken(plus, 32))
      {
        AddWayNode(plus, 0);
      }
      if (CheckLAToken(ctx, 11))
      {
        AddWayNode(ctx, 1);
        Expect(ctx, 11);
        Expect(ctx, 1);
      }
      ctx.AddFrom(plus);
    } finally {
      CyviNix.SyveVio.Helpers.WayPointListCache.Put(plus);
    }
  }
}
}
