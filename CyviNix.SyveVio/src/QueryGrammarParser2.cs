/*
 * Parses query grammar rules over a set of parse paths rather than a single position. Each method
 * takes a WayPointList of live paths, returns at once when it is empty, and leaves in it the paths
 * that come out of the rule. Alternative rules keep the input in a saved list and replay it into
 * every branch whose lookahead check passes. They tag each branch with AddWayNode and gather the
 * paths from all branches, so several branches can succeed together. Repetition rules tag a
 * zero-round exit, then loop, folding each round's paths back into the saved list until points is
 * empty; scratch lists are rented from WayPointListCache and returned in finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser2 : BaseParser
{
  /// <summary>
  /// Matches zero or more elements whose lookahead is in the eleven-token set, each parsed by jwj.
  /// saved gathers every path that may stop here: the entry paths tagged 0, and after each round
  /// the paths that went through one more element.
  /// </summary>
  protected void ParseOperandSequence(WayPointList points)
  {
    // An empty list means no live path, so nothing is rented and nothing is tagged.
    if (points.Count == 0)
      return;
    // saved is a copy, not a move, because points must stay filled to drive the first loop round.
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved. CopyFrom(points);
      // Tagging saved with 0 before any check records the exit taken without reading an element,
      // which is what makes zero rounds legal.
      AddWayNode(saved, 0);
      // The loop's only exit is points becoming empty, whatever the lookahead check, Expect and
      // jwj leave in it.
      do {
        if (CheckLAToken(points, new int[]{332, 4, 328, 5, 330, 325, 314, 331, 326, 315, 324}))
        {
          AddWayNode(points, 1);
          jwj(points);
          // Paths that finished this round are added to saved under tag 0, while points goes on
          // into the next round.
          ListAddWithWayNode(saved, points, 0);
        }
      }
      while (!(points.Count == 0));
      // The while condition guarantees points is empty here, so it ends holding exactly the
      // collected exits.
      points.MoveFrom(saved);
    }
    finally
    {
      // Put runs in finally so a throwing sub-parse still hands the rented list back.
      WayPointListCache.Put(saved);
    }
  }
  /// <summary>
  /// An optional element with both sides checked. The skip path in saved is tagged only when its
  /// lookahead is 157, and the taken path must start with 237, which Expect consumes. AddFrom
  /// merges the two, so one input path can leave as two.
  /// </summary>
  protected void ParseOptionalAliasClause(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved. CopyFrom(points);
      // The check runs on saved, not points, so it judges the skip path separately from the taken
      // one.
      if (CheckLAToken(saved, new int[]{157}))
        AddWayNode(saved, 0);
      if (CheckLAToken(points, new int[]{237}))
      {
        AddWayNode(points, 1);
        Expect(points, 237);
      }
      points.AddFrom(saved);
    }
    finally
    {
      WayPointListCache.Put(saved);
    }
  }
  /// <summary>
  /// All three branches test the same eleven-token set, so a path that passes enters all of them
  /// under tags 0, 1 and 2. results then holds the paths from jwk, jwl and jwm side by side.
  /// </summary>
  protected void ParseOperandAlternatives(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      // Moving the input out frees points to be refilled for each branch from the same starting
      // paths.
      saved.MoveFrom(points);

      WayPointList results = WayPointListCache.Get();
      try
      {
        // Every branch starts from a fresh copy of saved, so no branch sees another branch's
        // progress.
        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{332, 4, 328, 5, 330, 325, 314, 331, 326, 315, 324}))
        {
          AddWayNode(points, 0);
          jwk(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{332, 4, 328, 5, 330, 325, 314, 331, 326, 315, 324}))
        {
          AddWayNode(points, 1);
          jwl(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{332, 4, 328, 5, 330, 325, 314, 331, 326, 315, 324}))
        {
          AddWayNode(points, 2);
          jwm(points);
          results.AddFrom(points);
        }

        // points ends holding only what the branches collected into results.
        points.MoveFrom(results);
      }
      finally
      {
        // results is handed back before saved because it was rented second; both Put calls sit in
        // finally blocks.
        WayPointListCache.Put(results);
      }
    }
    finally
    {
      WayPointListCache.Put(saved);
    }
  }
  /// <summary>
  /// An optional element with an unconditional skip path. saved is tagged 0 before any check, and
  /// the jwo path is tried only for lookahead 126. For a 126 lookahead, points leaves with both the
  /// skipped and the extended paths.
  /// </summary>
  protected void ParseOptionalSuffix(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved. CopyFrom(points);
      AddWayNode(saved, 0);
      if (CheckLAToken(points, new int[]{126}))
      {
        AddWayNode(points, 1);
        jwo(points);
      }
      // AddFrom appends rather than replaces, so the extended paths stay next to the skip paths.
      points.AddFrom(saved);
    }
    finally
    {
      WayPointListCache.Put(saved);
    }
  }
  /// <summary>
  /// Loops over elements each introduced by token 306 and parsed by jvu. Unlike
  /// ParseCommaSeparatedOperands, the zero-round exit is tagged only when saved's lookahead is 308.
  /// </summary>
  protected void ParseFromClauseList(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved. CopyFrom(points);
      if (CheckLAToken(saved, new int[]{308}))
        AddWayNode(saved, 0);
      do {
        if (CheckLAToken(points, new int[]{306}))
        {
          AddWayNode(points, 1);
          Expect(points, 306);
          jvu(points);
          ListAddWithWayNode(saved, points, 0);
        }
      }
      while (!(points.Count == 0));
      // After the loop points is empty, so it receives exactly the exits gathered in saved.
      points.MoveFrom(saved);
    }
    finally
    {
      WayPointListCache.Put(saved);
    }
  }
  /// <summary>
  /// Branch 0 parses jwf directly, while branch 1 requires 307, parses jwp, then requires 308. The
  /// eleven-token set does not contain 307, so any one path enters at most one branch.
  /// </summary>
  protected void ParseParenthesizedListAlternatives(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved.MoveFrom(points);

      WayPointList results = WayPointListCache.Get();
      try
      {
        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{332, 4, 328, 5, 330, 325, 314, 331, 326, 315, 324}))
        {
          AddWayNode(points, 0);
          jwf(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{307}))
        {
          AddWayNode(points, 1);
          Expect(points, 307);
          jwp(points);
          Expect(points, 308);
          results.AddFrom(points);
        }

        points.MoveFrom(results);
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
  /// Shaped like ParseParenthesizedListAlternatives. Here branch 0 follows jwf with
  /// ParseCommaSeparatedOperands, and branch 1 places jwr between 307 and 308.
  /// </summary>
  protected void ParseFunctionOrParenthesized(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved.MoveFrom(points);

      WayPointList results = WayPointListCache.Get();
      try
      {
        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{332, 4, 328, 5, 330, 325, 314, 331, 326, 315, 324}))
        {
          AddWayNode(points, 0);
          jwf(points);
          // ParseCommaSeparatedOperands always keeps a zero-round exit, so a lone jwf with nothing
          // after it still survives this branch.
          ParseCommaSeparatedOperands(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{307}))
        {
          AddWayNode(points, 1);
          Expect(points, 307);
          jwr(points);
          Expect(points, 308);
          results.AddFrom(points);
        }

        points.MoveFrom(results);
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
  /// Zero or more rounds of token 306 followed by jwf. The exit before any round is tagged
  /// unconditionally, unlike in ParseFromClauseList.
  /// </summary>
  protected void ParseCommaSeparatedOperands(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved. CopyFrom(points);
      AddWayNode(saved, 0);
      do {
        if (CheckLAToken(points, new int[]{306}))
        {
          AddWayNode(points, 1);
          Expect(points, 306);
          jwf(points);
          ListAddWithWayNode(saved, points, 0);
        }
      }
      while (!(points.Count == 0));
      points.MoveFrom(saved);
    }
    finally
    {
      WayPointListCache.Put(saved);
    }
  }
  /// <summary>
  /// Branch 0 is entered on lookahead 237 and parses jwg, token 306, then jwg again, so it needs
  /// exactly two jwg parts. Branch 1 wraps jwr in 307 and 308.
  /// </summary>
  protected void ParseKeywordOrParenthesizedAlternatives(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved.MoveFrom(points);

      WayPointList results = WayPointListCache.Get();
      try
      {
        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{237}))
        {
          AddWayNode(points, 0);
          jwg(points);
          Expect(points, 306);
          jwg(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{307}))
        {
          AddWayNode(points, 1);
          Expect(points, 307);
          jwr(points);
          Expect(points, 308);
          results.AddFrom(points);
        }

        points.MoveFrom(results);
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
  /// Tries twenty-two alternatives, tagged 0 to 21 in order, and keeps every one that passes. The
  /// sets overlap. 307 opens both branch 0 (jvw) and branch 4 (jvq), and 332 passes branches 2, 3
  /// and 14. 323 passes branches 15 to 18, so a path starting with 323 goes into results four
  /// times, once through each of jxp, jxq, jxr and jxs.
  /// </summary>
  protected void ParsePrimaryExpression(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved.MoveFrom(points);

      WayPointList results = WayPointListCache.Get();
      try
      {
        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{307}))
        {
          AddWayNode(points, 0);
          Expect(points, 307);
          jvw(points);
          Expect(points, 308);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{254, 6, 205, 265, 3, 253, 62, 291, 171, 290, 8, 7, 63, 2, 64, 289, 292, 67}))
        {
          AddWayNode(points, 1);
          jxd(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{332, 4, 328, 5, 330, 325, 314, 331, 326, 315, 324}))
        {
          AddWayNode(points, 2);
          jvp(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{27, 143, 159, 4, 332, 328, 326, 324, 314, 219, 153, 330, 315, 331, 248, 325, 58, 5}))
        {
          AddWayNode(points, 3);
          jxe(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{307}))
        {
          AddWayNode(points, 4);
          Expect(points, 307);
          jvq(points);
          Expect(points, 308);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        // The version test short-circuits the lookahead check. 287 appears in no other set here,
        // so below version 15 a 287 lookahead gets no path from this method. Later tags do not
        // shift, because each is a fixed number.
        if (ServerVersion >= 15 && CheckLAToken(points, new int[]{287}))
        {
          AddWayNode(points, 5);
          jxf(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{343}))
        {
          AddWayNode(points, 6);
          jxg(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{342}))
        {
          AddWayNode(points, 7);
          jxh(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{337}))
        {
          AddWayNode(points, 8);
          jxi(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{345}))
        {
          AddWayNode(points, 9);
          jxj(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{335}))
        {
          AddWayNode(points, 10);
          jxk(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{336}))
        {
          AddWayNode(points, 11);
          jxl(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{333}))
        {
          AddWayNode(points, 12);
          jxm(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{194}))
        {
          AddWayNode(points, 13);
          jxn(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{332}))
        {
          AddWayNode(points, 14);
          jxo(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{323}))
        {
          AddWayNode(points, 15);
          jxp(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{323}))
        {
          AddWayNode(points, 16);
          jxq(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{323}))
        {
          AddWayNode(points, 17);
          jxr(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{323}))
        {
          AddWayNode(points, 18);
          jxs(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        // Branches 19 to 21 each consume their single token with Expect and call no sub-parser.
        if (CheckLAToken(points, new int[]{9}))
        {
          AddWayNode(points, 19);
          Expect(points, 9);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{10}))
        {
          AddWayNode(points, 20);
          Expect(points, 10);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{11}))
        {
          AddWayNode(points, 21);
          Expect(points, 11);
          results.AddFrom(points);
        }

        points.MoveFrom(results);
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
  /// With AllowEmptySelectList set, branch 0 passes the input through untouched under tag 0. Branch
  /// 1 needs a lookahead from the large set and parses jya, then ParseSelectItemTail. When the flag
  /// is set and the lookahead matches, both paths are kept.
  /// </summary>
  protected void ParseSelectItemList(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved.MoveFrom(points);

      WayPointList results = WayPointListCache.Get();
      try
      {
        points.CopyFrom(saved);
        // There is no token check here: the flag alone decides whether the unconsumed path exists.
        if (AllowEmptySelectList)
        {
          AddWayNode(points, 0);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{153, 248, 324, 62, 345, 143, 315, 2, 10, 318, 3, 67, 6, 253, 9, 159, 205, 325, 314, 292, 320, 265, 11, 219, 287, 328, 307, 317, 332, 27, 343, 322, 337, 64, 194, 323, 333, 7, 342, 291, 289, 63, 330, 254, 335, 58, 336, 5, 171, 4, 8, 326, 331, 290}))
        {
          AddWayNode(points, 1);
          jya(points);
          // ParseSelectItemTail keeps a zero-round exit, so a single jya item is accepted.
          ParseSelectItemTail(points);
          results.AddFrom(points);
        }

        points.MoveFrom(results);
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
  /// Zero or more rounds of token 306 plus jya, with the zero-round exit always tagged.
  /// </summary>
  protected void ParseSelectItemTail(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved. CopyFrom(points);
      AddWayNode(saved, 0);
      do {
        if (CheckLAToken(points, new int[]{306}))
        {
          AddWayNode(points, 1);
          Expect(points, 306);
          jya(points);
          ListAddWithWayNode(saved, points, 0);
        }
      }
      while (!(points.Count == 0));
      points.MoveFrom(saved);
    }
    finally
    {
      WayPointListCache.Put(saved);
    }
  }
  /// <summary>
  /// Zero or more rounds of token 306 plus jvw, with the zero-round exit always tagged.
  /// </summary>
  protected void ParseValueList(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved. CopyFrom(points);
      AddWayNode(saved, 0);
      do {
        if (CheckLAToken(points, new int[]{306}))
        {
          AddWayNode(points, 1);
          Expect(points, 306);
          jvw(points);
          ListAddWithWayNode(saved, points, 0);
        }
      }
      while (!(points.Count == 0));
      points.MoveFrom(saved);
    }
    finally
    {
      WayPointListCache.Put(saved);
    }
  }
  /// <summary>
  /// Zero or more rounds of token 19 plus jww, with the zero-round exit always tagged.
  /// </summary>
  protected void ParseInListTail(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved. CopyFrom(points);
      AddWayNode(saved, 0);
      do {
        if (CheckLAToken(points, new int[]{19}))
        {
          AddWayNode(points, 1);
          Expect(points, 19);
          jww(points);
          ListAddWithWayNode(saved, points, 0);
        }
      }
      while (!(points.Count == 0));
      points.MoveFrom(saved);
    }
    finally
    {
      WayPointListCache.Put(saved);
    }
  }
  /// <summary>
  /// Branch 0 consumes 170 and then parses jww. Branch 1 hands the path to jwx for a lookahead in a
  /// wide set that also holds 170.
  /// </summary>
  protected void ParseNegatableOperator(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved.MoveFrom(points);

      WayPointList results = WayPointListCache.Get();
      try
      {
        points.CopyFrom(saved);
        // && tests the 147, 33 and 124 condition first and skips the 170 test when it fails. A 170
        // that passes both is forked into branch 0 and into branch 1 alike.
        if (CheckLA2NotToken(points, new int[]{147, 33, 124}) && CheckLAToken(points, new int[]{170}))
        {
          AddWayNode(points, 0);
          Expect(points, 170);
          jww(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{343, 10, 330, 347, 332, 11, 291, 5, 317, 352, 342, 63, 124, 287, 331, 56, 322, 315, 9, 335, 290, 170, 96, 323, 324, 337, 318, 328, 292, 350, 143, 232, 242, 333, 8, 313, 147, 136, 254, 27, 354, 289, 314, 4, 307, 265, 248, 153, 62, 6, 345, 33, 67, 3, 219, 353, 159, 325, 326, 7, 348, 349, 336, 351, 64, 2, 205, 253, 58, 316, 194, 171}))
        {
          AddWayNode(points, 1);
          jwx(points);
          results.AddFrom(points);
        }

        points.MoveFrom(results);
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
  /// Branch 1's set equals branch 1's set in ParseNegatableOperator minus 96 and 232. Those two
  /// tokens instead open branches 2 and 3, and each of these expects its token, then 307, jvq and
  /// 308. A 307 lookahead passes both branch 0 and branch 1.
  /// </summary>
  protected void ParseComparisonTail(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved.MoveFrom(points);

      WayPointList results = WayPointListCache.Get();
      try
      {
        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{307}))
        {
          AddWayNode(points, 0);
          Expect(points, 307);
          jwb(points);
          Expect(points, 308);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{343, 10, 330, 347, 332, 11, 291, 5, 317, 352, 342, 63, 124, 287, 331, 56, 322, 315, 9, 335, 290, 170, 323, 324, 337, 318, 328, 292, 350, 143, 242, 333, 8, 313, 147, 136, 254, 27, 354, 289, 314, 4, 307, 265, 248, 153, 62, 6, 345, 33, 67, 3, 219, 353, 159, 325, 326, 7, 348, 349, 336, 351, 64, 2, 205, 253, 58, 316, 194, 171}))
        {
          AddWayNode(points, 1);
          // ParseAndOperandTail runs first, and ParsePredicateTail continues from whatever paths
          // it leaves.
          ParseAndOperandTail(points);
          ParsePredicateTail(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{96}))
        {
          AddWayNode(points, 2);
          Expect(points, 96);
          Expect(points, 307);
          jvq(points);
          Expect(points, 308);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{232}))
        {
          AddWayNode(points, 3);
          Expect(points, 232);
          Expect(points, 307);
          jvq(points);
          Expect(points, 308);
          results.AddFrom(points);
        }

        points.MoveFrom(results);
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
  /// Branch 0 is an empty alternative allowed only while fStrictLogicalExpressions is false: it
  /// keeps the path without consuming anything when the lookahead is in its seventeen-token set.
  /// Branch 1 parses jvw. The two sets share no token, so a path takes at most one branch. With the
  /// flag set, a lookahead found only in branch 0's set yields no path.
  /// </summary>
  protected void ParseAndOperandTail(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved.MoveFrom(points);

      WayPointList results = WayPointListCache.Get();
      try
      {
        points.CopyFrom(saved);
        // The flag test comes first, so in strict mode the lookahead is not even checked for this
        // branch.
        if (!fStrictLogicalExpressions && CheckLAToken(points, new int[]{349, 351, 56, 352, 33, 347, 316, 147, 313, 353, 348, 242, 350, 124, 136, 170, 354}))
        {
          AddWayNode(points, 0);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{153, 248, 324, 345, 143, 315, 2, 325, 10, 318, 3, 67, 6, 253, 9, 159, 205, 291, 314, 292, 265, 11, 219, 287, 328, 307, 5, 317, 332, 27, 343, 322, 337, 64, 194, 323, 333, 7, 342, 58, 289, 63, 330, 254, 335, 336, 62, 171, 4, 8, 326, 331, 290}))
        {
          AddWayNode(points, 1);
          jvw(points);
          results.AddFrom(points);
        }

        points.MoveFrom(results);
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
  /// Nine alternatives. Branch 0, allowed only when the strict flag is clear, takes 313 and then
  /// ParseOptionalSortDirection. Branch 1 accepts nine tokens, 313 among them, through jwy and
  /// ParseSimpleOperandTail, so with the flag clear a 313 path forks into both. Branches 3 to 8
  /// each check a pair of 170 and the token they later expect, so a 170 lookahead passes all of
  /// them. Each fork then goes on to its own helper and Expect.
  /// </summary>
  protected void ParsePredicateTail(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved.MoveFrom(points);

      WayPointList results = WayPointListCache.Get();
      try
      {
        points.CopyFrom(saved);
        if (!fStrictLogicalExpressions && CheckLAToken(points, new int[]{313}))
        {
          AddWayNode(points, 0);
          Expect(points, 313);
          ParseOptionalSortDirection(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{347, 352, 353, 354, 350, 349, 313, 351, 348}))
        {
          AddWayNode(points, 1);
          jwy(points);
          ParseSimpleOperandTail(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{136}))
        {
          AddWayNode(points, 2);
          // Branch 2 places jsi between tokens 136 and 171.
          Expect(points, 136);
          jsi(points);
          Expect(points, 171);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{170, 147}))
        {
          AddWayNode(points, 3);
          jsj(points);
          Expect(points, 147);
          jvw(points);
          jsk(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        // The version test short-circuits the lookahead check, so below 25 this branch adds
        // nothing.
        if (ServerVersion >= 25 && CheckLAToken(points, new int[]{170, 316}))
        {
          AddWayNode(points, 4);
          jsl(points);
          Expect(points, 316);
          Expect(points, 255);
          jvw(points);
          jsm(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{170, 33}))
        {
          AddWayNode(points, 5);
          jsn(points);
          Expect(points, 33);
          jvw(points);
          // Token 19 separates the two jvw operands of this branch.
          Expect(points, 19);
          jvw(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{170, 124}))
        {
          AddWayNode(points, 6);
          jso(points);
          Expect(points, 124);
          // After 124, jsp must be enclosed by 307 and 308.
          Expect(points, 307);
          jsp(points);
          Expect(points, 308);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{170, 56}))
        {
          AddWayNode(points, 7);
          jsq(points);
          Expect(points, 56);
          jvw(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{170, 242}))
        {
          AddWayNode(points, 8);
          jsr(points);
          Expect(points, 242);
          // jss runs after 242 and before the final jvw.
          jss(points);
          jvw(points);
          results.AddFrom(points);
        }

        points.MoveFrom(results);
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
  /// There is no empty branch, so a path survives only with lookahead 314 or 315, and each branch
  /// consumes that one token. A 313 path in ParsePredicateTail branch 0 therefore needs one of
  /// these two tokens after it.
  /// </summary>
  protected void ParseOptionalSortDirection(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved.MoveFrom(points);

      WayPointList results = WayPointListCache.Get();
      try
      {
        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{314}))
        {
          AddWayNode(points, 0);
          Expect(points, 314);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{315}))
        {
          AddWayNode(points, 1);
          Expect(points, 315);
          results.AddFrom(points);
        }

        points.MoveFrom(results);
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
  /// Branch 0 parses jvw for the same fifty-three-token set used by branch 1 of
  /// ParseAndOperandTail. Branch 1 hands a lookahead of 20, 17 or 236 to jwz.
  /// </summary>
  protected void ParseSimpleOperandTail(WayPointList points)
  {
    if (points.Count == 0)
      return;
    WayPointList saved = WayPointListCache. Get();
    try
    {
      saved.MoveFrom(points);

      WayPointList results = WayPointListCache.Get();
      try
      {
        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{153, 248, 324, 345, 143, 315, 2, 325, 10, 318, 3, 67, 6, 253, 9, 159, 205, 291, 314, 292, 265, 11, 219, 287, 328, 307, 5, 317, 332, 27, 343, 322, 337, 64, 194, 323, 333, 7, 342, 58, 289, 63, 330, 254, 335, 336, 62, 171, 4, 8, 326, 331, 290}))
        {
          AddWayNode(points, 0);
          jvw(points);
          results.AddFrom(points);
        }

        points.CopyFrom(saved);
        if (CheckLAToken(points, new int[]{20, 17, 236}))
        {
          AddWayNode(points, 1);
          jwz(points);
          results.AddFrom(points);
        }

        // points ends holding only the paths from the branches that passed, as in every
        // alternative rule here.
        points.MoveFrom(results);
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
