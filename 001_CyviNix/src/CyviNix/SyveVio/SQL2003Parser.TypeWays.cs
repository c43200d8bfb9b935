/*
 * Works out, for each grammar rule of an SQL parser, which parse positions can still be reached
 * after that rule, using a shared list of way points rather than one token stream. Every method
 * gets the same WayPointList, advances or forks its points in place, and leaves in it the points
 * reachable after its construct, so the rule methods chain by passing one list along. Optional
 * groups (Opt) fork the list into a skip copy and a taken copy, then merge them. Choices (Alt) run
 * every alternative whose lookahead test passes, each from a saved copy, and pool what they reach;
 * Iter18 repeats its body while any point is alive. Scratch lists come from
 * Helpers.WayPointListCache and go back in finally blocks, so each Get is paired with a Put even
 * when a call throws.
 */
namespace CyviNix.SyveVio
{
  partial class SQL2003Parser: BaseParser
  {
    /// <summary>
    /// Optional group of token 10 followed by token 1; the result is the union of the points that
    /// skip the group and the points that take it.
    /// </summary>
    protected void Opt71(WayPointList ends)
    {
      // An empty list means no position is alive, so there is nothing to fork; returning early
      // also avoids taking a list from the cache.
      if (ends.Count == 0) return;
      // Pooled scratch list that holds the skip branch; the finally block must return it to the
      // cache whatever happens inside.
      WayPointList o45 = Helpers.WayPointListCache.Get();
      try
      {
        // The skip copy has to be taken before Expect advances ends, otherwise the positions that
        // leave the group out would be lost.
        o45.CopyFrom(ends);
        // The skip branch is tagged 0 only when the next token is 301, unlike Opt72, which tags it
        // with no lookahead test.
        if (CheckLAToken(o45, 301)) AddWayNode(o45, 0);

        // Taken branch: points whose next token is 10 are tagged 1, and then must match 10 and 1
        // in that order.
        if (CheckLAToken(ends, 10)) {
          AddWayNode(ends, 1);
          Expect(ends, 10);

          Expect(ends, 1);
        }
        // Example: if the next tokens are 10 then 1, ends ends up holding the points after both
        // tokens plus the skip points still in front of token 10.
        ends.AddFrom(o45);
      }
      finally { Helpers.WayPointListCache.Put(o45); }
    }

    /// <summary>
    /// Three alternatives: token 112 with Opt72's optional group after it, token 206 alone, or
    /// token 92 followed by 199.
    /// </summary>
    protected void Alt51(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList t46 = Helpers.WayPointListCache.Get();
      try
      {
        // t46 takes over the incoming points so that every alternative can restart from them; a46
        // gathers the points each matching alternative reaches.
        t46.MoveFrom(ends); var a46 = Helpers.WayPointListCache.Get();
        // Nested try blocks make sure a46 goes back to the cache before t46, and that both go back
        // if an Expect call throws.
        try
        {

          // Rebuilding ends from the saved copy before each test keeps one alternative's Expect
          // calls from leaking into the next alternative.
          ends.CopyFrom(t46);
          if (CheckLAToken(ends, 112)) {
            AddWayNode(ends, 0);
            Expect(ends, 112);

            // Opt72 works on the points already past token 112, so its group can only follow that
            // token in this branch.
            Opt72(ends);
            // Results are pooled rather than picked: when more than one lookahead test passes,
            // each passing alternative adds its points.
            a46.AddFrom(ends);
          }

          ends.CopyFrom(t46);
          if (CheckLAToken(ends, 206)) {
            AddWayNode(ends, 1);
            Expect(ends, 206);

            a46.AddFrom(ends);
          }

          ends.CopyFrom(t46);
          if (CheckLAToken(ends, 92)) {
            AddWayNode(ends, 2);
            Expect(ends, 92);

            Expect(ends, 199);
            a46.AddFrom(ends);
          }

          // ends takes over the pooled points of all matching alternatives as the rule's result.
          ends.MoveFrom(a46);
        }
        finally { Helpers.WayPointListCache.Put(a46); }
      }
      finally { Helpers.WayPointListCache.Put(t46); }
    }

    /// <summary>
    /// Optional group of token 300, token 1 and token 301; Opt73, Opt76 and Opt77 have exactly the
    /// same shape.
    /// </summary>
    protected void Opt72(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList o47 = Helpers.WayPointListCache.Get();
      try
      {
        o47.CopyFrom(ends);
        // The skip branch is tagged 0 with no lookahead test, so leaving the group out is recorded
        // as possible whatever comes next.
        AddWayNode(o47, 0);

        // Only points whose next token is 300 enter the group, and once inside it all three tokens
        // are required in order.
        if (CheckLAToken(ends, 300))
        {
          AddWayNode(ends, 1);
          Expect(ends, 300);

          Expect(ends, 1);

          Expect(ends, 301);
        }
        // Example: with 300 1 301 next, ends holds the points in front of 300 (skip) and the
        // points after 301 (taken).
        ends.AddFrom(o47);
      }
      finally { Helpers.WayPointListCache.Put(o47); }
    }

    /// <summary>
    /// Two single-token alternatives, 322 or 323; the points of each one whose lookahead matches
    /// are added to the result.
    /// </summary>
    protected void Alt52(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList t48 = Helpers.WayPointListCache.Get();
      try
      {
        // Same save-and-restart scheme as Alt51: t48 keeps the original points, and a48 gathers
        // the result.
        t48.MoveFrom(ends); var a48 = Helpers.WayPointListCache.Get();
        try
        {

          ends.CopyFrom(t48);
          if (CheckLAToken(ends, 322))
          {
            AddWayNode(ends, 0);
            Expect(ends, 322);

            a48.AddFrom(ends);
          }

          ends.CopyFrom(t48);
          if (CheckLAToken(ends, 323))
          {
            AddWayNode(ends, 1);
            Expect(ends, 323);

            a48.AddFrom(ends);
          }

          ends.MoveFrom(a48);
        }
        finally { Helpers.WayPointListCache.Put(a48); }
      }
      finally { Helpers.WayPointListCache.Put(t48); }
    }

    /// <summary>
    /// Three single-token alternatives, 319, 320 and 321, tagged 0, 1 and 2; the tags follow the
    /// order of the tests, not the token values.
    /// </summary>
    protected void Alt53(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList t49 = Helpers.WayPointListCache.Get();
      try
      {
        t49.MoveFrom(ends); var a49 = Helpers.WayPointListCache.Get();
        try
        {

          ends.CopyFrom(t49);
          if (CheckLAToken(ends, 319))
          {
            AddWayNode(ends, 0);
            Expect(ends, 319);

            a49.AddFrom(ends);
          }

          ends.CopyFrom(t49);
          if (CheckLAToken(ends, 320))
          {
            AddWayNode(ends, 1);
            Expect(ends, 320);

            a49.AddFrom(ends);
          }

          ends.CopyFrom(t49);
          if (CheckLAToken(ends, 321))
          {
            AddWayNode(ends, 2);
            Expect(ends, 321);

            a49.AddFrom(ends);
          }

          ends.MoveFrom(a49);
        }
        finally { Helpers.WayPointListCache.Put(a49); }
      }
      finally { Helpers.WayPointListCache.Put(t49); }
    }

    /// <summary>
    /// Two three-token alternatives that differ only in their first token, 295 or 325; both must
    /// continue with 263 and then 324.
    /// </summary>
    protected void Alt54(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList t50 = Helpers.WayPointListCache.Get();
      try
      {
        t50.MoveFrom(ends); var a50 = Helpers.WayPointListCache.Get();
        try
        {

          ends.CopyFrom(t50);
          if (CheckLAToken(ends, 295))
          {
            AddWayNode(ends, 0);
            Expect(ends, 295);

            // After the first token, 263 and 324 are required in turn, each checked by its own
            // Expect on the same list.
            Expect(ends, 263);

            Expect(ends, 324);
            a50.AddFrom(ends);
          }

          ends.CopyFrom(t50);
          if (CheckLAToken(ends, 325))
          {
            AddWayNode(ends, 1);
            Expect(ends, 325);

            Expect(ends, 263);

            Expect(ends, 324);
            a50.AddFrom(ends);
          }

          ends.MoveFrom(a50);
        }
        finally { Helpers.WayPointListCache.Put(a50); }
      }
      finally { Helpers.WayPointListCache.Put(t50); }
    }

    /// <summary>
    /// Two alternatives whose lookahead sets overlap: the second set is the first one plus token
    /// 235.
    /// </summary>
    protected void Alt55(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList t51 = Helpers.WayPointListCache.Get();
      try
      {
        t51.MoveFrom(ends); var a51 = Helpers.WayPointListCache.Get();
        try
        {

          ends.CopyFrom(t51);
          // Example: when the next token is 128, both tests pass, so the points after
          // startFieldWayCalc and 267 and the points after singleDatetimeFieldWayCalc are both
          // pooled; with 235 next, only the second branch runs.
          if (CheckLAToken(ends, 128, 165, 298, 79, 161))
          {
            AddWayNode(ends, 0);
            // The first alternative is a start field, token 267 and then an end field, all chained
            // on the same list.
            startFieldWayCalc(ends);

            Expect(ends, 267);
            endFieldWayCalc(ends);

            a51.AddFrom(ends);
          }

          ends.CopyFrom(t51);
          if (CheckLAToken(ends, 128, 165, 235, 298, 79, 161))
          {
            AddWayNode(ends, 1);
            singleDatetimeFieldWayCalc(ends);

            a51.AddFrom(ends);
          }

          ends.MoveFrom(a51);
        }
        finally { Helpers.WayPointListCache.Put(a51); }
      }
      finally { Helpers.WayPointListCache.Put(t51); }
    }

    /// <summary>
    /// Repeated group of token 10 followed by a field definition; h52 gathers the points after zero
    /// or more rounds and becomes the result.
    /// </summary>
    protected void Iter18(WayPointList ends) {
      if (ends.Count == 0) return;
      WayPointList h52 = Helpers.WayPointListCache.Get();
      try
      {
        // h52 starts as a copy of the input, so zero rounds are part of the result; that copy is
        // tagged 0 only when the next token is 301.
        h52.CopyFrom(ends);
        if (CheckLAToken(h52, 301)) AddWayNode(h52, 0);

        // The loop repeats while any point is alive in ends, and each round continues from the
        // points the round before reached.
        do {
          if (CheckLAToken(ends, 10)) {
            AddWayNode(ends, 1);
            Expect(ends, 10);

            fieldDefinitionWayCalc(ends);
            // The points after this round are passed to h52 through ListAddWithWayNode with index
            // 0, while ends keeps them as the start of the next round.
            ListAddWithWayNode(h52, ends, 0);
          }
        } while (ends.Count != 0);

        // The result is the gathered set in h52, not whatever is left in ends after the last
        // round.
        ends.MoveFrom(h52);
      }
      finally { Helpers.WayPointListCache.Put(h52); }
    }

    /// <summary>
    /// Chooses between a qualified name, picked by twelve possible leading tokens, and the single
    /// token 164.
    /// </summary>
    protected void Alt56(WayPointList ends)
     {
      if (ends.Count == 0) return;
      WayPointList t53 = Helpers.WayPointListCache.Get();
      try
      {
        t53.MoveFrom(ends); var a53 = Helpers.WayPointListCache.Get();
        try
        {

          ends.CopyFrom(t53);
          // The twelve tokens are every token tested in Alt61 plus 3 and 4.
          if (CheckLAToken(ends, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
          {
            AddWayNode(ends, 0);
            qualifiedNameWayCalc(ends);

            a53.AddFrom(ends);
          }

          ends.CopyFrom(t53);
          if (CheckLAToken(ends, 164))
          {
            AddWayNode(ends, 1);
            Expect(ends, 164);

            a53.AddFrom(ends);
          }

          ends.MoveFrom(a53);
        }
        finally { Helpers.WayPointListCache.Put(a53); }
      }
      finally { Helpers.WayPointListCache.Put(t53); }
    }

    /// <summary>
    /// Either a non-second datetime field with Opt73's optional group after it, or token 235 with
    /// Opt74's optional group, which may hold an extra 9 and 1 pair.
    /// </summary>
    protected void Alt57(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList t54 = Helpers.WayPointListCache.Get();
      try
      {
        t54.MoveFrom(ends); var a54 = Helpers.WayPointListCache.Get();
        try
        {

          ends.CopyFrom(t54);
          // These five lookahead tokens are the same five that form the single-token alternatives
          // of Alt58.
          if (CheckLAToken(ends, 128, 165, 298, 79, 161))
          {
            AddWayNode(ends, 0);
            nonSecondPrimaryDatetimeFieldWayCalc(ends);
            // Opt73 works on the points after the field, so its group is only recognised right
            // behind the field.
            Opt73(ends);

            a54.AddFrom(ends);
          }

          ends.CopyFrom(t54);
          if (CheckLAToken(ends, 235))
          {
            AddWayNode(ends, 1);
            Expect(ends, 235);

            // Opt74 differs from Opt73 only by allowing Opt75 between token 1 and token 301.
            Opt74(ends);

            a54.AddFrom(ends);
          }

          ends.MoveFrom(a54);
        }
        finally { Helpers.WayPointListCache.Put(a54); }
      }
      finally { Helpers.WayPointListCache.Put(t54); }
    }

    /// <summary>
    /// Same shape as Opt72: token 300, token 1 and token 301, or nothing; the skip branch is tagged
    /// with no lookahead test.
    /// </summary>
    protected void Opt73(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList o55 = Helpers.WayPointListCache.Get();
      try
      {
        o55.CopyFrom(ends);
        AddWayNode(o55, 0);
        if (CheckLAToken(ends, 300))
        {
          AddWayNode(ends, 1);
          Expect(ends, 300);

          Expect(ends, 1);

          Expect(ends, 301);
        }
        ends.AddFrom(o55);
      }
      finally { Helpers.WayPointListCache.Put(o55); }
    }

    /// <summary>
    /// Optional group of 300, 1, an optional 9 and 1 pair from Opt75, then 301.
    /// </summary>
    protected void Opt74(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList o56 = Helpers.WayPointListCache.Get();
      try
      {
        o56.CopyFrom(ends);
        AddWayNode(o56, 0);
        if (CheckLAToken(ends, 300))
        {
          AddWayNode(ends, 1);
          Expect(ends, 300);

          Expect(ends, 1);

          // Example: input 300 1 9 1 301 takes Opt75's taken branch; input 300 1 301 takes its
          // skip branch, which Opt75 tags because 301 is next.
          Opt75(ends);
          Expect(ends, 301);
        }
        ends.AddFrom(o56);
      }
      finally { Helpers.WayPointListCache.Put(o56); }
    }

    /// <summary>
    /// Optional token 9 followed by token 1; like Opt71, it tags the skip branch only when 301
    /// comes next.
    /// </summary>
    protected void Opt75(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList o57 = Helpers.WayPointListCache.Get();
      try
      {
        o57.CopyFrom(ends);
        if (CheckLAToken(o57, 301)) AddWayNode(o57, 0);

        if (CheckLAToken(ends, 9))
        {
          AddWayNode(ends, 1);
          Expect(ends, 9);

          Expect(ends, 1);
        }
        ends.AddFrom(o57);
      }
      finally { Helpers.WayPointListCache.Put(o57); }
    }

    /// <summary>
    /// Five single-token alternatives, 298, 165, 79, 128 and 161, tagged 0 to 4 in test order.
    /// </summary>
    protected void Alt58(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList t58 = Helpers.WayPointListCache.Get();
      try
      {
        t58.MoveFrom(ends); var a58 = Helpers.WayPointListCache.Get();
        try
        {

          ends.CopyFrom(t58);
          if (CheckLAToken(ends, 298))
          {
            AddWayNode(ends, 0);
            Expect(ends, 298);

            a58.AddFrom(ends);
          }

          ends.CopyFrom(t58);
          if (CheckLAToken(ends, 165))
          {
            AddWayNode(ends, 1);
            Expect(ends, 165);

            a58.AddFrom(ends);
          }

          ends.CopyFrom(t58);
          if (CheckLAToken(ends, 79))
          {
            AddWayNode(ends, 2);
            Expect(ends, 79);

            a58.AddFrom(ends);
          }

          ends.CopyFrom(t58);
          if (CheckLAToken(ends, 128))
          {
            AddWayNode(ends, 3);
            Expect(ends, 128);

            a58.AddFrom(ends);
          }

          ends.CopyFrom(t58);
          if (CheckLAToken(ends, 161))
          {
            AddWayNode(ends, 4);
            Expect(ends, 161);

            a58.AddFrom(ends);
          }

          ends.MoveFrom(a58);
        }
        finally { Helpers.WayPointListCache.Put(a58); }
      }
      finally { Helpers.WayPointListCache.Put(t58); }
    }

    /// <summary>
    /// Same optional 300, 1, 301 group as Opt72, kept as its own method, so changing one does not
    /// change the other.
    /// </summary>
    protected void Opt76(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList o59 = Helpers.WayPointListCache.Get();
      try
      {
        o59.CopyFrom(ends);
        AddWayNode(o59, 0);
        if (CheckLAToken(ends, 300))
        {
          AddWayNode(ends, 1);
          Expect(ends, 300);

          Expect(ends, 1);

          Expect(ends, 301);
        }
        ends.AddFrom(o59);
      }
      finally { Helpers.WayPointListCache.Put(o59); }
    }

    /// <summary>
    /// Same two alternatives as Alt57, except that the field branch has no optional group after it
    /// and the 235 branch uses Opt77.
    /// </summary>
    protected void Alt59(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList t60 = Helpers.WayPointListCache.Get();
      try
      {
        t60.MoveFrom(ends); var a60 = Helpers.WayPointListCache.Get();
        try
        {

          ends.CopyFrom(t60);
          if (CheckLAToken(ends, 128, 165, 298, 79, 161))
          {
            AddWayNode(ends, 0);
            nonSecondPrimaryDatetimeFieldWayCalc(ends);

            a60.AddFrom(ends);
          }

          ends.CopyFrom(t60);
          if (CheckLAToken(ends, 235))
          {
            AddWayNode(ends, 1);
            Expect(ends, 235);

            Opt77(ends);

            a60.AddFrom(ends);
          }

          ends.MoveFrom(a60);
        }
        finally { Helpers.WayPointListCache.Put(a60); }
      }
      finally { Helpers.WayPointListCache.Put(t60); }
    }

    /// <summary>
    /// Same shape as Opt72 and Opt76: token 300, token 1 and token 301, or nothing.
    /// </summary>
    protected void Opt77(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList o61 = Helpers.WayPointListCache.Get();
      try
      {
        o61.CopyFrom(ends);
        AddWayNode(o61, 0);
        if (CheckLAToken(ends, 300))
        {
          AddWayNode(ends, 1);
          Expect(ends, 300);

          Expect(ends, 1);

          Expect(ends, 301);
        }
        ends.AddFrom(o61);
      }
      finally { Helpers.WayPointListCache.Put(o61); }
    }

    /// <summary>
    /// Thirty-one single-token alternatives tagged 0 to 30 in test order; token 108 at index 4 and
    /// token 255 at index 16 also open extractExpressionWayCalc and substringFunctionWayCalc.
    /// </summary>
    protected void Alt60(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList t62 = Helpers.WayPointListCache.Get();
      try
      {
        t62.MoveFrom(ends); var a62 = Helpers.WayPointListCache.Get();
        try
        {

          // Every test restarts from t62, so reordering these blocks changes which tag a token
          // gets, not which tokens are accepted.
          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 197))
          {
            AddWayNode(ends, 0);
            Expect(ends, 197);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 43))
          {
            AddWayNode(ends, 1);
            Expect(ends, 43);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 45))
          {
            AddWayNode(ends, 2);
            Expect(ends, 45);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 179))
          {
            AddWayNode(ends, 3);
            Expect(ends, 179);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 108))
          {
            AddWayNode(ends, 4);
            Expect(ends, 108);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 36))
          {
            AddWayNode(ends, 5);
            Expect(ends, 36);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 11))
          {
            AddWayNode(ends, 6);
            Expect(ends, 11);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 162))
          {
            AddWayNode(ends, 7);
            Expect(ends, 162);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 150))
          {
            AddWayNode(ends, 8);
            Expect(ends, 150);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 106))
          {
            AddWayNode(ends, 9);
            Expect(ends, 106);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 198))
          {
            AddWayNode(ends, 10);
            Expect(ends, 198);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 249))
          {
            AddWayNode(ends, 11);
            Expect(ends, 249);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 113))
          {
            AddWayNode(ends, 12);
            Expect(ends, 113);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 40))
          {
            AddWayNode(ends, 13);
            Expect(ends, 40);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 41))
          {
            AddWayNode(ends, 14);
            Expect(ends, 41);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 293))
          {
            AddWayNode(ends, 15);
            Expect(ends, 293);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 255))
          {
            AddWayNode(ends, 16);
            Expect(ends, 255);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 281))
          {
            AddWayNode(ends, 17);
            Expect(ends, 281);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 154))
          {
            AddWayNode(ends, 18);
            Expect(ends, 154);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 57))
          {
            AddWayNode(ends, 19);
            Expect(ends, 57);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 269))
          {
            AddWayNode(ends, 20);
            Expect(ends, 269);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 273))
          {
            AddWayNode(ends, 21);
            Expect(ends, 273);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 191))
          {
            AddWayNode(ends, 22);
            Expect(ends, 191);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 174))
          {
            AddWayNode(ends, 23);
            Expect(ends, 174);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 72))
          {
            AddWayNode(ends, 24);
            Expect(ends, 72);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 152))
          {
            AddWayNode(ends, 25);
            Expect(ends, 152);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 73))
          {
            AddWayNode(ends, 26);
            Expect(ends, 73);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 153))
          {
            AddWayNode(ends, 27);
            Expect(ends, 153);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 177))
          {
            AddWayNode(ends, 28);
            Expect(ends, 177);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 49))
          {
            AddWayNode(ends, 29);
            Expect(ends, 49);

            a62.AddFrom(ends);
          }

          ends.CopyFrom(t62);
          if (CheckLAToken(ends, 239))
          {
            AddWayNode(ends, 30);
            Expect(ends, 239);

            a62.AddFrom(ends);
          }

          ends.MoveFrom(a62);
        }
        finally { Helpers.WayPointListCache.Put(a62); }
      }
      finally { Helpers.WayPointListCache.Put(t62); }
    }

    /// <summary>
    /// Ten single-token alternatives; the same tokens open the first branch of Alt56, and 319, 320
    /// and 321 alone also form Alt53.
    /// </summary>
    protected void Alt61(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList t63 = Helpers.WayPointListCache.Get();
      try
      {
        t63.MoveFrom(ends); var a63 = Helpers.WayPointListCache.Get();
        try
        {

          ends.CopyFrom(t63);
          if (CheckLAToken(ends, 25))
          {
            AddWayNode(ends, 0);
            Expect(ends, 25);

            a63.AddFrom(ends);
          }

          ends.CopyFrom(t63);
          if (CheckLAToken(ends, 156))
          {
            AddWayNode(ends, 1);
            Expect(ends, 156);

            a63.AddFrom(ends);
          }

          ends.CopyFrom(t63);
          if (CheckLAToken(ends, 160))
          {
            AddWayNode(ends, 2);
            Expect(ends, 160);

            a63.AddFrom(ends);
          }

          ends.CopyFrom(t63);
          if (CheckLAToken(ends, 256))
          {
            AddWayNode(ends, 3);
            Expect(ends, 256);

            a63.AddFrom(ends);
          }

          ends.CopyFrom(t63);
          if (CheckLAToken(ends, 60))
          {
            AddWayNode(ends, 4);
            Expect(ends, 60);

            a63.AddFrom(ends);
          }

          ends.CopyFrom(t63);
          if (CheckLAToken(ends, 274))
          {
            AddWayNode(ends, 5);
            Expect(ends, 274);

            a63.AddFrom(ends);
          }

          ends.CopyFrom(t63);
          if (CheckLAToken(ends, 109))
          {
            AddWayNode(ends, 6);
            Expect(ends, 109);

            a63.AddFrom(ends);
          }

          ends.CopyFrom(t63);
          if (CheckLAToken(ends, 319))
          {
            AddWayNode(ends, 7);
            Expect(ends, 319);

            a63.AddFrom(ends);
          }

          ends.CopyFrom(t63);
          if (CheckLAToken(ends, 320))
          {
            AddWayNode(ends, 8);
            Expect(ends, 320);

            a63.AddFrom(ends);
          }

          ends.CopyFrom(t63);
          if (CheckLAToken(ends, 321))
          {
            AddWayNode(ends, 9);
            Expect(ends, 321);

            a63.AddFrom(ends);
          }

          ends.MoveFrom(a63);
        }
        finally { Helpers.WayPointListCache.Put(a63); }
      }
      finally { Helpers.WayPointListCache.Put(t63); }
    }

    /// <summary>
    /// Optional choice between 310 and 311, settled by Alt62; the skip branch is tagged only when
    /// one of 5, 6, 7 or 8 comes next.
    /// </summary>
    protected void Opt78(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList o64 = Helpers.WayPointListCache.Get();
      try
      {
        o64.CopyFrom(ends);
        if (CheckLAToken(o64, 5, 6, 7, 8)) AddWayNode(o64, 0);
        
        if (CheckLAToken(ends, 311, 310))
        {
          // The taken branch gets tag 1 before Alt62 adds its own tag 0 or 1 for the chosen token.
          AddWayNode(ends, 1);
          Alt62(ends);
        }
        ends.AddFrom(o64);
      }
      finally { Helpers.WayPointListCache.Put(o64); }
    }

    /// <summary>
    /// Two single-token alternatives, 310 and 311, the same pair that Opt78 tests before calling
    /// here.
    /// </summary>
    protected void Alt62(WayPointList ends)
    {
      if (ends.Count == 0) return;
      WayPointList t65 = Helpers.WayPointListCache.Get();
      try
      {
        t65.MoveFrom(ends); var a65 = Helpers.WayPointListCache.Get();
        try
        {

          ends.CopyFrom(t65);
          if (CheckLAToken(ends, 310))
          {
            AddWayNode(ends, 0);
            Expect(ends, 310);

            a65.AddFrom(ends);
          }

          ends.CopyFrom(t65);
          if (CheckLAToken(ends, 311))
          {
            AddWayNode(ends, 1);
            Expect(ends, 311);

            a65.AddFrom(ends);
          }

          ends.MoveFrom(a65);
        }
        finally { Helpers.WayPointListCache.Put(a65); }
      }
      finally { Helpers.WayPointListCache.Put(t65); }
    }

    /// <summary>
    /// Entry rule: a select statement followed by Opt1, applied in turn to the same list.
    /// </summary>
    public void SQL2003WayCalc(WayPointList ends)
    {
      selectStatementWayCalc(ends);
      Opt1(ends);
    }

    /// <summary>
    /// Runs Opt2, the query expression, then Opt3 and Opt4 in that order; each step only sees the
    /// points the step before left.
    /// </summary>
    public void selectStatementWayCalc(WayPointList ends)
    {
      Opt2(ends);
      queryExpressionWayCalc(ends);
      Opt3(ends);
      Opt4(ends);
    }

    /// <summary>
    /// Token 295, one with-clause item, then Iter1 for any further items.
    /// </summary>
    public void withClauseWayCalc(WayPointList ends)
    {
      Expect(ends, 295);

      withClauseItemWayCalc(ends);
      Iter1(ends);
    }

    /// <summary>
    /// A sub query expression followed by Iter2; subSelectStatementWayCalc calls back into this
    /// method, so nested queries are handled by recursion.
    /// </summary>
    public void queryExpressionWayCalc(WayPointList ends)
    {
      subQueryExpressionWayCalc(ends);
      Iter2(ends);
    }

    /// <summary>
    /// Tokens 186 and 33 are required before the first order-by item; Iter3 handles any further
    /// items.
    /// </summary>
    public void orderByClauseWayCalc(WayPointList ends)
    {
      Expect(ends, 186);

      Expect(ends, 33);

      orderByItemWayCalc(ends);
      Iter3(ends);
    }

    /// <summary>
    /// An identifier, Opt6, token 19, then a sub-select wrapped in tokens 300 and 301.
    /// </summary>
    public void withClauseItemWayCalc(WayPointList ends)
    {
      identifierWayCalc(ends);
      Opt6(ends);
      Expect(ends, 19);

      Expect(ends, 300);

      // Going through subSelectStatementWayCalc back to queryExpressionWayCalc lets a with-clause
      // item hold a full query.
      subSelectStatementWayCalc(ends);
      Expect(ends, 301);
    }

    public void aliasExpressionListWayCalc(WayPointList ends)
    {
      aliasExpressionWayCalc(ends);
      Iter4(ends);
    }

    public void aliasExpressionWayCalc(WayPointList ends)
    {
      Alt2(ends);
    }

    public void identifierWayCalc(WayPointList ends)
    {
      Alt3(ends);
    }

    /// <summary>
    /// A query expression followed by Opt7; withClauseItemWayCalc and expressionCompWithSetWayCalc
    /// both reach it between tokens 300 and 301.
    /// </summary>
    public void subSelectStatementWayCalc(WayPointList ends)
    {
      queryExpressionWayCalc(ends);
      Opt7(ends);
    }

    /// <summary>
    /// An expression followed by Opt8 and Opt9, in that order.
    /// </summary>
    public void orderByItemWayCalc(WayPointList ends)
    {
      expressionWayCalc(ends);
      Opt8(ends);
      Opt9(ends);
    }

    /// <summary>
    /// Passes the list straight to expressionAddWayCalc, which goes on through
    /// expressionFactorWayCalc to expressionUnaryWayCalc.
    /// </summary>
    public void expressionWayCalc(WayPointList ends)
    {
      expressionAddWayCalc(ends);
    }

    public void subQueryExpressionWayCalc(WayPointList ends)
    {
      Alt6(ends);
    }

    /// <summary>
    /// The select clause, then Opt10 to Opt13 in that fixed order.
    /// </summary>
    public void querySpecificationWayCalc(WayPointList ends)
    {
      selectClauseWayCalc(ends);
      Opt10(ends);
      Opt11(ends);
      Opt12(ends);
      Opt13(ends);
    }

    /// <summary>
    /// Token 236, then Alt7, then the select list.
    /// </summary>
    public void selectClauseWayCalc(WayPointList ends)
    {
      Expect(ends, 236);

      Alt7(ends);
      selectListWayCalc(ends);
    }

    /// <summary>
    /// Token 117 followed by Opt14.
    /// </summary>
    public void fromClauseWayCalc(WayPointList ends)
    {
      Expect(ends, 117);

      Opt14(ends);
    }

    public void expressionLogicalWayCalc(WayPointList ends)
    {
      expressionAndWayCalc(ends);
      Iter5(ends);
    }

    /// <summary>
    /// Tokens 124 and 33, then at least one expression, with Iter6 for more.
    /// </summary>
    public void groupByListWayCalc(WayPointList ends)
    {
      Expect(ends, 124);

      Expect(ends, 33);

      expressionWayCalc(ends);
      Iter6(ends);
    }

    public void selectListWayCalc(WayPointList ends)
    {
      Opt15(ends);
    }

    public void selectItemWayCalc(WayPointList ends)
    {
      Alt8(ends);
    }

    /// <summary>
    /// Opt18 then an identifier; aliasObjectWayCalc and dbColumnWayCalc have the same shape with
    /// Opt27 and Opt35.
    /// </summary>
    public void dbObjectWayCalc(WayPointList ends)
    {
      Opt18(ends);
      identifierWayCalc(ends);
    }

    public void tableSourceWayCalc(WayPointList ends)
    {
      subTableSourceWayCalc(ends);
      Iter8(ends);
    }

    public void subTableSourceWayCalc(WayPointList ends)
    {
      Alt9(ends);
    }

    public void joinedTableWayCalc(WayPointList ends)
    {
      Alt11(ends);
    }

    public void aliasObjectWayCalc(WayPointList ends)
    {
      Opt27(ends);
      identifierWayCalc(ends);
    }

    public void functionParametersListWayCalc(WayPointList ends)
    {
      Opt28(ends);
    }

    public void stringLiteralWayCalc(WayPointList ends)
    {
      Alt15(ends);
    }

    public void expressionsListWayCalc(WayPointList ends)
    {
      expressionWayCalc(ends);
      Iter11(ends);
    }

    public void expressionAndWayCalc(WayPointList ends)
    {
      expressionNotWayCalc(ends);
      Iter12(ends);
    }

    public void expressionNotWayCalc(WayPointList ends)
    {
      Alt16(ends);
    }

    public void expressionLogicalTermWayCalc(WayPointList ends)
    {
      Alt17(ends);
    }

    public void comparisonOperatorWayCalc(WayPointList ends)
    {
      Alt23(ends);
    }

    /// <summary>
    /// Alt24, then a sub-select between tokens 300 and 301.
    /// </summary>
    public void expressionCompWithSetWayCalc(WayPointList ends)
    {
      Alt24(ends);
      Expect(ends, 300);

      subSelectStatementWayCalc(ends);
      Expect(ends, 301);
    }

    /// <summary>
    /// Two pairs of expressions, each written as 300, expression, 10, expression, 301, joined by
    /// token 190; all eleven steps are required in order.
    /// </summary>
    public void expressionOverlapsWayCalc(WayPointList ends)
    {
      Expect(ends, 300);

      expressionWayCalc(ends);
      Expect(ends, 10);

      expressionWayCalc(ends);
      Expect(ends, 301);

      Expect(ends, 190);

      Expect(ends, 300);

      expressionWayCalc(ends);
      Expect(ends, 10);

      expressionWayCalc(ends);
      Expect(ends, 301);
    }

    public void expressionAddWayCalc(WayPointList ends)
    {
      expressionFactorWayCalc(ends);
      Iter13(ends);
    }

    public void expressionFactorWayCalc(WayPointList ends)
    {
      expressionUnaryWayCalc(ends);
      Iter14(ends);
    }

    public void expressionUnaryWayCalc(WayPointList ends)
    {
      Alt27(ends);
    }

    public void expressionTermWayCalc(WayPointList ends)
    {
      Alt29(ends);
    }

    public void constantWayCalc(WayPointList ends)
    {
      Alt31(ends);
    }

    public void dbColumnWayCalc(WayPointList ends)
    {
      Opt35(ends);
      identifierWayCalc(ends);
    }

    /// <summary>
    /// Alt32 comes first, then Alt33 between tokens 300 and 301.
    /// </summary>
    public void SQLFunctionWayCalc(WayPointList ends)
    {
      Alt32(ends);
      Expect(ends, 300);

      Alt33(ends);
      Expect(ends, 301);
    }

    /// <summary>
    /// Token 38, Alt35, Opt40, then the required token 98.
    /// </summary>
    public void caseFunctionWayCalc(WayPointList ends)
    {
      Expect(ends, 38);

      Alt35(ends);
      Opt40(ends);
      Expect(ends, 98);
    }

    /// <summary>
    /// Token 39, then 300, an expression, token 19, a data type and 301.
    /// </summary>
    public void castFunctionWayCalc(WayPointList ends)
    {
      Expect(ends, 39);

      Expect(ends, 300);

      expressionWayCalc(ends);
      Expect(ends, 19);

      dataTypeWayCalc(ends);
      Expect(ends, 301);
    }

    /// <summary>
    /// Only the extract expression can be reached from this rule.
    /// </summary>
    public void numericValueFunctionWayCalc(WayPointList ends)
    {
      extractExpressionWayCalc(ends);
    }

    /// <summary>
    /// Token 255, 300, an expression, 117, a second expression, Opt41, then 301.
    /// </summary>
    public void substringFunctionWayCalc(WayPointList ends)
    {
      Expect(ends, 255);

      Expect(ends, 300);

      expressionWayCalc(ends);
      Expect(ends, 117);

      expressionWayCalc(ends);
      Opt41(ends);
      Expect(ends, 301);
    }

    /// <summary>
    /// Token 108, 300, an extract field, token 117, an expression, then 301.
    /// </summary>
    public void extractExpressionWayCalc(WayPointList ends)
    {
      Expect(ends, 108);

      Expect(ends, 300);

      extractFieldWayCalc(ends);
      Expect(ends, 117);

      expressionWayCalc(ends);
      Expect(ends, 301);
    }

    public void extractFieldWayCalc(WayPointList ends)
    {
      Alt36(ends);
    }

    public void datetimeFieldWayCalc(WayPointList ends)
    {
      Alt37(ends);
    }
  }
}
