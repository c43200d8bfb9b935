/*
 * Parses the comparison and predicate part of a query grammar by following every viable parse path
 * at once. Each method receives a WayPointList of live way points, narrows it by lookahead token
 * codes and hands back the way points that survive its rule. Optional and repeated rules keep a
 * copy for the branch that consumes nothing and merge it back afterwards. Rules with several
 * alternatives restart each one from the same start list and collect all successes, so
 * alternatives whose lookahead sets overlap stay alive side by side, and AddWayNode records by
 * index which branch each way point took. Scratch lists are borrowed from WayPointListCache and
 * returned in finally blocks.
 */
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
  /// <exclude/>
  internal partial class ActiveQueryParser : BaseParser
  {
  /// <summary>
  /// Optional rule: an item beginning with 362, 216, 173, 200, 225, 10 or 97, parsed by
  /// ParseExistsTail, then any further items through ParseTableReferenceLoop. Way node 0 marks the
  /// skipped branch and 1 the taken one.
  /// </summary>
  protected void ParseTableReferenceList(WayPointList wayPoints)
  {
      // An empty input has no live path, so there is nothing to narrow and no list is borrowed
      // from the cache.
      if (wayPoints.Count == 0) return;
      // saved is filled before wayPoints is advanced, so the skipped and taken branches both start
      // from the same positions.
      WayPointList saved = WayPointListCache.Get();
      try
      {
        saved.CopyFrom(wayPoints);
        // The skip branch is marked only when CheckLAToken accepts 292 on the copy; the copy is
        // merged into wayPoints at the end either way.
        if (CheckLAToken(saved, 292))
         AddWayNode(saved, 0);
        if (CheckLAToken(wayPoints, 362, 216, 173, 200, 225, 10, 97)) {
          AddWayNode(wayPoints, 1);
          ParseExistsTail(wayPoints);
          ParseTableReferenceLoop(wayPoints);
        }
        // AddFrom merges rather than replaces, so the caller receives the union of the taken and
        // skipped paths.
        wayPoints.AddFrom(saved);
      }finally
      {
        // Put runs in finally, so the pooled list goes back to the cache even if a nested call
        // throws.
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Repetition of zero or more items, each starting with a token from the same set as
  /// ParseTableReferenceList and parsed by ParseExistsTail. Way node 0 marks leaving the loop and 1
  /// another round.
  /// </summary>
  protected void ParseTableReferenceLoop(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList saved = WayPointListCache.Get();
      try
      {
        saved.CopyFrom(wayPoints);
        if (CheckLAToken(saved, 292))
         AddWayNode(saved, 0);
        // Rounds run while wayPoints still holds way points; each finished item is added into
        // saved tagged 0, so saved gathers the states after zero, one, two or more items.
        do {
          if (CheckLAToken(wayPoints, 362, 216, 173, 200, 225, 10, 97)) {
            AddWayNode(wayPoints, 1);
            ParseExistsTail(wayPoints);
            ListAddWithWayNode(saved, wayPoints, 0);
          }
        } while (wayPoints.Count != 0);
        // The loop only stops once wayPoints is empty, so after this call wayPoints holds exactly
        // the collected exit states.
        wayPoints.MoveFrom(saved);
      }finally
      {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Optional single token 30. The skip branch gets way node 0 only when the lookahead is one of
  /// the 21 listed codes.
  /// </summary>
  protected void ParseOptionalKeywordClause(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList saved = WayPointListCache.Get();
      try
      {
        saved.CopyFrom(wayPoints);
        if (CheckLAToken(saved, 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3))
         AddWayNode(saved, 0);
        if (CheckLAToken(wayPoints, 30)) {
          AddWayNode(wayPoints, 1);
          // CheckLAToken has only looked at token 30; Expect is the step that consumes it.
          Expect(wayPoints, 30);
        }
        wayPoints.AddFrom(saved);
      }finally
      {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Optional operand list: a ParseLiteral followed by more items from ParseCommaDelimitedOperands.
  /// </summary>
  protected void ParseQueryTerm(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList saved = WayPointListCache.Get();
      try
      {
        saved.CopyFrom(wayPoints);
        // Unlike most optional rules here, the skip branch is tagged without any lookahead test.
        AddWayNode(saved, 0);
        if (CheckLAToken(wayPoints, 240, 378, 287, 547, 536, 373, 7, 108, 503, 270, 175, 106, 310, 213, 239, 529, 452, 526, 535, 422, 540, 533, 549, 548, 524, 244, 538, 226, 45, 437, 2, 520, 485, 423, 364, 327, 495, 228, 105, 93, 518, 516, 517, 522, 57, 528, 42, 3, 527, 521, 550, 494, 457, 379, 492, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 531, 112, 510, 369, 196, 76, 257, 13, 544, 277, 211, 530, 280, 144, 451, 545, 5, 104, 551, 410, 504, 1, 278, 6, 397, 525, 434, 523, 114, 552, 302, 532, 183, 222, 546, 515, 154, 519, 8, 474, 107, 4, 455, 501, 493, 537, 60)) {
          AddWayNode(wayPoints, 1);
          ParseLiteral(wayPoints);
          ParseCommaDelimitedOperands(wayPoints);
        }
        wayPoints.AddFrom(saved);
      }finally
      {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Zero or more rounds of token 10 followed by a ParseLiteral.
  /// </summary>
  protected void ParseCommaDelimitedOperands(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList saved = WayPointListCache.Get();
      try
      {
        saved.CopyFrom(wayPoints);
        // The exit for zero rounds is recorded before the first round runs.
        AddWayNode(saved, 0);
        do {
          if (CheckLAToken(wayPoints, 10)) {
            AddWayNode(wayPoints, 1);
            Expect(wayPoints, 10);
            ParseLiteral(wayPoints);
            // The path after each completed item joins saved as another possible exit.
            ListAddWithWayNode(saved, wayPoints, 0);
          }
        } while (wayPoints.Count != 0);
        wayPoints.MoveFrom(saved);
      }finally
      {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Same steps as ParseCommaDelimitedOperands: token 10 then a ParseLiteral, repeated zero or more
  /// times.
  /// </summary>
  protected void ParseCommaDelimitedValues(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList saved = WayPointListCache.Get();
      try
      {
        saved.CopyFrom(wayPoints);
        AddWayNode(saved, 0);
        do {
          if (CheckLAToken(wayPoints, 10)) {
            AddWayNode(wayPoints, 1);
            Expect(wayPoints, 10);
            ParseLiteral(wayPoints);
            ListAddWithWayNode(saved, wayPoints, 0);
          }
        } while (wayPoints.Count != 0);
        wayPoints.MoveFrom(saved);
      }finally
      {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Zero or more rounds of token 296 followed by ParseMultiplicative, collected as exits the same
  /// way as the comma lists.
  /// </summary>
  protected void ParseRepeatedKeywordItems(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList saved = WayPointListCache.Get();
      try
      {
        saved.CopyFrom(wayPoints);
        AddWayNode(saved, 0);
        do {
          if (CheckLAToken(wayPoints, 296)) {
            AddWayNode(wayPoints, 1);
            Expect(wayPoints, 296);
            ParseMultiplicative(wayPoints);
            ListAddWithWayNode(saved, wayPoints, 0);
          }
        } while (wayPoints.Count != 0);
        wayPoints.MoveFrom(saved);
      }finally
      {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Zero or more rounds of token 26 followed by ParseConcatenation.
  /// </summary>
  protected void ParseRepeatedTokenItems(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList saved = WayPointListCache.Get();
      try
      {
        saved.CopyFrom(wayPoints);
        AddWayNode(saved, 0);
        do {
          if (CheckLAToken(wayPoints, 26)) {
            AddWayNode(wayPoints, 1);
            Expect(wayPoints, 26);
            ParseConcatenation(wayPoints);
            ListAddWithWayNode(saved, wayPoints, 0);
          }
        } while (wayPoints.Count != 0);
        wayPoints.MoveFrom(saved);
      }finally
      {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Two alternatives from the same start: 278 then ParseConcatenation (way node 0), or
  /// ParseBitwiseOperand (way node 1). Because 278 appears in both lookahead sets, one way point
  /// can survive down both branches.
  /// </summary>
  protected void ParseNegatedPredicate(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList start = WayPointListCache.Get();
      try
      {
        // start takes the input so each alternative can be restarted from it with CopyFrom, while
        // results gathers the survivors.
        start.MoveFrom(wayPoints);
        WayPointList results = WayPointListCache.Get();
        try
        {
          wayPoints.CopyFrom(start);
          // CheckLA2NotToken must pass before the 278 branch is tried; 226, 45 and 196 are the
          // codes that, after an optional 278, open alternatives 4 to 6 of ParseComparisonTail.
          if (CheckLA2NotToken(wayPoints, 226, 45, 196))
          {
            if (CheckLAToken(wayPoints, 278)) {
              AddWayNode(wayPoints, 0);
              Expect(wayPoints, 278);
              ParseConcatenation(wayPoints);
              results.AddFrom(wayPoints);
            }
          }
          // Restarting from start keeps the first branch's consumed tokens from leaking into the
          // second.
          wayPoints.CopyFrom(start);
          if (CheckLAToken(wayPoints, 240, 378, 287, 547, 536, 373, 7, 108, 503, 270, 175, 106, 310, 213, 239, 529, 452, 526, 535, 422, 540, 533, 549, 548, 524, 244, 538, 226, 45, 437, 2, 520, 485, 423, 364, 327, 495, 228, 105, 93, 518, 516, 517, 522, 57, 528, 42, 3, 527, 521, 550, 494, 457, 379, 492, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 531, 112, 278, 510, 369, 196, 76, 257, 13, 544, 277, 211, 530, 280, 144, 451, 545, 5, 104, 551, 410, 504, 1, 546, 6, 397, 525, 434, 523, 114, 552, 302, 532, 183, 222, 515, 154, 519, 8, 474, 107, 4, 455, 501, 493, 537, 60)) {
            AddWayNode(wayPoints, 1);
            ParseBitwiseOperand(wayPoints);
            results.AddFrom(wayPoints);
          }
          // The result is the union of whichever alternatives succeeded; if none matched, results
          // is empty and wayPoints ends up empty too.
          wayPoints.MoveFrom(results);
        }finally
        {
          WayPointListCache.Put(results);
        }
      }finally
      {
        WayPointListCache.Put(start);
      }
  }

  /// <summary>
  /// Three alternatives: 0 a ParseSubquery; 1 a comparison operand followed by ParseComparisonTail;
  /// 2 token 154, then 485, a ParseFunctionCall and 486. The first two lookahead sets overlap
  /// heavily, so one way point may continue down both.
  /// </summary>
  protected void ParsePredicate(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList start = WayPointListCache.Get();
      try
      {
        start.MoveFrom(wayPoints);
        WayPointList results = WayPointListCache.Get();
        try
        {
          wayPoints.CopyFrom(start);
          if (CheckLAToken(wayPoints, 378, 287, 536, 373, 7, 108, 503, 106, 310, 239, 529, 452, 526, 535, 422, 540, 533, 524, 244, 538, 437, 2, 520, 485, 423, 364, 327, 495, 228, 105, 93, 518, 516, 517, 522, 57, 528, 42, 3, 527, 521, 494, 457, 379, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 531, 112, 510, 369, 76, 257, 13, 544, 277, 211, 530, 280, 451, 5, 104, 410, 504, 1, 6, 397, 525, 434, 523, 114, 532, 515, 519, 8, 474, 107, 4, 455, 501, 493, 537, 60)) {
            AddWayNode(wayPoints, 0);
            ParseSubquery(wayPoints);
            results.AddFrom(wayPoints);
          }
          wayPoints.CopyFrom(start);
          if (CheckLAToken(wayPoints, 8, 410, 287, 536, 373, 66, 518, 239, 7, 108, 519, 270, 520, 228, 106, 310, 213, 538, 529, 452, 526, 422, 540, 533, 549, 226, 244, 369, 45, 437, 2, 552, 378, 423, 364, 327, 495, 60, 546, 521, 105, 93, 547, 516, 517, 455, 175, 548, 42, 535, 527, 3, 550, 494, 457, 379, 492, 15, 493, 281, 534, 543, 409, 539, 250, 156, 317, 544, 161, 537, 522, 112, 510, 532, 196, 76, 257, 13, 277, 211, 530, 280, 144, 451, 545, 397, 5, 104, 551, 504, 1, 278, 6, 501, 525, 434, 523, 114, 531, 183, 515, 524, 528, 496, 474, 107, 4, 485, 57, 302, 240, 503, 222)) {
            AddWayNode(wayPoints, 1);
            ParseComparisonOperand(wayPoints);
            ParseComparisonTail(wayPoints);
            results.AddFrom(wayPoints);
          }
          wayPoints.CopyFrom(start);
          // Code 154 is in neither earlier set, so this branch never competes with them.
          if (CheckLAToken(wayPoints, 154)) {
            AddWayNode(wayPoints, 2);
            Expect(wayPoints, 154);
            Expect(wayPoints, 485);
            ParseFunctionCall(wayPoints);
            Expect(wayPoints, 486);
            results.AddFrom(wayPoints);
          }
          wayPoints.MoveFrom(results);
        }finally
        {
          WayPointListCache.Put(results);
        }
      }finally
      {
        WayPointListCache.Put(start);
      }
  }

  /// <summary>
  /// Left side of a comparison, with way node 0 consuming nothing and way node 1 parsing a
  /// ParseSubquery.
  /// </summary>
  protected void ParseComparisonOperand(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList start = WayPointListCache.Get();
      try
      {
        start.MoveFrom(wayPoints);
        WayPointList results = WayPointListCache.Get();
        try
        {
          wayPoints.CopyFrom(start);
          // Way node 0 is offered only when fStrictLogicalExpressions is off and the lookahead is
          // one of the 21 codes that open some alternative of ParseComparisonTail. For example,
          // with the flag off and lookahead 302, the way point passes through untouched apart from
          // its tag, and ParseComparisonTail then takes it down alternative 7.
          if (!fStrictLogicalExpressions && CheckLAToken(wayPoints, 240, 545, 548, 144, 196, 213, 551, 552, 175, 222, 549, 492, 546, 183, 302, 226, 547, 270, 550, 278, 45)) {
            AddWayNode(wayPoints, 0);
            results.AddFrom(wayPoints);
          }
          wayPoints.CopyFrom(start);
          if (CheckLAToken(wayPoints, 378, 287, 536, 373, 7, 108, 503, 106, 310, 239, 529, 452, 526, 535, 422, 540, 533, 524, 244, 538, 437, 2, 520, 485, 423, 364, 327, 495, 228, 105, 93, 518, 516, 517, 522, 57, 528, 42, 3, 527, 521, 494, 457, 379, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 531, 112, 510, 369, 76, 257, 13, 544, 277, 211, 530, 280, 451, 5, 104, 410, 504, 1, 6, 397, 525, 434, 523, 114, 532, 515, 519, 8, 474, 107, 4, 455, 501, 493, 537, 60)) {
            AddWayNode(wayPoints, 1);
            ParseSubquery(wayPoints);
            results.AddFrom(wayPoints);
          }
          wayPoints.MoveFrom(results);
        }finally
        {
          WayPointListCache.Put(results);
        }
      }finally
      {
        WayPointListCache.Put(start);
      }
  }

  /// <summary>
  /// Eight alternatives for what follows the left operand, tagged 0 to 7. Several share a first
  /// token (492 for 0 and 1, 213 for 2 and 3, 278 for 4 to 6), so a way point may continue in more
  /// than one.
  /// </summary>
  protected void ParseComparisonTail(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList start = WayPointListCache.Get();
      try
      {
        start.MoveFrom(wayPoints);
        WayPointList results = WayPointListCache.Get();
        try
        {
          wayPoints.CopyFrom(start);
          // Alternative 0 exists only when fStrictLogicalExpressions is off: 492, then 493 or 494
          // through ParseQuantifiedOperator.
          if (!fStrictLogicalExpressions && CheckLAToken(wayPoints, 492)) {
            AddWayNode(wayPoints, 0);
            Expect(wayPoints, 492);
            ParseQuantifiedOperator(wayPoints);
            results.AddFrom(wayPoints);
          }
          wayPoints.CopyFrom(start);
          if (CheckLAToken(wayPoints, 270, 545, 546, 548, 175, 551, 144, 549, 183, 547, 240, 550, 492, 552, 222)) {
            AddWayNode(wayPoints, 1);
            ParseAliasedTable(wayPoints);
            ParseBetweenOrInTail(wayPoints);
            results.AddFrom(wayPoints);
          }
          wayPoints.CopyFrom(start);
          // Alternatives 2 and 3 both begin with 213: 2 allows an optional 278 and must end with
          // 280, while 3 allows an optional 278 followed by an optional 451 or 452.
          if (CheckLAToken(wayPoints, 213)) {
            AddWayNode(wayPoints, 2);
            Expect(wayPoints, 213);
            ParseEscapeOrAliasClause(wayPoints);
            Expect(wayPoints, 280);
            results.AddFrom(wayPoints);
          }
          wayPoints.CopyFrom(start);
          if (CheckLAToken(wayPoints, 213)) {
            AddWayNode(wayPoints, 3);
            Expect(wayPoints, 213);
            ParseOptionalSignedOperand(wayPoints);
            ParseOptionalSignedTail(wayPoints);
            results.AddFrom(wayPoints);
          }
          wayPoints.CopyFrom(start);
          // Alternatives 4 to 6 each allow a leading 278 before their keyword 226, 45 or 196; each
          // helper tags its skip branch only when that keyword is next.
          if (CheckLAToken(wayPoints, 226, 278)) {
            AddWayNode(wayPoints, 4);
            ParseOptionalLeadingOperand(wayPoints);
            // After 226 comes a ParseSubquery and an optional 149 with a second ParseSubquery.
            Expect(wayPoints, 226); ParseSubquery(wayPoints);
            ParseOptionalSuffixOperand(wayPoints);
            results.AddFrom(wayPoints);
          }
          wayPoints.CopyFrom(start);
          if (CheckLAToken(wayPoints, 278, 45)) {
            AddWayNode(wayPoints, 5);
            ParseOptionalPrefixOperand(wayPoints);
            // Token 45, an operand, token 26 and a second operand, all required.
            Expect(wayPoints, 45); ParseSubquery(wayPoints); Expect(wayPoints, 26); ParseSubquery(wayPoints);
            results.AddFrom(wayPoints);
          }
          wayPoints.CopyFrom(start);
          if (CheckLAToken(wayPoints, 278, 196)) {
            AddWayNode(wayPoints, 6);
            ParseOptionalValueOperand(wayPoints);
            // Token 196, then 485, a ParseOperandWithPrefix and a closing 486.
            Expect(wayPoints, 196); Expect(wayPoints, 485);
            ParseOperandWithPrefix(wayPoints);
            Expect(wayPoints, 486);
            results.AddFrom(wayPoints);
          }
          wayPoints.CopyFrom(start);
          // Alternative 7: token 302 followed by a ParseLiteral.
          if (CheckLAToken(wayPoints, 302)) {
            AddWayNode(wayPoints, 7);
            Expect(wayPoints, 302);
            ParseLiteral(wayPoints);
            results.AddFrom(wayPoints);
          }
          wayPoints.MoveFrom(results);
        }finally
        {
          WayPointListCache.Put(results);
        }
      }finally
      {
        WayPointListCache.Put(start);
      }
  }

  /// <summary>
  /// Accepts 493 as way node 0 or 494 as way node 1; any other token leaves the result empty.
  /// </summary>
  protected void ParseQuantifiedOperator(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList start = WayPointListCache.Get();
      try
      {
        start.MoveFrom(wayPoints);
        WayPointList results = WayPointListCache.Get();
        try
        {
          wayPoints.CopyFrom(start);
          if (CheckLAToken(wayPoints, 493)) {
            AddWayNode(wayPoints, 0);
            Expect(wayPoints, 493);
            results.AddFrom(wayPoints);
          }
          wayPoints.CopyFrom(start);
          if (CheckLAToken(wayPoints, 494)) {
            AddWayNode(wayPoints, 1);
            Expect(wayPoints, 494);
            results.AddFrom(wayPoints);
          }
          wayPoints.MoveFrom(results);
        }finally
        {
          WayPointListCache.Put(results);
        }
      }finally
      {
        WayPointListCache.Put(start);
      }
  }

  /// <summary>
  /// Two alternatives: a ParseSubquery (way node 0), or on 28, 389 or 23 a ParseJoinCondition (way
  /// node 1).
  /// </summary>
  protected void ParseBetweenOrInTail(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList start = WayPointListCache.Get();
      try
      {
        start.MoveFrom(wayPoints);
        WayPointList results = WayPointListCache.Get();
        try
        {
          wayPoints.CopyFrom(start);
          if (CheckLAToken(wayPoints, 378, 287, 536, 373, 7, 108, 503, 106, 310, 239, 529, 452, 526, 535, 422, 540, 533, 524, 244, 538, 437, 2, 520, 485, 423, 364, 327, 495, 228, 105, 93, 518, 516, 517, 522, 57, 528, 42, 3, 527, 521, 494, 457, 379, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 531, 112, 510, 369, 76, 257, 13, 544, 277, 211, 530, 280, 451, 5, 104, 410, 504, 1, 6, 397, 525, 434, 523, 114, 532, 515, 519, 8, 474, 107, 4, 455, 501, 493, 537, 60)) {
            AddWayNode(wayPoints, 0);
            ParseSubquery(wayPoints);
            results.AddFrom(wayPoints);
          }
          wayPoints.CopyFrom(start);
          if (CheckLAToken(wayPoints, 28, 389, 23)) {
            AddWayNode(wayPoints, 1);
            ParseJoinCondition(wayPoints);
            results.AddFrom(wayPoints);
          }
          wayPoints.MoveFrom(results);
        }finally
        {
          WayPointListCache.Put(results);
        }
      }finally
      {
        WayPointListCache.Put(start);
      }
  }

  /// <summary>
  /// Optional 278 inside alternative 2 of ParseComparisonTail; the skip branch gets way node 0 only
  /// when the lookahead is 280, the token that alternative expects right after this call.
  /// </summary>
  protected void ParseEscapeOrAliasClause(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList saved = WayPointListCache.Get();
      try
      {
        saved.CopyFrom(wayPoints);
        if (CheckLAToken(saved, 280))
         AddWayNode(saved, 0);
        if (CheckLAToken(wayPoints, 278)) {
          AddWayNode(wayPoints, 1);
          Expect(wayPoints, 278);
        }
        wayPoints.AddFrom(saved);
      }finally
      {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Optional 278 inside alternative 3 of ParseComparisonTail; the skip branch is tagged only on
  /// 452 or 451, the two codes ParseOptionalSignedTail, called next, accepts.
  /// </summary>
  protected void ParseOptionalSignedOperand(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList saved = WayPointListCache.Get();
      try
      {
        saved.CopyFrom(wayPoints);
        if (CheckLAToken(saved, 452, 451))
         AddWayNode(saved, 0);
        if (CheckLAToken(wayPoints, 278)) {
          AddWayNode(wayPoints, 1);
          Expect(wayPoints, 278);
        }
        wayPoints.AddFrom(saved);
      }finally
      {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Accepts 451 as way node 0 or 452 as way node 1.
  /// </summary>
  protected void ParseOptionalSignedTail(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList start = WayPointListCache.Get();
      try
      {
        start.MoveFrom(wayPoints);
        WayPointList results = WayPointListCache.Get();
        try
        {
          wayPoints.CopyFrom(start);
          if (CheckLAToken(wayPoints, 451)) {
            AddWayNode(wayPoints, 0);
            Expect(wayPoints, 451);
            results.AddFrom(wayPoints);
          }
          wayPoints.CopyFrom(start);
          if (CheckLAToken(wayPoints, 452)) {
            AddWayNode(wayPoints, 1);
            Expect(wayPoints, 452);
            results.AddFrom(wayPoints);
          }
          wayPoints.MoveFrom(results);
        }finally
        {
          WayPointListCache.Put(results);
        }
      }finally
      {
        WayPointListCache.Put(start);
      }
  }

  /// <summary>
  /// Optional 278 before the 226 that alternative 4 of ParseComparisonTail expects next; the skip
  /// branch is tagged only when 226 is the lookahead.
  /// </summary>
  protected void ParseOptionalLeadingOperand(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList saved = WayPointListCache.Get();
      try
      {
        saved.CopyFrom(wayPoints);
        if (CheckLAToken(saved, 226))
         AddWayNode(saved, 0);
        if (CheckLAToken(wayPoints, 278)) {
          AddWayNode(wayPoints, 1);
          Expect(wayPoints, 278);
        }
        wayPoints.AddFrom(saved);
      }finally
      {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Optional 149 followed by a ParseSubquery, closing alternative 4 of ParseComparisonTail; the
  /// skip branch is tagged without any lookahead test.
  /// </summary>
  protected void ParseOptionalSuffixOperand(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList saved = WayPointListCache.Get();
      try
      {
        saved.CopyFrom(wayPoints);
        AddWayNode(saved, 0);
        if (CheckLAToken(wayPoints, 149)) {
          AddWayNode(wayPoints, 1);
          Expect(wayPoints, 149);
          ParseSubquery(wayPoints);
        }
        wayPoints.AddFrom(saved);
      }finally
      {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Optional 278 before the 45 of alternative 5; the skip branch is tagged only when 45 is the
  /// lookahead.
  /// </summary>
  protected void ParseOptionalPrefixOperand(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList saved = WayPointListCache.Get();
      try
      {
        saved.CopyFrom(wayPoints);
        if (CheckLAToken(saved, 45))
         AddWayNode(saved, 0);
        if (CheckLAToken(wayPoints, 278)) {
          AddWayNode(wayPoints, 1);
          Expect(wayPoints, 278);
        }
        wayPoints.AddFrom(saved);
      }finally
      {
        WayPointListCache.Put(saved);
      }
  }

  /// <summary>
  /// Optional 278 before the 196 of alternative 6; the skip branch is tagged only when 196 is the
  /// lookahead.
  /// </summary>
  protected void ParseOptionalValueOperand(WayPointList wayPoints)
  {
      if (wayPoints.Count == 0) return;
      WayPointList saved = WayPointListCache.Get();
      try
      {
        saved.CopyFrom(wayPoints);
        if (CheckLAToken(saved, 196))
         AddWayNode(saved, 0);
        if (CheckLAToken(wayPoints, 278)) {
          AddWayNode(wayPoints, 1);
          Expect(wayPoints, 278);
        }
        wayPoints.AddFrom(saved);
      }finally
      {
        WayPointListCache.Put(saved);
      }
  }
  }
}
