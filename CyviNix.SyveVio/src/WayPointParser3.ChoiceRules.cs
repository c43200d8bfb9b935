/*
 * Rules of a lookahead-driven parser that advances a whole list of way points at once, so several
 * parse paths move forward together. Each rule takes the live list, returns at once when it is
 * empty, and builds its result in lists borrowed from WayPointListCache and handed back in finally
 * blocks. Choice rules restart every alternative from a saved snapshot and merge each branch that
 * passes its lookahead check. Optional rules keep a bypass copy for the path that skips the
 * element, and repetition rules gather every pass of a loop into one collected list. AddWayNode
 * records the branch or skip a list took before Expect or sub-rules such as ParseExpression2 and
 * ParseFactor consume tokens.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser3: BaseParser {
  /// <summary>
  /// Three-way choice over the single tokens 221, 325 and 172. Every branch whose lookahead check
  /// passes adds its states to the result, so more than one branch can survive at once.
  /// </summary>
  protected void ParseLeadingChoice(WayPointList ways) {
      // An empty list means no path reached this rule, so there is nothing to advance and no
      // pooled list is taken.
      if (ways.Count == 0) {
        return;
      } 
      WayPointList saved = WayPointListCache.Get();
      try {
      // saved takes the incoming states so that each alternative can restart from the same
      // starting point.
      saved.MoveFrom(ways);
      WayPointList merged = WayPointListCache.Get();
      try {
      // Reset before each branch; without it a branch would start from the states the previous
      // branch already advanced.
      ways.CopyFrom(saved);
      if ( CheckLAToken(ways, new int[]{221}) ) {
        // The number passed to AddWayNode is the branch's position within this rule, recorded
        // before the token is consumed.
        AddWayNode(ways, 0);
        Expect(ways, 221);
        // Only branches that pass their check reach merged.
        merged.AddFrom(ways);
      } 
      ways.CopyFrom(saved);
      if ( CheckLAToken(ways, new int[]{325}) ) {
        AddWayNode(ways, 1);
        Expect(ways, 325);
        merged.AddFrom(ways);
      } 
      ways.CopyFrom(saved);
      if ( CheckLAToken(ways, new int[]{172}) ) {
        AddWayNode(ways, 2);
        Expect(ways, 172);
        merged.AddFrom(ways);
      } 
      // If no branch passed, merged is still empty, so ways ends empty and every later rule
      // returns at once.
      ways.MoveFrom(merged);
      } finally {
        // The finally blocks return the pooled lists even when Expect or a sub-rule throws; merged
        // goes back before saved because the try blocks nest.
        WayPointListCache.Put(merged);
      }
      } finally {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Optional token 277. A bypass copy takes the skip path (node 0) when its lookahead is 214,
  /// while ways itself tries the token path (node 1).
  /// </summary>
  protected void ParseOptionalPair(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList bypass = WayPointListCache.Get();
      try {
      // The copy must be made before ways is advanced, because afterwards ways no longer holds the
      // states that skip the token.
      bypass.CopyFrom(ways);
      if ( CheckLAToken(bypass, new int[]{214}) ) {
        AddWayNode(bypass, 0);
      } 
      if ( CheckLAToken(ways, new int[]{277}) ) {
        AddWayNode(ways, 1);
        Expect(ways, 277);
      } 
      // Both outcomes are joined, so ways ends with the states that consumed 277 together with
      // those that skipped it.
      ways.AddFrom(bypass);
      } finally {
        WayPointListCache.Put(bypass);
      }
  }

  /// <summary>
  /// Same shape as ParseLeadingChoice but with only the 221 and 325 branches; it has no branch for
  /// 172.
  /// </summary>
  protected void ParseChoiceOfTwo(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList saved = WayPointListCache.Get();
      try {
      saved.MoveFrom(ways);
      WayPointList merged = WayPointListCache.Get();
      try {
      ways.CopyFrom(saved);
      if ( CheckLAToken(ways, new int[]{221}) ) {
        AddWayNode(ways, 0);
        Expect(ways, 221);
        merged.AddFrom(ways);
      } 
      ways.CopyFrom(saved);
      if ( CheckLAToken(ways, new int[]{325}) ) {
        AddWayNode(ways, 1);
        Expect(ways, 325);
        merged.AddFrom(ways);
      } 
      ways.MoveFrom(merged);
      } finally {
        WayPointListCache.Put(merged);
      }
      } finally {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Optional sequence of a cast expression followed by more items. The skip path is kept only
  /// under lookahead 269, and the item path is entered when the lookahead is in the seven-token
  /// start set.
  /// </summary>
  protected void ParseOptionalPrefixThenItems(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList bypass = WayPointListCache.Get();
      try {
      bypass.CopyFrom(ways);
      if ( CheckLAToken(bypass, new int[]{269}) ) {
        AddWayNode(bypass, 0);
      } 
      // ParseItemLoop tests this same start set again for each further item.
      if ( CheckLAToken(ways, new int[]{221,325,201,214,14,93,172}) ) {
        AddWayNode(ways, 1);
        ParseCastExpression(ways);
        ParseItemLoop(ways);
      } 
      ways.AddFrom(bypass);
      } finally {
        WayPointListCache.Put(bypass);
      }
  }

  /// <summary>
  /// Repetition of cast expressions with no separator between them.
  /// </summary>
  protected void ParseItemLoop(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList collected = WayPointListCache.Get();
      try {
      collected.CopyFrom(ways);
      // Unlike the separated lists below, the exit path here is recorded only under lookahead 269,
      // not unconditionally.
      if ( CheckLAToken(collected, new int[]{269}) ) {
        AddWayNode(collected, 0);
      } 
      // The loop ends only once ways is empty, so it depends on the calls inside dropping states
      // that cannot take another item. Each state that does take one is added to collected under
      // node 0 by ListAddWithWayNode.
      do {
      if ( CheckLAToken(ways, new int[]{221,325,201,214,14,93,172}) ) {
        AddWayNode(ways, 1);
        ParseCastExpression(ways);
        ListAddWithWayNode(collected, ways, 0);
      } 
      } while (ways.Count != 0);
      // ways is replaced by collected, which holds the exit states from before the first pass plus
      // the states after each completed item.
      ways.MoveFrom(collected);
      } finally {
        WayPointListCache.Put(collected);
      }
  }

  /// <summary>
  /// Continuation of comparisons, each introduced by token 14. The exit node 0 is added to
  /// collected unconditionally, so taking no further items is always allowed.
  /// </summary>
  protected void ParseCommaSeparatedList2(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList collected = WayPointListCache.Get();
      try {
      collected.CopyFrom(ways);
      AddWayNode(collected, 0);
      // Trace for two repeats: collected starts with the input states, pass one adds the states
      // after the first 14 and comparison, pass two those after the second, and the loop stops
      // once ways is empty.
      do {
      if ( CheckLAToken(ways, new int[]{14}) ) {
        AddWayNode(ways, 1);
        Expect(ways, 14);
        ParseComparison(ways);
        ListAddWithWayNode(collected, ways, 0);
      } 
      } while (ways.Count != 0);
      ways.MoveFrom(collected);
      } finally {
        WayPointListCache.Put(collected);
      }
  }

  /// <summary>
  /// Optional token 50. Its skip path is kept only when the lookahead is in the large set below.
  /// </summary>
  protected void ParseOptionalTail(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList bypass = WayPointListCache.Get();
      try {
      bypass.CopyFrom(ways);
      if ( CheckLAToken(bypass, new int[]{400,499,204,491,463,102,226,274,546,406,395,170,468,135,26,38,500,45,48,222,501,70,225,130,202,249,32,113,482,253,506,481,345,298,364,203,479,448,33,196,421,182,191,207,73,363,485,98,337,431,456,323,426,326,51,422,153,40,361,59,417,357,174,184,495,401,158,380,57,192,82,276,248,236,487,425,449,199,224,407,399,296,210,505,391,117,136,179,278,492,439,58,460,110,547,200,254,244,171,17,178,81,25,483,385,488,21,99,466,108,338,118,75,355,411,437,54,260,372,476,91,132,128,194,402,250,342,229,503,55,72,474,56,371,46,219,484,451,175,50,473,504,80,37,266,126,377,173,197,164,447,62,243,509,292,31,374,151,423,318,63,245,465,257,329,68,168,404,156,84,287,223,41,165,502,553,346,427,291,405,360,394,144,208,424,356,115,307,29,96,493,397,131,300,206,163,354,386,145,334,106,94,369,105,393,211,232,388,42,233,358,53,445,264,273,461,177,187,125,333,455,87,39,317,293,22,235,384,438,498,139,49,470,313,315,373,149,255,103,412,176,471,314,319,150,35,390,324,52,116,137,114,109,86,288,316,336,77,20,30,122,435,227,311,304,327,213,67,198,279,441,238,89,349,387,159,251,18,148,141,188,216,348,76,166,310,368,331,350,228,382,280,415,494,351,446,119,458,28,306,138,271,436,362,284,396,434,258,343,162,218,549,543,398,378,433,66,147,467,462,88,140,308,408,205,252,127,180,85,552,452,237,19,489,551,305,299,289,186,261,181,152,545,370,263,16,332,352,97,294,477,312,365,79,432,268,277,185,161,93,328,133,44,234,78,230,490,286,183,61,214,359,339,413,169,454,383,508,64,568,265,104,65,259,157,193,321,275,429,15,379,414,330,47,283,420,71,146,297,295,507,302,335,309,154,107,353,459,344,281,366,486,143,453,215,418,475,5,442,472,123,403,290,121,60,272,478,74,27,23,160,322,480,347,381,496,220,24,497,428,212,320,282,367,450,217,416,389,129,440,301,43,142,36,375,285,430,34,92,511,443,120,231,195,464,270,444,469,155,303,419,209,457,69,256,90,376,4,124,510,512,267,269,83,167}) ) {
        AddWayNode(bypass, 0);
      } 
      if ( CheckLAToken(ways, new int[]{50}) ) {
        AddWayNode(ways, 1);
        Expect(ways, 50);
      } 
      // The states that consumed 50 and the states that skipped it are merged into ways.
      ways.AddFrom(bypass);
      } finally {
        WayPointListCache.Put(bypass);
      }
  }

  /// <summary>
  /// Optional expression list. The skip path (node 0) is added unconditionally, and the list path
  /// is tried when the lookahead is in the large start set.
  /// </summary>
  protected void ParseRequiredHeadOptionalBody(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList bypass = WayPointListCache.Get();
      try {
      bypass.CopyFrom(ways);
      AddWayNode(bypass, 0);
      if ( CheckLAToken(ways, new int[]{400,499,204,491,463,102,226,274,546,406,474,395,170,468,135,26,38,500,45,48,189,222,501,70,225,130,202,249,32,113,482,253,506,481,345,298,364,203,479,448,33,196,421,182,191,207,73,363,485,98,337,431,456,149,100,326,51,422,153,40,361,59,417,357,174,184,495,401,158,57,192,82,276,248,236,487,2,425,449,199,224,407,399,296,210,164,391,117,136,179,278,492,439,58,460,110,266,200,254,244,171,17,178,547,81,25,12,483,385,335,21,99,466,108,338,111,118,75,355,6,437,54,260,372,476,91,132,128,194,402,524,250,342,340,229,503,55,72,95,127,56,46,219,484,451,175,537,50,473,504,80,37,9,126,377,173,197,187,447,62,243,509,292,31,374,151,423,318,63,245,465,257,329,68,168,404,156,84,287,223,188,8,165,327,553,346,427,291,405,360,394,144,208,241,424,356,66,115,307,29,96,493,397,131,300,10,206,163,354,386,145,334,106,94,369,105,393,211,232,388,42,233,358,544,429,445,264,273,461,177,295,125,333,455,87,39,317,293,22,235,384,438,498,139,49,470,313,315,373,255,322,103,412,176,471,314,319,150,35,390,324,52,116,137,114,109,86,288,409,316,336,77,20,30,488,122,435,227,311,304,97,213,67,502,198,279,441,238,89,349,7,159,251,18,148,141,43,216,348,76,166,310,368,53,350,228,382,280,112,415,494,351,331,119,458,28,306,138,271,436,362,284,396,434,258,343,162,218,549,543,398,378,433,376,147,467,462,88,140,308,408,205,252,371,180,85,552,452,237,19,489,551,305,299,289,186,261,181,152,11,545,370,263,286,16,101,426,352,294,477,312,365,79,432,268,277,185,161,93,328,133,44,234,78,230,3,325,490,41,183,61,214,359,339,413,169,454,383,508,538,64,568,265,104,65,259,157,193,411,321,275,15,379,414,330,47,283,420,71,146,297,323,507,302,123,309,154,107,353,459,344,239,281,366,486,143,453,215,418,475,5,442,472,380,403,290,121,60,272,478,74,27,23,160,285,480,347,381,496,220,24,497,428,212,320,542,282,367,450,217,416,389,129,221,440,301,142,36,375,446,430,34,92,511,443,120,231,195,464,262,270,444,332,469,246,155,303,387,419,209,457,505,69,256,90,4,124,510,512,267,269,83,167}) ) {
        AddWayNode(ways, 1);
        ParseExpression2(ways);
        // After the first expression, the remaining items separated by 14 are parsed in a loop.
        ParseCommaSeparatedTail2(ways);
      } 
      ways.AddFrom(bypass);
      } finally {
        WayPointListCache.Put(bypass);
      }
  }

  /// <summary>
  /// Repetition of 14 followed by an expression, with an unconditional exit node; its body is the
  /// same as ParseCommaSeparatedItems2.
  /// </summary>
  protected void ParseCommaSeparatedTail2(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList collected = WayPointListCache.Get();
      try {
      collected.CopyFrom(ways);
      AddWayNode(collected, 0);
      do {
      if ( CheckLAToken(ways, new int[]{14}) ) {
        AddWayNode(ways, 1);
        Expect(ways, 14);
        ParseExpression2(ways);
        ListAddWithWayNode(collected, ways, 0);
      } 
      } while (ways.Count != 0);
      ways.MoveFrom(collected);
      } finally {
        WayPointListCache.Put(collected);
      }
  }

  /// <summary>
  /// Two-way single-token choice between 535 (branch 0) and 370 (branch 1). Both branches restart
  /// from saved, and the result is empty when neither matches.
  /// </summary>
  protected void ParseChoiceOf535Or370(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList saved = WayPointListCache.Get();
      try {
      saved.MoveFrom(ways);
      WayPointList merged = WayPointListCache.Get();
      try {
      ways.CopyFrom(saved);
      if ( CheckLAToken(ways, new int[]{535}) ) {
        AddWayNode(ways, 0);
        Expect(ways, 535);
        merged.AddFrom(ways);
      } 
      ways.CopyFrom(saved);
      if ( CheckLAToken(ways, new int[]{370}) ) {
        AddWayNode(ways, 1);
        Expect(ways, 370);
        merged.AddFrom(ways);
      } 
      ways.MoveFrom(merged);
      } finally {
        WayPointListCache.Put(merged);
      }
      } finally {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Optional group: token 536, then an expression enclosed by 524 and 525. The skip path is always
  /// kept.
  /// </summary>
  protected void ParseBracketedGroup(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList bypass = WayPointListCache.Get();
      try {
      bypass.CopyFrom(ways);
      AddWayNode(bypass, 0);
      if ( CheckLAToken(ways, new int[]{536}) ) {
        AddWayNode(ways, 1);
        Expect(ways, 536);
        // The Expect calls run in sequence, so each token must directly follow the one before it.
        Expect(ways, 524);
        ParseExpression2(ways);
        Expect(ways, 525);
      } 
      ways.AddFrom(bypass);
      } finally {
        WayPointListCache.Put(bypass);
      }
  }

  /// <summary>
  /// Optional keyword 391. The skip path is kept only under lookahead 9, 7, 6 or 8, the same four
  /// tokens ParseChoiceOfFour branches on.
  /// </summary>
  protected void ParseOptionalModifierThenKeyword(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList bypass = WayPointListCache.Get();
      try {
      bypass.CopyFrom(ways);
      if ( CheckLAToken(bypass, new int[]{9,7,6,8}) ) {
        AddWayNode(bypass, 0);
      } 
      if ( CheckLAToken(ways, new int[]{391}) ) {
        AddWayNode(ways, 1);
        Expect(ways, 391);
      } 
      ways.AddFrom(bypass);
      } finally {
        WayPointListCache.Put(bypass);
      }
  }

  /// <summary>
  /// Optional clause: token 534, then token 2, then any number of further pairs of 14 and 2. The
  /// skip path is always kept.
  /// </summary>
  protected void ParseKeywordThenList(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList bypass = WayPointListCache.Get();
      try {
      bypass.CopyFrom(ways);
      AddWayNode(bypass, 0);
      if ( CheckLAToken(ways, new int[]{534}) ) {
        AddWayNode(ways, 1);
        Expect(ways, 534);
        Expect(ways, 2);
        ParseCommaListWithKeyword(ways);
      } 
      ways.AddFrom(bypass);
      } finally {
        WayPointListCache.Put(bypass);
      }
  }

  /// <summary>
  /// Repetition of the pair 14 then 2 with an unconditional exit node; each completed pair goes
  /// into collected under node 0.
  /// </summary>
  protected void ParseCommaListWithKeyword(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList collected = WayPointListCache.Get();
      try {
      collected.CopyFrom(ways);
      AddWayNode(collected, 0);
      do {
      if ( CheckLAToken(ways, new int[]{14}) ) {
        AddWayNode(ways, 1);
        Expect(ways, 14);
        Expect(ways, 2);
        ListAddWithWayNode(collected, ways, 0);
      } 
      } while (ways.Count != 0);
      ways.MoveFrom(collected);
      } finally {
        WayPointListCache.Put(collected);
      }
  }

  /// <summary>
  /// Four-way single-token choice over 8, 7, 6 and 9, numbered 0 to 3 in that order.
  /// </summary>
  protected void ParseChoiceOfFour(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList saved = WayPointListCache.Get();
      try {
      saved.MoveFrom(ways);
      WayPointList merged = WayPointListCache.Get();
      try {
      ways.CopyFrom(saved);
      if ( CheckLAToken(ways, new int[]{8}) ) {
        AddWayNode(ways, 0);
        Expect(ways, 8);
        merged.AddFrom(ways);
      } 
      ways.CopyFrom(saved);
      if ( CheckLAToken(ways, new int[]{7}) ) {
        AddWayNode(ways, 1);
        Expect(ways, 7);
        merged.AddFrom(ways);
      } 
      ways.CopyFrom(saved);
      if ( CheckLAToken(ways, new int[]{6}) ) {
        AddWayNode(ways, 2);
        Expect(ways, 6);
        merged.AddFrom(ways);
      } 
      ways.CopyFrom(saved);
      if ( CheckLAToken(ways, new int[]{9}) ) {
        AddWayNode(ways, 3);
        Expect(ways, 9);
        merged.AddFrom(ways);
      } 
      ways.MoveFrom(merged);
      } finally {
        WayPointListCache.Put(merged);
      }
      } finally {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Repetition of 14 followed by an expression. The exit node is added before any pass, so no
  /// items at all is accepted.
  /// </summary>
  protected void ParseCommaSeparatedItems2(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList collected = WayPointListCache.Get();
      try {
      collected.CopyFrom(ways);
      AddWayNode(collected, 0);
      do {
      if ( CheckLAToken(ways, new int[]{14}) ) {
        AddWayNode(ways, 1);
        Expect(ways, 14);
        ParseExpression2(ways);
        ListAddWithWayNode(collected, ways, 0);
      } 
      } while (ways.Count != 0);
      ways.MoveFrom(collected);
      } finally {
        WayPointListCache.Put(collected);
      }
  }

  /// <summary>
  /// Repetition of token 48 followed by a factor, built like the separated lists above, with an
  /// unconditional exit node.
  /// </summary>
  protected void ParseRepeatedKeywordItems(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList collected = WayPointListCache.Get();
      try {
      collected.CopyFrom(ways);
      AddWayNode(collected, 0);
      do {
      if ( CheckLAToken(ways, new int[]{48}) ) {
        AddWayNode(ways, 1);
        Expect(ways, 48);
        ParseFactor(ways);
        ListAddWithWayNode(collected, ways, 0);
      } 
      } while (ways.Count != 0);
      ways.MoveFrom(collected);
      } finally {
        WayPointListCache.Put(collected);
      }
  }

  /// <summary>
  /// Two alternatives that can overlap: token 261 followed by a factor, or a signed factor. Both
  /// are tried from the same saved states and every passing result is merged.
  /// </summary>
  protected void ParseAlternativeWithLookahead(WayPointList ways) {
      if (ways.Count == 0) {
        return;
      } 
      WayPointList saved = WayPointListCache.Get();
      try {
      saved.MoveFrom(ways);
      WayPointList merged = WayPointListCache.Get();
      try {
      ways.CopyFrom(saved);
      // The first branch also requires the second lookahead not to be 222, 62 or 194. Because of
      // &&, the 261 check is not evaluated when that test fails.
      if ( (   CheckLA2NotToken(ways, new int[]{222,62,194})
      ) &&
       ( CheckLAToken(ways, new int[]{261})
      ) ) {
        AddWayNode(ways, 0);
        Expect(ways, 261);
        ParseFactor(ways);
        merged.AddFrom(ways);
      } 
      ways.CopyFrom(saved);
      // This set contains 261, so a state that enters the first branch can enter this one as well,
      // and both results are kept in merged.
      if ( CheckLAToken(ways, new int[]{400,499,204,491,463,102,226,274,546,406,474,395,170,314,135,386,26,38,500,45,48,189,222,313,70,225,130,202,125,32,113,588,253,506,481,345,298,364,203,112,479,448,33,196,421,182,191,207,73,363,485,98,337,431,456,149,100,326,51,422,153,40,361,59,417,357,174,184,495,401,468,158,57,192,82,276,248,446,236,487,2,425,592,199,224,407,399,296,210,164,391,117,136,179,278,492,439,58,460,110,266,200,254,244,171,17,178,547,81,25,12,483,385,335,21,99,466,108,338,111,118,75,355,6,437,54,260,372,476,91,132,128,194,402,524,250,342,340,229,370,55,72,95,127,56,46,219,484,451,175,537,50,473,504,80,37,9,126,377,173,197,187,447,62,243,509,292,31,374,151,423,318,63,245,465,329,68,404,156,84,287,223,188,8,165,327,553,346,427,291,593,360,394,144,443,241,424,356,66,115,307,29,96,493,397,131,300,10,206,163,354,591,145,334,106,94,369,105,393,503,211,232,388,42,233,358,429,445,264,273,461,177,295,544,333,455,87,39,317,293,22,235,384,438,498,595,139,49,470,257,315,373,255,322,590,103,412,176,471,168,501,319,150,35,390,324,52,116,137,114,109,86,409,316,336,77,208,30,488,122,435,594,227,311,304,97,213,67,502,198,279,441,378,89,349,7,159,251,18,148,141,43,216,348,76,166,310,368,53,350,228,382,280,482,415,494,351,331,119,28,306,138,271,436,362,284,396,434,258,343,162,218,549,543,398,381,433,376,147,36,462,88,140,308,408,205,252,371,180,85,552,508,452,237,19,489,551,305,299,467,289,186,261,181,152,11,545,20,263,286,16,101,426,352,294,477,312,365,79,432,268,277,185,161,93,328,133,44,234,78,230,3,325,490,41,183,61,214,359,339,413,169,454,383,531,538,64,568,265,104,65,259,157,193,411,321,275,15,379,414,330,47,283,420,71,146,297,323,507,302,123,309,154,107,353,459,344,239,281,366,249,143,453,215,418,475,5,442,472,380,403,290,121,60,272,478,74,27,23,160,238,480,449,347,486,496,220,24,497,428,212,320,542,282,367,450,217,416,389,129,221,440,301,142,288,375,285,430,34,92,511,405,458,120,231,589,195,464,262,270,444,332,469,246,155,303,387,419,209,457,505,69,256,90,4,124,510,512,267,269,83,167}) ) {
        AddWayNode(ways, 1);
        ParseSignedFactor(ways);
        merged.AddFrom(ways);
      } 
      // ways receives only what the two branches produced; it is empty when neither passed.
      ways.MoveFrom(merged);
      } finally {
        WayPointListCache.Put(merged);
      }
      } finally {
        WayPointListCache.Put(saved);
      }
  }
}
}
