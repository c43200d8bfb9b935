/*
 * Walks a set of parse paths (a WayPointList) through grammar rules written as fixed token
 * numbers, changing the list in place rather than returning a value. A choice method keeps the
 * incoming ways in a pooled list and rebuilds each alternative from them. It then merges all
 * alternatives that pass their CheckLAToken test, so more than one branch can survive at once. An
 * optional method copies the ways for a skip branch, runs the taken branch on the original list
 * and appends the skip copy at the end. Every pooled list from WayPointListCache is returned in a
 * finally block, even if a call inside throws.
 */
using System.Runtime.CompilerServices;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

#pragma warning disable 1591

internal partial class ExpressionParser : BaseParser
{
  /// <summary>
  /// A two-way choice between token 2 and token 3. Each alternative starts again from the saved
  /// incoming ways, and the ways of each matching alternative are added to results. For example, if
  /// CheckLAToken passes only for 3, ways ends up holding just the branch marked with index 1.
  /// </summary>
  protected void ParseOpenCloseChoice(WayPointList ways)
  {
    // With no ways left there is no path to extend, so the method returns before taking anything
    // from the cache.
    if (ways.Count == 0)
      return;
    // Lists from WayPointListCache must go back through Put, so every Get is paired with a finally
    // block.
    WayPointList saved = WayPointListCache.Get();
    try
    {
      // saved now holds the ways as they were on entry, and each alternative below is rebuilt from
      // it.
      saved.MoveFrom(ways);
      // Gathers the ways of every alternative that passes its test, and becomes the new content of
      // ways at the end.
      WayPointList results = WayPointListCache.Get();
      try
      {
        // Resets ways to the entry state, because CheckLAToken, AddWayNode and Expect below all
        // act on this same list.
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            2
          }))
        {
          // The second argument is the index of the alternative, counted from 0 in the order the
          // alternatives appear.
          AddWayNode(ways, 0);
          Expect(ways, 2);
          results.AddFrom(ways);
        }
        // Without this reset, the second alternative would start from the ways left behind by the
        // first one rather than from the entry state.
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            3
          }))
        {
          AddWayNode(ways, 1);
          Expect(ways, 3);
          results.AddFrom(ways);
        }
        // ways becomes the merged results. If neither alternative passed, results is empty and so
        // is ways, and later methods then return at their empty check.
        ways.MoveFrom(results);
      }
      finally
      {
        // results came from the cache after saved, so it goes back first, in the finally nested
        // inside the one for saved.
        WayPointListCache.Put(results);
      }
    }
    finally
    {
      WayPointListCache.Put(saved);
    }
  }

  /// <summary>
  /// An optional part: a skip branch, marked 0, kept when the test for 42 passes, and a taken
  /// branch, marked 1, of token 183 followed by ParseOpenCloseChoiceRest.
  /// </summary>
  protected void ParseOptionalPrefixedGroup(WayPointList ways)
  {
    if (ways.Count == 0) return;

    // Holds the skip branch while ways itself is advanced through the optional part.
    WayPointList engineList_1 = WayPointListCache.Get();
    try
    {
      // The copy is made before ways is changed, so the skip branch starts from the same state as
      // the taken branch.
      engineList_1.CopyFrom(ways);

      // The skip branch is tested against 42 on its own copy, so this test does not touch ways.
      if (CheckLAToken(engineList_1, new int[] {
        42
      }))
      {
        AddWayNode(engineList_1, 0);
      }

      // The taken branch runs on ways only when the test for 183 passes.
      if (CheckLAToken(ways, new int[] {
        183
      }))
      {
        AddWayNode(ways, 1);
        Expect(ways, 183);
        ParseOpenCloseChoiceRest(ways);
      }

      // The skip ways are appended after the taken ways, so both paths go on together. For
      // example, if both tests pass, ways leaves with a path through 183 and a path marked 0 that
      // consumed nothing here.
      ways.AddFrom(engineList_1);
    }
    finally
    {
      WayPointListCache.Put(engineList_1);
    }
  }

  /// <summary>
  /// The same choice of 2 or 3 as ParseOpenCloseChoice, with the alternatives marked 0 and 1. It is
  /// reached after 183 in ParseOptionalPrefixedGroup.
  /// </summary>
  protected void ParseOpenCloseChoiceRest(WayPointList ways)
  {
    if (ways.Count == 0)
      return;
    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            2
          }))
        {
          AddWayNode(ways, 0);
          Expect(ways, 2);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            3
          }))
        {
          AddWayNode(ways, 1);
          Expect(ways, 3);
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
  /// An optional 41, 2, 42 run, whose skip branch is not tested at all.
  /// </summary>
  protected void ParseParenthesizedTriple(WayPointList ways)
  {
    if (ways.Count == 0) return;

    WayPointList engineList_1 = WayPointListCache.Get();
    try
    {
      engineList_1.CopyFrom(ways);
      // The skip branch is marked with no CheckLAToken test, so every incoming way also survives
      // as a path that consumed nothing here.
      AddWayNode(engineList_1, 0);
      if (CheckLAToken(ways, new int[] {
        41
      }))
      {
        AddWayNode(ways, 1);
        // The three Expect calls run in this order on the same ways, after the test for 41 has
        // passed.
        Expect(ways, 41);
        Expect(ways, 2);
        Expect(ways, 42);
      }
      ways.AddFrom(engineList_1);
    }
    finally
    {
      WayPointListCache.Put(engineList_1);
    }
  }

  /// <summary>
  /// A three-way choice. Alternative 0 consumes no token and is kept when the test for 3 or 2
  /// passes. Alternatives 1 and 2 each expect a single token, 76 or 77.
  /// </summary>
  protected void ParseThreeWayChoice(WayPointList ways)
  {
    if (ways.Count == 0)
      return;
    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            3,
            2
          }))
        {
          // No Expect follows, so this branch only marks the ways and leaves the tokens for later
          // rules.
          AddWayNode(ways, 0);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            76
          }))
        {
          AddWayNode(ways, 1);
          Expect(ways, 76);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            77
          }))
        {
          AddWayNode(ways, 2);
          Expect(ways, 77);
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
  /// A five-way choice in which alternatives 0 through 3 all pass on token 2. On a 2, up to four
  /// paths go on in parallel, and each is then carried only as far as its own Expect calls and
  /// nested methods take it.
  /// </summary>
  protected void ParseMultiBranchSequence(WayPointList ways)
  {
    if (ways.Count == 0)
      return;
    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            2
          }))
        {
          // Alternative 0 is 2, then ParseTrailingPairOption.
          AddWayNode(ways, 0);
          Expect(ways, 2);
          ParseTrailingPairOption(ways);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            2
          }))
        {
          // Alternative 1 is 2, 2, then ParseSequenceWithSuffix.
          AddWayNode(ways, 1);
          Expect(ways, 2);
          Expect(ways, 2);
          ParseSequenceWithSuffix(ways);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            2
          }))
        {
          // Alternative 2 is 2, 183, 2, then ParseIdentifierBlock. Up to its third token it
          // matches alternative 3.
          AddWayNode(ways, 2);
          Expect(ways, 2);
          Expect(ways, 183);
          Expect(ways, 2);
          ParseIdentifierBlock(ways);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            2
          }))
        {
          // Alternative 3 is 2, 183, 3, and it parts from alternative 2 only at its third Expect.
          AddWayNode(ways, 3);
          Expect(ways, 2);
          Expect(ways, 183);
          Expect(ways, 3);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            3
          }))
        {
          // Alternative 4 is the only one tested on 3, and it expects that single token.
          AddWayNode(ways, 4);
          Expect(ways, 3);
          results.AddFrom(ways);
        }
        // results can hold ways from several of the branches above, all marked with different
        // indexes.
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
  /// An optional 77, 2 pair. The skip branch is kept when the test for 42 passes.
  /// </summary>
  protected void ParseTrailingPairOption(WayPointList ways)
  {
    if (ways.Count == 0) return;

    WayPointList engineList_1 = WayPointListCache.Get();
    try
    {
      engineList_1.CopyFrom(ways);

      if (CheckLAToken(engineList_1, new int[] {
        42
      }))
      {
        AddWayNode(engineList_1, 0);
      }

      if (CheckLAToken(ways, new int[] {
        77
      }))
      {
        AddWayNode(ways, 1);
        Expect(ways, 77);
        Expect(ways, 2);
      }

      ways.AddFrom(engineList_1);
    }
    finally
    {
      WayPointListCache.Put(engineList_1);
    }
  }

  /// <summary>
  /// An optional run of 183 and 2 followed by ParseNamedGroupTail, with a skip branch for 42.
  /// </summary>
  protected void ParseSequenceWithSuffix(WayPointList ways)
  {
    if (ways.Count == 0) return;

    WayPointList engineList_1 = WayPointListCache.Get();
    try
    {
      engineList_1.CopyFrom(ways);

      if (CheckLAToken(engineList_1, new int[] {
        42
      }))
      {
        AddWayNode(engineList_1, 0);
      }

      if (CheckLAToken(ways, new int[] {
        183
      }))
      {
        AddWayNode(ways, 1);
        Expect(ways, 183);
        Expect(ways, 2);
        ParseNamedGroupTail(ways);
      }

      ways.AddFrom(engineList_1);
    }
    finally
    {
      WayPointListCache.Put(engineList_1);
    }
  }

  /// <summary>
  /// An optional 183 followed by ParseOpenCloseChoiceEnd, with a skip branch for 42. This is the
  /// innermost optional reached through ParseSequenceWithSuffix.
  /// </summary>
  protected void ParseNamedGroupTail(WayPointList ways)
  {
    if (ways.Count == 0) return;

    WayPointList engineList_1 = WayPointListCache.Get();
    try
    {
      engineList_1.CopyFrom(ways);

      if (CheckLAToken(engineList_1, new int[] {
        42
      }))
      {
        AddWayNode(engineList_1, 0);
      }

      if (CheckLAToken(ways, new int[] {
        183
      }))
      {
        AddWayNode(ways, 1);
        Expect(ways, 183);
        ParseOpenCloseChoiceEnd(ways);
      }

      ways.AddFrom(engineList_1);
    }
    finally
    {
      WayPointListCache.Put(engineList_1);
    }
  }

  /// <summary>
  /// A choice of 2 or 3 built the same way as ParseOpenCloseChoice and reached from
  /// ParseNamedGroupTail.
  /// </summary>
  protected void ParseOpenCloseChoiceEnd(WayPointList ways)
  {
    if (ways.Count == 0)
      return;
    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            2
          }))
        {
          AddWayNode(ways, 0);
          Expect(ways, 2);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            3
          }))
        {
          AddWayNode(ways, 1);
          Expect(ways, 3);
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
  /// Built the same way as ParseNamedGroupTail, but it goes on to ParseOpenCloseChoiceFinal.
  /// </summary>
  protected void ParseIdentifierBlock(WayPointList ways)
  {
    if (ways.Count == 0) return;

    WayPointList engineList_1 = WayPointListCache.Get();
    try
    {
      engineList_1.CopyFrom(ways);

      if (CheckLAToken(engineList_1, new int[] {
        42
      }))
      {
        AddWayNode(engineList_1, 0);
      }

      if (CheckLAToken(ways, new int[] {
        183
      }))
      {
        AddWayNode(ways, 1);
        Expect(ways, 183);
        ParseOpenCloseChoiceFinal(ways);
      }

      ways.AddFrom(engineList_1);
    }
    finally
    {
      WayPointListCache.Put(engineList_1);
    }
  }

  /// <summary>
  /// A choice of 2 or 3 reached from ParseIdentifierBlock.
  /// </summary>
  protected void ParseOpenCloseChoiceFinal(WayPointList ways)
  {
    if (ways.Count == 0)
      return;
    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            2
          }))
        {
          AddWayNode(ways, 0);
          Expect(ways, 2);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            3
          }))
        {
          AddWayNode(ways, 1);
          Expect(ways, 3);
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
  /// Like ParseParenthesizedTriple, except the skip branch is kept only when the test for 139
  /// passes.
  /// </summary>
  protected void ParseOptionalLeadingParenthesized(WayPointList ways)
  {
    if (ways.Count == 0) return;

    WayPointList engineList_1 = WayPointListCache.Get();
    try
    {
      engineList_1.CopyFrom(ways);

      if (CheckLAToken(engineList_1, new int[] {
        139
      }))
      {
        AddWayNode(engineList_1, 0);
      }

      if (CheckLAToken(ways, new int[] {
        41
      }))
      {
        AddWayNode(ways, 1);
        Expect(ways, 41);
        Expect(ways, 2);
        Expect(ways, 42);
      }

      ways.AddFrom(engineList_1);
    }
    finally
    {
      WayPointListCache.Put(engineList_1);
    }
  }

  /// <summary>
  /// Its steps match ParseParenthesizedTriple exactly, including the untested skip branch.
  /// </summary>
  protected void ParseParenthesizedTripleAlt(WayPointList ways)
  {
    if (ways.Count == 0) return;

    WayPointList engineList_1 = WayPointListCache.Get();
    try
    {
      engineList_1.CopyFrom(ways);

      AddWayNode(engineList_1, 0);

      if (CheckLAToken(ways, new int[] {
        41
      }))
      {
        AddWayNode(ways, 1);
        Expect(ways, 41);
        Expect(ways, 2);
        Expect(ways, 42);
      }

      ways.AddFrom(engineList_1);
    }
    finally
    {
      WayPointListCache.Put(engineList_1);
    }
  }

  /// <summary>
  /// An optional part in which both branches are tested against the same token set. On any token in
  /// that set, both the skip path and the taken path survive.
  /// </summary>
  protected void ParseIdentifierOrKeywordSet(WayPointList ways)
  {
    if (ways.Count == 0)
      return;
    WayPointList saved = WayPointListCache.Get();
    try
    {
      // CopyFrom rather than MoveFrom, because ways itself must stay filled to go on into the
      // taken branch.
      saved.CopyFrom(ways);
      if (CheckLAToken(saved, new[]
        {
          158,
          174,
          156,
          14,
          104,
          108,
          153,
          11,
          90,
          168,
          172,
          69,
          92,
          146,
          145,
          167,
          106,
          144,
          12,
          5,
          152,
          143,
          169,
          171,
          154,
          159,
          142,
          88,
          87,
          13,
          155,
          107,
          86,
          161,
          149,
          165,
          166,
          164,
          170,
          18,
          160,
          105,
          150,
          148,
          16,
          147,
          162,
          157,
          163,
          4,
          93,
          103,
          68,
          173,
          15,
          17,
          151
        }))
        AddWayNode(saved, 0);
      // The taken branch runs ParseAlias and then expects 81.
      if (CheckLAToken(ways, new[]
        {
          158,
          174,
          156,
          14,
          104,
          108,
          153,
          11,
          90,
          168,
          172,
          69,
          92,
          146,
          145,
          167,
          106,
          144,
          12,
          5,
          152,
          143,
          169,
          171,
          154,
          159,
          142,
          88,
          87,
          13,
          155,
          107,
          86,
          161,
          149,
          165,
          166,
          164,
          170,
          18,
          160,
          105,
          150,
          148,
          16,
          147,
          162,
          157,
          163,
          4,
          93,
          103,
          68,
          173,
          15,
          17,
          151
        }))
      {
        AddWayNode(ways, 1);
        ParseAlias(ways);
        Expect(ways, 81);
      }
      // Taken ways come first and skip ways after them, the same order as the other optional
      // methods.
      ways.AddFrom(saved);
    }
    finally
    {
      WayPointListCache.Put(saved);
    }
  }

  /// <summary>
  /// A two-way choice, 184 marked 0 and 185 marked 1.
  /// </summary>
  protected void ParseCommaOrSemicolonChoice(WayPointList ways)
  {
    if (ways.Count == 0)
      return;
    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            184
          }))
        {
          AddWayNode(ways, 0);
          Expect(ways, 184);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            185
          }))
        {
          AddWayNode(ways, 1);
          Expect(ways, 185);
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
  /// A choice between ParseSelectColumns, tested on 60 or 61, and ParseSelectItems, tested on the
  /// shared set. That set holds neither 60 nor 61, so at most one of the two passes for a given
  /// token.
  /// </summary>
  protected void ParseJoinOrQualifiedName(WayPointList ways)
  {
    if (ways.Count == 0)
      return;
    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            60,
            61
          }))
        {
          AddWayNode(ways, 0);
          ParseSelectColumns(ways);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            158,
            174,
            156,
            14,
            104,
            108,
            153,
            11,
            90,
            168,
            172,
            69,
            92,
            146,
            145,
            167,
            106,
            144,
            12,
            5,
            152,
            143,
            169,
            171,
            154,
            159,
            142,
            88,
            87,
            13,
            155,
            107,
            86,
            161,
            149,
            165,
            166,
            164,
            170,
            18,
            160,
            105,
            150,
            148,
            16,
            147,
            162,
            157,
            163,
            4,
            93,
            103,
            68,
            173,
            15,
            17,
            151
          }))
        {
          AddWayNode(ways, 1);
          ParseSelectItems(ways);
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
  /// A choice between expecting 52, marked 0, and ParseOptionalNameSegment followed by
  /// ParseCastExpression, marked 1.
  /// </summary>
  protected void ParseAliasOrFunctionCall(WayPointList ways)
  {
    if (ways.Count == 0)
      return;
    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            52
          }))
        {
          AddWayNode(ways, 0);
          Expect(ways, 52);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        // This set holds 40 and 49, so ways starting the bracket choice in
        // ParseOptionalNameSegment enter this alternative.
        if (CheckLAToken(ways, new[]
          {
            107,
            168,
            170,
            16,
            173,
            13,
            169,
            180,
            4,
            87,
            140,
            160,
            148,
            2,
            175,
            159,
            17,
            176,
            138,
            86,
            11,
            167,
            162,
            60,
            151,
            171,
            178,
            95,
            14,
            161,
            69,
            142,
            152,
            77,
            49,
            85,
            153,
            179,
            177,
            164,
            68,
            71,
            172,
            94,
            165,
            166,
            147,
            150,
            10,
            98,
            158,
            5,
            88,
            143,
            41,
            156,
            104,
            8,
            103,
            9,
            40,
            108,
            97,
            146,
            92,
            3,
            137,
            154,
            82,
            106,
            12,
            96,
            15,
            18,
            174,
            7,
            163,
            76,
            149,
            90,
            155,
            42,
            144,
            145,
            61,
            157,
            105,
            181,
            93
          }))
        {
          AddWayNode(ways, 1);
          ParseOptionalNameSegment(ways);
          ParseCastExpression(ways);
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
  /// An optional part that runs ParseBracketAndCommaChoice when the test for 40 or 49 passes. The
  /// skip set holds neither 40 nor 49, so at one lookahead only one of the two branches can pass.
  /// </summary>
  protected void ParseOptionalNameSegment(WayPointList ways)
  {
    if (ways.Count == 0) return;

    WayPointList engineList_1 = WayPointListCache.Get();
    try
    {
      engineList_1.CopyFrom(ways);

      if (CheckLAToken(engineList_1, new int[] {
        107
      , 168, 170, 16, 173, 13, 169, 180, 4, 87, 140, 160, 148, 2, 175, 159
      , 17, 176, 138, 86, 11, 96, 162, 60, 151, 171, 178, 95, 14, 161, 69, 142
      , 152, 77, 85, 153, 179, 177, 164, 68, 71, 172, 94, 165, 166, 147, 150, 10
      , 98, 158, 5, 88, 143, 41, 156, 104, 8, 103, 9, 108, 97, 146, 92, 3
      , 137, 154, 82, 167, 12, 15, 18, 106, 174, 7, 163, 76, 149, 90, 155, 42
      , 144, 145, 61, 157, 105, 181, 93
      }))
      {
        AddWayNode(engineList_1, 0);
      }

      if (CheckLAToken(ways, new int[] {
        40, 49}))
      {
        AddWayNode(ways, 1);
        // Narrows the taken ways to a single 40 or 49 through a nested choice.
        ParseBracketAndCommaChoice(ways);
      }

      ways.AddFrom(engineList_1);
    }
    finally
    {
      WayPointListCache.Put(engineList_1);
    }
  }

  /// <summary>
  /// A two-way choice, 40 marked 0 and 49 marked 1.
  /// </summary>
  protected void ParseBracketAndCommaChoice(WayPointList ways)
  {
    if (ways.Count == 0)
      return;
    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            40
          }))
        {
          AddWayNode(ways, 0);
          Expect(ways, 40);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            49
          }))
        {
          AddWayNode(ways, 1);
          Expect(ways, 49);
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
  /// A three-way choice, one alternative each for 86, 87 and 88, marked 0 to 2.
  /// </summary>
  protected void ParseSortOrderChoice(WayPointList ways)
  {
    if (ways.Count == 0)
      return;
    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            86
          }))
        {
          AddWayNode(ways, 0);
          Expect(ways, 86);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            87
          }))
        {
          AddWayNode(ways, 1);
          Expect(ways, 87);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            88
          }))
        {
          AddWayNode(ways, 2);
          Expect(ways, 88);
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
  /// An optional single token 91, with a skip branch kept when the test for 92 passes.
  /// </summary>
  protected void ParseOptionalDescendingMarker(WayPointList ways)
  {
    if (ways.Count == 0) return;

    WayPointList engineList_1 = WayPointListCache.Get();
    try
    {
      engineList_1.CopyFrom(ways);

      if (CheckLAToken(engineList_1, new int[] {
        92
      }))
      {
        AddWayNode(engineList_1, 0);
      }

      if (CheckLAToken(ways, new int[] {
        91
      }))
      {
        AddWayNode(ways, 1);
        Expect(ways, 91);
      }

      ways.AddFrom(engineList_1);
    }
    finally
    {
      WayPointListCache.Put(engineList_1);
    }
  }

  /// <summary>
  /// Alternative 0 runs ParseArgumentList and alternative 1 runs ParseAlias. Alternative 0's set is
  /// alternative 1's set plus 60 and 61, so on any token of the shared set both alternatives
  /// survive, each marked with its own index.
  /// </summary>
  protected void ParseOperandChoice(WayPointList ways)
  {
    if (ways.Count == 0)
      return;
    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            158,
            174,
            156,
            14,
            104,
            108,
            153,
            11,
            90,
            168,
            172,
            69,
            92,
            146,
            145,
            167,
            106,
            144,
            12,
            5,
            152,
            143,
            163,
            171,
            154,
            159,
            142,
            88,
            60,
            87,
            13,
            155,
            107,
            86,
            161,
            149,
            165,
            166,
            164,
            170,
            18,
            160,
            105,
            150,
            148,
            16,
            147,
            162,
            151,
            157,
            4,
            169,
            93,
            103,
            68,
            173,
            15,
            17,
            61
          }))
        {
          AddWayNode(ways, 0);
          ParseArgumentList(ways);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        // This is the same set that ParseIdentifierOrKeywordSet tests.
        if (CheckLAToken(ways, new[]
          {
            158,
            174,
            156,
            14,
            104,
            108,
            153,
            11,
            90,
            168,
            172,
            69,
            92,
            146,
            145,
            167,
            106,
            144,
            12,
            5,
            152,
            143,
            169,
            171,
            154,
            159,
            142,
            88,
            87,
            13,
            155,
            107,
            86,
            161,
            149,
            165,
            166,
            164,
            170,
            18,
            160,
            105,
            150,
            148,
            16,
            147,
            162,
            157,
            163,
            4,
            93,
            103,
            68,
            173,
            15,
            17,
            151
          }))
        {
          AddWayNode(ways, 1);
          ParseAlias(ways);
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
  /// A seven-way choice over tokens 103 through 109, one alternative each, marked 0 to 6.
  /// engineList_1 plays the part that results plays elsewhere.
  /// </summary>
  protected void ParseComparisonOperatorChoice2(WayPointList ways)
  {
    if (ways.Count == 0)
      return;
    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList engineList_1 = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            103
          }))
        {
          AddWayNode(ways, 0);
          Expect(ways, 103);
          engineList_1.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            104
          }))
        {
          AddWayNode(ways, 1);
          Expect(ways, 104);
          engineList_1.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            105
          }))
        {
          AddWayNode(ways, 2);
          Expect(ways, 105);
          engineList_1.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            106
          }))
        {
          AddWayNode(ways, 3);
          Expect(ways, 106);
          engineList_1.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            107
          }))
        {
          AddWayNode(ways, 4);
          Expect(ways, 107);
          engineList_1.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            108
          }))
        {
          AddWayNode(ways, 5);
          Expect(ways, 108);
          engineList_1.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            109
          }))
        {
          AddWayNode(ways, 6);
          Expect(ways, 109);
          engineList_1.AddFrom(ways);
        }
        // The tested sets do not overlap, so each way can pass at most one alternative here.
        ways.MoveFrom(engineList_1);
      }
      finally
      {
        WayPointListCache.Put(engineList_1);
      }
    }
    finally
    {
      WayPointListCache.Put(saved);
    }
  }

  /// <summary>
  /// A two-way choice, 60 marked 0 and 61 marked 1, matching the first set tested in
  /// ParseJoinOrQualifiedName.
  /// </summary>
  protected void ParseOpenCloseFlagChoice(WayPointList ways)
  {
    if (ways.Count == 0)
      return;
    WayPointList saved = WayPointListCache.Get();
    try
    {
      saved.MoveFrom(ways);
      WayPointList results = WayPointListCache.Get();
      try
      {
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            60
          }))
        {
          AddWayNode(ways, 0);
          Expect(ways, 60);
          results.AddFrom(ways);
        }
        ways.CopyFrom(saved);
        if (CheckLAToken(ways, new[]
          {
            61
          }))
        {
          AddWayNode(ways, 1);
          Expect(ways, 61);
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
}
}
