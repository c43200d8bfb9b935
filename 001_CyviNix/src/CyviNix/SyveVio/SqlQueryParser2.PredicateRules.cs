/*
 * Grammar rules that extend every live parse path at once. Each method takes a WayPointList of
 * paths and leaves in it the paths its rule could reach. Three shapes recur. Optional parts copy
 * the input into a pooled list tagged with a skip node, then merge it back after trying the taken
 * branch. Repetitions loop and collect each pass's results until the working list runs empty.
 * Choices save the input, replay it into each branch guarded by CheckLAToken, and gather what the
 * branches produce; the shared fStrictLogicalExpressions flag switches off some of these branches.
 */
using CyviNix.SyveVio.Helpers;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio {
internal partial class SqlQueryParser2: BaseParser
{

  #region Code from section member_methods

  /// <summary>
  /// Optional part. Paths that skip it are tagged with node 0. Paths whose lookahead is in the
  /// large set take node 1, run ParseDirectiveList and then any number of ParseOrTail repetitions.
  /// Both groups end up in way.
  /// </summary>
  protected void ParseOrChain(WayPointList way)
  {
    // An empty list means no path is left to extend, so there is nothing to do; every method here
    // starts with this test.
    if (way.Count == 0)
      return;

    // Pooled list; the finally block hands it back to WayPointListCache even if a called rule
    // throws.
    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      // The snapshot is taken before way is advanced, so the skip path starts from the same place
      // as the taken one.
      tempWay.CopyFrom(way);
      AddWayNode(tempWay, 0);
      if (CheckLAToken(way, new int[] { 221, 20, 267, 16, 8, 273, 183, 23, 146, 17, 269, 255, 15, 252, 275, 230, 258, 177, 171, 69, 246, 117, 3, 265, 165, 182, 276, 185, 103, 95, 132, 209, 248, 220, 160, 216, 110, 178, 4, 280, 260, 245, 7, 174, 250, 186, 46, 9, 184, 19, 243, 259, 12, 2, 270, 247, 135, 217, 262, 193, 157, 279, 168, 278, 92, 253, 199, 161, 13, 115, 277, 256, 266, 172, 14, 10, 139, 219, 175, 264, 261, 271, 225, 251, 6, 119, 274, 257, 254, 238, 154, 11, 18, 166, 272, 1, 5, 82, 263, 249, 268, 240 }))
      {
        AddWayNode(way, 1);
        ParseDirectiveList(way);
        ParseOrTail(way);
      }

      // Merging keeps skip paths and taken paths side by side instead of choosing between them.
      way.AddFrom(tempWay);
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Zero or more repetitions of token 131 followed by ParseDirectiveList.
  /// </summary>
  protected void ParseOrTail(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.CopyFrom(way);
      // This copy, tagged with node 0, stands for zero repetitions.
      AddWayNode(tempWay, 0);
      // Each pass extends way by one more repetition. The loop ends only when way has no paths
      // left, so it relies on the calls inside to shed paths that cannot go on.
      do
      {
        if (CheckLAToken(way, new int[] { 131 }))
        {
          AddWayNode(way, 1);
          Expect(way, 131);
          ParseDirectiveList(way);
          // This pass's paths go into tempWay under node 0, so stopping after any count stays
          // open. For example, with two repetitions in the input, tempWay ends holding the zero-,
          // one- and two-repetition paths.
          ListAddWithWayNode(tempWay, way, 0);
        }
      } while (way.Count != 0);

      // The loop only exits with way.Count at zero, so way receives exactly the collected results.
      way.MoveFrom(tempWay);
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Same loop as ParseOrTail, but with ParseItem after each 131.
  /// </summary>
  protected void ParseAlternativeTail(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.CopyFrom(way);
      AddWayNode(tempWay, 0);
      do
      {
        if (CheckLAToken(way, new int[] { 131 }))
        {
          AddWayNode(way, 1);
          Expect(way, 131);
          ParseItem(way);
          ListAddWithWayNode(tempWay, way, 0);
        }
      } while (way.Count != 0);

      way.MoveFrom(tempWay);
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Same loop shape, with token 25 followed by ParseQualifiedName on each pass.
  /// </summary>
  protected void ParseAndTail(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.CopyFrom(way);
      AddWayNode(tempWay, 0);
      do
      {
        if (CheckLAToken(way, new int[] { 25 }))
        {
          AddWayNode(way, 1);
          Expect(way, 25);
          ParseQualifiedName(way);
          ListAddWithWayNode(tempWay, way, 0);
        }
      } while (way.Count != 0);

      way.MoveFrom(tempWay);
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Choice between two branches. The input is parked in tempWay and each branch restarts from a
  /// copy, so both can succeed; their results are pooled in tempWay1.
  /// </summary>
  protected void ParseNegatablePredicate(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.MoveFrom(way);
      // Second pooled list for branch results; its own finally returns it before the outer one
      // returns tempWay.
      WayPointList tempWay1 = WayPointListCache.Get();
      try
      {
        way.CopyFrom(tempWay);
        // Branch 0 takes 80 and then ParseQualifiedName. It also needs CheckLA2NotToken to pass
        // for 70, 30 and 60, the kinds ParseRelationalTail expects after its own optional 80.
        if (CheckLA2NotToken(way, new int[] { 70, 30, 60 }))
        {
          if (CheckLAToken(way, new int[] { 80 }))
          {
            AddWayNode(way, 0);
            Expect(way, 80);
            ParseQualifiedName(way);
            tempWay1.AddFrom(way);
          }
        }

        way.CopyFrom(tempWay);
        // This set also holds 80, so input starting with 80 can enter both branches and both
        // results are kept.
        if (CheckLAToken(way, new int[] { 272, 221, 20, 267, 16, 19, 8, 273, 183, 23, 15, 165, 275, 17, 285, 269, 255, 247, 252, 260, 174, 230, 258, 177, 171, 69, 246, 117, 287, 3, 265, 284, 182, 276, 185, 103, 95, 132, 240, 209, 248, 220, 160, 30, 216, 110, 147, 254, 280, 4, 245, 7, 238, 250, 186, 46, 9, 50, 184, 119, 146, 243, 256, 259, 12, 2, 270, 157, 135, 217, 13, 193, 268, 163, 279, 278, 92, 288, 253, 199, 161, 115, 277, 263, 266, 172, 14, 10, 225, 139, 60, 219, 283, 286, 175, 264, 261, 271, 249, 251, 6, 274, 257, 80, 154, 11, 18, 70, 166, 262, 1, 5, 82, 178, 68, 282, 281 }))
        {
          AddWayNode(way, 1);
          ParseCastExpression(way);
          tempWay1.AddFrom(way);
        }

        // Only paths added by a matching branch reach way.
        way.MoveFrom(tempWay1);
      }
      finally
      {
        WayPointListCache.Put(tempWay1);
      }
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Four alternatives: ParseTableReference2 between 132 and 133; an optional comparison with a
  /// relational tail; 50 with a parenthesized ParseWayPointOptional; 163 with a parenthesized
  /// ParseUnaryOperator.
  /// </summary>
  protected void ParsePredicate(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.MoveFrom(way);
      WayPointList tempWay1 = WayPointListCache.Get();
      try
      {
        way.CopyFrom(tempWay);
        // 132 is also in the second branch's set, so input opening with 132 is tried both ways.
        if (CheckLAToken(way, new int[] { 132 }))
        {
          AddWayNode(way, 0);
          Expect(way, 132);
          ParseTableReference2(way);
          Expect(way, 133);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 272, 221, 20, 267, 16, 19, 8, 273, 183, 23, 15, 275, 17, 285, 269, 255, 247, 252, 260, 174, 230, 258, 177, 171, 69, 246, 117, 287, 3, 265, 165, 182, 276, 185, 103, 95, 132, 240, 209, 248, 220, 160, 30, 216, 110, 147, 254, 280, 4, 245, 7, 238, 250, 186, 46, 9, 184, 119, 146, 243, 256, 259, 12, 2, 270, 157, 135, 217, 13, 193, 268, 279, 278, 92, 288, 253, 199, 161, 115, 277, 263, 266, 172, 14, 10, 225, 139, 60, 219, 283, 286, 175, 264, 261, 271, 249, 251, 6, 274, 284, 257, 80, 154, 11, 18, 70, 166, 262, 1, 5, 82, 178, 68, 282, 281 }))
        {
          AddWayNode(way, 1);
          // ParseOptionalComparison can succeed without consuming anything, which lets a predicate
          // start directly at ParseRelationalTail.
          ParseOptionalComparison(way);
          ParseRelationalTail(way);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 50 }))
        {
          // Branch numbers 0 to 3 passed to AddWayNode record which alternative each path took.
          AddWayNode(way, 2);
          Expect(way, 50);
          Expect(way, 132);
          ParseWayPointOptional(way);
          Expect(way, 133);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 163 }))
        {
          AddWayNode(way, 3);
          Expect(way, 163);
          Expect(way, 132);
          ParseUnaryOperator(way);
          Expect(way, 133);
          tempWay1.AddFrom(way);
        }

        way.MoveFrom(tempWay1);
      }
      finally
      {
        WayPointListCache.Put(tempWay1);
      }
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Two alternatives: an empty one, or ParseItem.
  /// </summary>
  protected void ParseOptionalComparison(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.MoveFrom(way);
      WayPointList tempWay1 = WayPointListCache.Get();
      try
      {
        way.CopyFrom(tempWay);
        // The empty branch is allowed only in non-strict mode. The next kind must also be one of
        // the 14 that open a ParseRelationalTail branch: 147, 281 to 288, 68, and 70, 30, 60, 80.
        // Nothing is consumed, so the path goes straight on to ParseRelationalTail, which
        // ParsePredicate calls next.
        if (!fStrictLogicalExpressions && CheckLAToken(way, new int[] { 284, 68, 285, 60, 283, 147, 288, 30, 70, 282, 80, 286, 287, 281 }))
        {
          AddWayNode(way, 0);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 221, 20, 267, 16, 8, 273, 183, 166, 146, 17, 269, 255, 15, 252, 275, 230, 258, 177, 171, 69, 246, 117, 3, 265, 165, 182, 276, 185, 103, 95, 132, 209, 248, 220, 160, 216, 110, 4, 280, 260, 245, 7, 174, 250, 186, 46, 9, 184, 19, 243, 256, 259, 12, 2, 270, 247, 135, 217, 262, 193, 157, 279, 278, 92, 253, 199, 23, 161, 13, 115, 277, 263, 266, 172, 14, 10, 225, 139, 219, 175, 264, 261, 271, 249, 251, 6, 119, 274, 257, 238, 154, 11, 18, 254, 272, 1, 5, 82, 178, 268, 240 }))
        {
          AddWayNode(way, 1);
          ParseItem(way);
          tempWay1.AddFrom(way);
        }

        way.MoveFrom(tempWay1);
      }
      finally
      {
        WayPointListCache.Put(tempWay1);
      }
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Six alternatives that follow the left operand, numbered 0 to 5.
  /// </summary>
  protected void ParseRelationalTail(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.MoveFrom(way);
      WayPointList tempWay1 = WayPointListCache.Get();
      try
      {
        way.CopyFrom(tempWay);
        // Token 147 followed by ParseOrderDirection, only in non-strict mode. 147 is also in the
        // next branch's set, so in non-strict mode both paths are kept.
        if (!fStrictLogicalExpressions && CheckLAToken(way, new int[] { 147 }))
        {
          AddWayNode(way, 0);
          Expect(way, 147);
          ParseOrderDirection(way);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        // These nine kinds are exactly the ones ParseComparisonOperator accepts one by one.
        if (CheckLAToken(way, new int[] { 284, 285, 283, 147, 288, 282, 286, 287, 281 }))
        {
          AddWayNode(way, 1);
          ParseCaseExpression(way);
          ParseNullableSuffix(way);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        // 68, an optional 80, then 82. ParseOptionalAlias keeps its skip path only when 82 comes
        // next.
        if (CheckLAToken(way, new int[] { 68 }))
        {
          AddWayNode(way, 2);
          Expect(way, 68);
          ParseOptionalAlias(way);
          Expect(way, 82);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        // Each of the last three sets pairs the required keyword with 80, because the optional
        // part before it may start with 80. For input 80 70, ParseOptionalNot takes 80 and Expect
        // takes 70; for input 70, the skip path reaches Expect directly.
        if (CheckLAToken(way, new int[] { 70, 80 }))
        {
          AddWayNode(way, 3);
          ParseOptionalNot(way);
          Expect(way, 70);
          ParseItem(way);
          ParseOptionalEscapeClause(way);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 30, 80 }))
        {
          AddWayNode(way, 4);
          // 30, then an item, 25 and another item.
          ParseOptionalAll(way);
          Expect(way, 30);
          ParseItem(way);
          Expect(way, 25);
          ParseItem(way);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 60, 80 }))
        {
          AddWayNode(way, 5);
          ParseOptionalSome(way);
          Expect(way, 60);
          ParseItem(way);
          tempWay1.AddFrom(way);
        }

        way.MoveFrom(tempWay1);
      }
      finally
      {
        WayPointListCache.Put(tempWay1);
      }
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Either 160 or 161. Any other kind adds nothing to tempWay1, so the 147 path in
  /// ParseRelationalTail gets no result back.
  /// </summary>
  protected void ParseOrderDirection(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.MoveFrom(way);
      WayPointList tempWay1 = WayPointListCache.Get();
      try
      {
        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 160 }))
        {
          AddWayNode(way, 0);
          Expect(way, 160);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 161 }))
        {
          AddWayNode(way, 1);
          Expect(way, 161);
          tempWay1.AddFrom(way);
        }

        way.MoveFrom(tempWay1);
      }
      finally
      {
        WayPointListCache.Put(tempWay1);
      }
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Either ParseItem or ParseParenthesizedTuple. The second set, 26, 23 and 164, is the three
  /// kinds ParseNullTest accepts.
  /// </summary>
  protected void ParseNullableSuffix(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.MoveFrom(way);
      WayPointList tempWay1 = WayPointListCache.Get();
      try
      {
        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 221, 20, 267, 16, 8, 273, 183, 166, 146, 17, 269, 255, 15, 252, 275, 230, 258, 177, 171, 69, 246, 117, 3, 265, 165, 182, 276, 185, 103, 95, 132, 209, 248, 220, 160, 216, 110, 4, 280, 260, 245, 7, 174, 250, 186, 46, 9, 184, 19, 243, 256, 259, 12, 2, 270, 247, 135, 217, 262, 193, 157, 279, 278, 92, 253, 199, 23, 161, 13, 115, 277, 263, 266, 172, 14, 10, 225, 139, 219, 175, 264, 261, 271, 249, 251, 6, 119, 274, 257, 238, 154, 11, 18, 254, 272, 1, 5, 82, 178, 268, 240 }))
        {
          AddWayNode(way, 0);
          ParseItem(way);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 26, 23, 164 }))
        {
          AddWayNode(way, 1);
          ParseParenthesizedTuple(way);
          tempWay1.AddFrom(way);
        }

        way.MoveFrom(tempWay1);
      }
      finally
      {
        WayPointListCache.Put(tempWay1);
      }
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Optional 80. The skip path, under node 0, is kept only when the lookahead is 82, the kind
  /// ParseRelationalTail expects right after this call. Skipping is therefore offered only where it
  /// can continue.
  /// </summary>
  protected void ParseOptionalAlias(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.CopyFrom(way);
      if (CheckLAToken(tempWay, new int[] { 82 }))
        AddWayNode(tempWay, 0);

      if (CheckLAToken(way, new int[] { 80 }))
      {
        AddWayNode(way, 1);
        Expect(way, 80);
      }

      way.AddFrom(tempWay);
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Optional 80, with the skip path kept only when 70 follows, matching the Expect on 70 in
  /// ParseRelationalTail.
  /// </summary>
  protected void ParseOptionalNot(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.CopyFrom(way);
      if (CheckLAToken(tempWay, new int[] { 70 }))
        AddWayNode(tempWay, 0);

      if (CheckLAToken(way, new int[] { 80 }))
      {
        AddWayNode(way, 1);
        Expect(way, 80);
      }

      way.AddFrom(tempWay);
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Optional 162 followed by ParseItem. Unlike the optional-keyword rules, the skip path here is
  /// kept whatever comes next.
  /// </summary>
  protected void ParseOptionalEscapeClause(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.CopyFrom(way);
      AddWayNode(tempWay, 0);
      if (CheckLAToken(way, new int[] { 162 }))
      {
        AddWayNode(way, 1);
        Expect(way, 162);
        ParseItem(way);
      }

      way.AddFrom(tempWay);
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Optional 80, with the skip path kept only before 30, which ParseRelationalTail expects next.
  /// </summary>
  protected void ParseOptionalAll(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.CopyFrom(way);
      if (CheckLAToken(tempWay, new int[] { 30 }))
        AddWayNode(tempWay, 0);

      if (CheckLAToken(way, new int[] { 80 }))
      {
        AddWayNode(way, 1);
        Expect(way, 80);
      }

      way.AddFrom(tempWay);
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Optional 80, with the skip path kept only before 60, which ParseRelationalTail expects next.
  /// </summary>
  protected void ParseOptionalSome(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.CopyFrom(way);
      if (CheckLAToken(tempWay, new int[] { 60 }))
        AddWayNode(tempWay, 0);

      if (CheckLAToken(way, new int[] { 80 }))
      {
        AddWayNode(way, 1);
        Expect(way, 80);
      }

      way.AddFrom(tempWay);
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Nine single-token alternatives: 147 and then 281 to 288, tagged 0 to 8 in that order.
  /// </summary>
  protected void ParseComparisonOperator(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.MoveFrom(way);
      WayPointList tempWay1 = WayPointListCache.Get();
      try
      {
        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 147 }))
        {
          AddWayNode(way, 0);
          Expect(way, 147);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 281 }))
        {
          AddWayNode(way, 1);
          Expect(way, 281);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 282 }))
        {
          AddWayNode(way, 2);
          Expect(way, 282);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 283 }))
        {
          AddWayNode(way, 3);
          Expect(way, 283);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 284 }))
        {
          AddWayNode(way, 4);
          Expect(way, 284);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 285 }))
        {
          AddWayNode(way, 5);
          Expect(way, 285);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 286 }))
        {
          AddWayNode(way, 6);
          Expect(way, 286);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 287 }))
        {
          AddWayNode(way, 7);
          Expect(way, 287);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 288 }))
        {
          AddWayNode(way, 8);
          Expect(way, 288);
          tempWay1.AddFrom(way);
        }

        way.MoveFrom(tempWay1);
      }
      finally
      {
        WayPointListCache.Put(tempWay1);
      }
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Three single-token alternatives, 23, 164 and 26, tagged 0 to 2.
  /// </summary>
  protected void ParseNullTest(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.MoveFrom(way);
      WayPointList tempWay1 = WayPointListCache.Get();
      try
      {
        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 23 }))
        {
          AddWayNode(way, 0);
          Expect(way, 23);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 164 }))
        {
          AddWayNode(way, 1);
          Expect(way, 164);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 26 }))
        {
          AddWayNode(way, 2);
          Expect(way, 26);
          tempWay1.AddFrom(way);
        }

        way.MoveFrom(tempWay1);
      }
      finally
      {
        WayPointListCache.Put(tempWay1);
      }
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }


  /// <summary>
  /// Two alternatives. 132 appears in both sets, so input starting with 132 is tried as
  /// ParseWayPointOptional and also as ParseInPredicate.
  /// </summary>
  protected void ParseExistsOrUnary(WayPointList way)
  {
    if (way.Count == 0)
      return;

    WayPointList tempWay = WayPointListCache.Get();
    try
    {
      tempWay.MoveFrom(way);
      WayPointList tempWay1 = WayPointListCache.Get();
      try
      {
        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 127, 132, 101 }))
        {
          AddWayNode(way, 0);
          ParseWayPointOptional(way);
          tempWay1.AddFrom(way);
        }

        way.CopyFrom(tempWay);
        if (CheckLAToken(way, new int[] { 221, 20, 267, 16, 8, 273, 183, 166, 146, 17, 269, 255, 15, 252, 275, 230, 258, 177, 171, 69, 246, 117, 3, 265, 165, 182, 276, 185, 103, 95, 132, 209, 248, 220, 160, 216, 110, 4, 280, 260, 245, 7, 174, 250, 186, 46, 9, 184, 19, 243, 256, 259, 12, 2, 270, 247, 135, 217, 262, 193, 157, 279, 278, 92, 253, 199, 23, 161, 13, 115, 277, 263, 266, 172, 14, 10, 225, 139, 219, 175, 264, 261, 271, 249, 251, 6, 119, 274, 257, 238, 154, 11, 18, 254, 272, 1, 5, 82, 178, 268, 240 }))
        {
          AddWayNode(way, 1);
          ParseInPredicate(way);
          tempWay1.AddFrom(way);
        }

        way.MoveFrom(tempWay1);
      }
      finally
      {
        WayPointListCache.Put(tempWay1);
      }
    }
    finally
    {
      WayPointListCache.Put(tempWay);
    }
  }

  #endregion Code from section member_methods

}
}
