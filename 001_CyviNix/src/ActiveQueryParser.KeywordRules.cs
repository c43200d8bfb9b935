/*
 * Recognizes short keyword sequences for ActiveQueryParser, following several parse states at once
 * in a WayPointList. Each method returns at once on an empty list, and otherwise takes one of two
 * shapes. Optional rules copy the states into a pooled list and record way node 0 there when
 * CheckLAToken accepts the skip codes. They record way node 1 and parse on the original when it
 * accepts the start codes, then merge both lists. Choice rules save the states, retry each
 * alternative on a fresh copy under way node i, and keep only the branches that passed.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{


internal partial class ActiveQueryParser : BaseParser
{
  protected void ParseOptionalLeadingGroup(WayPointList frm) {
    // An empty list means no state survived the earlier rules, so there is nothing to extend; the
    // same guard opens every method here.
    if (frm.Count == 0) return;
    // Taken from WayPointListCache and handed back in the finally block, so the pooled list is
    // returned even when a call inside exits by exception.
    WayPointList tmp = WayPointListCache.Get();
    try {
      // tmp is copied before frm is advanced, so the skip path keeps the states as they were
      // before this group. Code 475 in the skip set is also the code ParseOptionalGroupWithSuffix
      // starts with.
      tmp.CopyFrom(frm);
      if (CheckLAToken(tmp, new int[] { 486, 475 })) AddWayNode(tmp, 0);
      if (CheckLAToken(frm, new int[] { 485 })) {
        AddWayNode(frm, 1);
        ParseParenthesizedExpression(frm);
      }
      // Merges the skip path back, so frm ends with the states of both the parsed path and the
      // skipped path.
      frm.AddFrom(tmp);
    }
    finally {
      WayPointListCache.Put(tmp);
    }
  }

  protected void ParseOptionalGroupWithSuffix(WayPointList frm) {
    if (frm.Count == 0) return;
    WayPointList tmp = WayPointListCache.Get();
    try {
      tmp.CopyFrom(frm);
      if (CheckLAToken(tmp, new int[] { 486 })) AddWayNode(tmp, 0);
      if (CheckLAToken(frm, new int[] { 475 })) {
        AddWayNode(frm, 1);
        // After the start code 475, codes 422 and 481 must follow in that order.
        Expect(frm, 475);
        Expect(frm, 422);
        Expect(frm, 481);
      }
      frm.AddFrom(tmp);
    }
    finally {
      WayPointListCache.Put(tmp);
    }
  }

  protected void ParseEitherOfTwoKeywords(WayPointList frm) {
    if (frm.Count == 0) return;
    WayPointList tmp = WayPointListCache.Get();
    try {
      // tmp keeps the incoming states. Each alternative below restarts frm from a copy of them, so
      // one branch's progress never leaks into the next.
      tmp.MoveFrom(frm);
      WayPointList subRes = WayPointListCache.Get();
      try {

        frm.CopyFrom(tmp);
        // Branch 0 takes code 1 followed by the optional keywords handled by
        // ParseOptionalOrderedKeywords.
        if (CheckLAToken(frm, new int[] { 1 })) {
          AddWayNode(frm, 0);
          Expect(frm, 1);
          ParseOptionalOrderedKeywords(frm);
          subRes.AddFrom(frm);
        }

        frm.CopyFrom(tmp);
        if (CheckLAToken(frm, new int[] { 490 })) {
          AddWayNode(frm, 1);
          Expect(frm, 490);
          subRes.AddFrom(frm);
        }

        // frm ends with only what the passing branches added to subRes.
        frm.MoveFrom(subRes);
      }
      finally {
        WayPointListCache.Put(subRes);
      }
    }
    finally {
      WayPointListCache.Put(tmp);
    }
  }

  protected void ParseOptionalOrderedKeywords(WayPointList frm) {
    if (frm.Count == 0) return;
    WayPointList tmp = WayPointListCache.Get();
    try {
      tmp.CopyFrom(frm);
      // Skip codes are 486 and 10, and 10 is the code ParseOptionalTenOrOne starts with.
      if (CheckLAToken(tmp, new int[] { 486, 10 })) AddWayNode(tmp, 0);
      // These start codes are the same three that ParseOneOfThreeKeywords tries one by one.
      if (CheckLAToken(frm, new int[] { 512, 511, 513 })) {
        AddWayNode(frm, 1);
        ParseOneOfThreeKeywords(frm);
      }
      frm.AddFrom(tmp);
    }
    finally {
      WayPointListCache.Put(tmp);
    }
  }

  protected void ParseOneOfThreeKeywords(WayPointList frm) {
    if (frm.Count == 0) return;
    WayPointList tmp = WayPointListCache.Get();
    try {
      tmp.MoveFrom(frm);
      WayPointList subRes = WayPointListCache.Get();
      try {

        frm.CopyFrom(tmp);
        // Indices follow code order: 511 gives node 0, 512 gives node 1 and 513 gives node 2.
        if (CheckLAToken(frm, new int[] { 511 })) {
          AddWayNode(frm, 0);
          Expect(frm, 511);
          subRes.AddFrom(frm);
        }

        frm.CopyFrom(tmp);
        if (CheckLAToken(frm, new int[] { 512 })) {
          AddWayNode(frm, 1);
          Expect(frm, 512);
          subRes.AddFrom(frm);
        }

        frm.CopyFrom(tmp);
        if (CheckLAToken(frm, new int[] { 513 })) {
          AddWayNode(frm, 2);
          Expect(frm, 513);
          subRes.AddFrom(frm);
        }

        frm.MoveFrom(subRes);
      }
      finally {
        WayPointListCache.Put(subRes);
      }
    }
    finally {
      WayPointListCache.Put(tmp);
    }
  }

  protected void ParseOptionalTenOrOne(WayPointList frm) {
    if (frm.Count == 0) return;
    WayPointList tmp = WayPointListCache.Get();
    try {
      tmp.CopyFrom(frm);
      if (CheckLAToken(tmp, new int[] { 486 })) AddWayNode(tmp, 0);
      if (CheckLAToken(frm, new int[] { 10 })) {
        AddWayNode(frm, 1);
        Expect(frm, 10);
        // Code 10 must be followed by code 1.
        Expect(frm, 1);
      }
      frm.AddFrom(tmp);
    }
    finally {
      WayPointListCache.Put(tmp);
    }
  }

  protected void ParseOptionalJoinKeyword(WayPointList frm) {
    if (frm.Count == 0) return;
    WayPointList tmp = WayPointListCache.Get();
    try {
      tmp.CopyFrom(frm);
      // The skip codes 8, 7 and 6 are the same codes ParseSixOrEightAlternatives branches on.
      if (CheckLAToken(tmp, new int[] { 8, 7, 6 })) AddWayNode(tmp, 0);
      // This is the same set of five codes that ParseOneOfFiveKeywords tries, in a different
      // order. The node index comes from that method, not from this list.
      if (CheckLAToken(frm, new int[] { 540, 539, 536, 537, 538 })) {
        AddWayNode(frm, 1);
        ParseOneOfFiveKeywords(frm);
      }
      frm.AddFrom(tmp);
    }
    finally {
      WayPointListCache.Put(tmp);
    }
  }

  protected void ParseOneOfFiveKeywords(WayPointList frm) {
    if (frm.Count == 0) return;
    WayPointList tmp = WayPointListCache.Get();
    try {
      tmp.MoveFrom(frm);
      WayPointList subRes = WayPointListCache.Get();
      try {

        frm.CopyFrom(tmp);
        // Node indices run from 536 giving node 0 up to 540 giving node 4.
        if (CheckLAToken(frm, new int[] { 536 })) {
          AddWayNode(frm, 0);
          Expect(frm, 536);
          subRes.AddFrom(frm);
        }

        frm.CopyFrom(tmp);
        if (CheckLAToken(frm, new int[] { 537 })) {
          AddWayNode(frm, 1);
          Expect(frm, 537);
          subRes.AddFrom(frm);
        }

        frm.CopyFrom(tmp);
        if (CheckLAToken(frm, new int[] { 538 })) {
          AddWayNode(frm, 2);
          Expect(frm, 538);
          subRes.AddFrom(frm);
        }

        frm.CopyFrom(tmp);
        if (CheckLAToken(frm, new int[] { 539 })) {
          AddWayNode(frm, 3);
          Expect(frm, 539);
          subRes.AddFrom(frm);
        }

        frm.CopyFrom(tmp);
        if (CheckLAToken(frm, new int[] { 540 })) {
          AddWayNode(frm, 4);
          Expect(frm, 540);
          subRes.AddFrom(frm);
        }

        frm.MoveFrom(subRes);
      }
      finally {
        WayPointListCache.Put(subRes);
      }
    }
    finally {
      WayPointListCache.Put(tmp);
    }
  }

  protected void ParseSixOrEightAlternatives(WayPointList frm) {
    if (frm.Count == 0) return;
    WayPointList tmp = WayPointListCache.Get();
    try {
      tmp.MoveFrom(frm);
      WayPointList subRes = WayPointListCache.Get();
      try {

        frm.CopyFrom(tmp);
        // Both 8 and 6 enter branch 0. It then picks between them in ParseSixOrEightKeyword and
        // may add an operator through ParseOptionalOperatorSet.
        if (CheckLAToken(frm, new int[] { 8, 6 })) {
          AddWayNode(frm, 0);
          ParseSixOrEightKeyword(frm);
          ParseOptionalOperatorSet(frm);
          subRes.AddFrom(frm);
        }

        frm.CopyFrom(tmp);
        if (CheckLAToken(frm, new int[] { 7 })) {
          AddWayNode(frm, 1);
          Expect(frm, 7);
          // Branch 1 is the fixed sequence 7, 445, 6.
          Expect(frm, 445);
          Expect(frm, 6);
          subRes.AddFrom(frm);
        }

        frm.MoveFrom(subRes);
      }
      finally {
        WayPointListCache.Put(subRes);
      }
    }
    finally {
      WayPointListCache.Put(tmp);
    }
  }

  protected void ParseSixOrEightKeyword(WayPointList frm) {
    if (frm.Count == 0) return;
    WayPointList tmp = WayPointListCache.Get();
    try {
      tmp.MoveFrom(frm);
      WayPointList subRes = WayPointListCache.Get();
      try {

        frm.CopyFrom(tmp);
        // Node 0 is for 6 and node 1 is for 8, the reverse of the order in the caller's check set.
        if (CheckLAToken(frm, new int[] { 6 })) {
          AddWayNode(frm, 0);
          Expect(frm, 6);
          subRes.AddFrom(frm);
        }

        frm.CopyFrom(tmp);
        if (CheckLAToken(frm, new int[] { 8 })) {
          AddWayNode(frm, 1);
          Expect(frm, 8);
          subRes.AddFrom(frm);
        }

        frm.MoveFrom(subRes);
      }
      finally {
        WayPointListCache.Put(subRes);
      }
    }
    finally {
      WayPointListCache.Put(tmp);
    }
  }

  protected void ParseOptionalOperatorSet(WayPointList frm) {
    if (frm.Count == 0) return;
    WayPointList tmp = WayPointListCache.Get();
    try {
      tmp.CopyFrom(frm);
      // Unlike the other optional rules, the skip path gets node 0 without any CheckLAToken test,
      // so it is kept whatever comes next.
      AddWayNode(tmp, 0);
      // These 13 codes are the same set as the alternatives array in ParseComparisonOperator2,
      // listed in a different order.
      if (CheckLAToken(frm, new int[] { 530, 526, 534, 529, 527, 535, 525, 531, 532, 541, 533, 542, 528 })) {
        AddWayNode(frm, 1);
        ParseComparisonOperator2(frm);
      }
      frm.AddFrom(tmp);
    }
    finally {
      WayPointListCache.Put(tmp);
    }
  }

  protected void ParseComparisonOperator2(WayPointList frm) {
    if (frm.Count == 0) return;
    WayPointList tmp = WayPointListCache.Get();
    try {
      tmp.MoveFrom(frm);
      WayPointList subRes = WayPointListCache.Get();
      try {
        // The node index is the position in this array, not the code itself: 525 gives 0, 530
        // gives 5, 541 gives 11 and 542 gives 12.
        int[] alternatives = new int[] { 525, 526, 527, 528, 529, 530, 531, 532, 533, 534, 535, 541, 542 };
        for (int i = 0; i < alternatives.Length; i++) {
          // Each pass restarts from the saved states, so several matching alternatives can all
          // contribute states to subRes.
          frm.CopyFrom(tmp);
          if (CheckLAToken(frm, new int[] { alternatives[i] })) {
            AddWayNode(frm, i);
            Expect(frm, alternatives[i]);
            subRes.AddFrom(frm);
          }
        }

        frm.MoveFrom(subRes);
      }
      finally {
        WayPointListCache.Put(subRes);
      }
    }
    finally {
      WayPointListCache.Put(tmp);
    }
  }

  protected void ParseOneOfManyKeywords(WayPointList frm) {
    if (frm.Count == 0) return;
    WayPointList tmp = WayPointListCache.Get();
    try {
      tmp.MoveFrom(frm);
      WayPointList subRes = WayPointListCache.Get();
      try {
        // The array holds 33 codes. As above, the index is the array position, so 310 gives node
        // 0, 66 gives node 2 and 369 gives node 32.
        int[] alternatives = new int[] {
          310, 515, 66, 287, 161, 516, 13, 257, 228, 156, 517,
          397, 518, 519, 520, 474, 409, 455, 239, 521, 434, 437,
          522, 277, 106, 523, 107, 524, 281, 76, 379, 327, 369
        };
        for (int i = 0; i < alternatives.Length; i++) {
          frm.CopyFrom(tmp);
          if (CheckLAToken(frm, new int[] { alternatives[i] })) {
            AddWayNode(frm, i);
            Expect(frm, alternatives[i]);
            subRes.AddFrom(frm);
          }
        }

        frm.MoveFrom(subRes);
      }
      finally {
        WayPointListCache.Put(subRes);
      }
    }
    finally {
      WayPointListCache.Put(tmp);
    }
  }
}
}
