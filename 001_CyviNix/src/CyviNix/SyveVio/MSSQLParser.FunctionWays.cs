/*
 * Walks part of an MSSQL grammar over sets of parse positions. Each method takes the current
 * WayPointList, advances its way points through one grammar construct, and leaves the surviving
 * end positions in that same list for the next call. Alt methods save the incoming set, restart
 * every branch from that saved copy, run each branch whose lookahead token set passes, and merge
 * the outcomes, so several branches can survive side by side. Opt methods keep a skip path in a
 * copy and merge it back after trying the optional part. Iter methods repeat their body until the
 * working list is empty, gathering each pass into that copy. Scratch lists are borrowed from
 * Helpers.WayPointListCache and returned in finally blocks, and an empty input list makes any
 * method return at once.
 */
using CyviNix.SyveVio.SyntaxParser.Ways;
using CyviNix.SyveVio.SyntaxParser.Sets;
using CyviNix.SyveVio.Localization;

namespace CyviNix.SyveVio
{    internal partial class MSSQLParser : BaseParser
    {

    /// <summary>
    /// Chooses among thirteen alternatives, numbered 0 to 12 through AddWayNode. Any branch whose
    /// token set matches is followed, so branches with overlapping sets all contribute end states
    /// to the merged result.
    /// </summary>
    protected void Alt50(WayPointList ends)
    {
      // With no way points there is nothing to advance, so the method returns before borrowing any
      // pooled lists.
      if (ends.Count == 0)
        return;

      // Borrowed from the shared cache and returned in the finally block, so the list goes back to
      // the pool even if a called rule throws.
      WayPointList first = Helpers.WayPointListCache.Get();
      try
      {
        // Saves the incoming states in first; each branch below restarts from this saved set
        // instead of from whatever the previous branch left in ends.
        first.MoveFrom(ends);

        // Collects the end states of every branch that was followed; it becomes the method's
        // output at the end.
        WayPointList result = Helpers.WayPointListCache.Get();
        try
        {
        // Restores the saved states before each check, because CheckLAToken and the rule calls
        // work on ends in place.
        ends.CopyFrom(first);
        // Branch 4 tests the same single token 203, so when 203 comes next both this
        // expressionWayCalc route and the subSelectStatementWayCalc route are followed and both
        // sets of ends are merged.
        if (CheckLAToken(ends, new int[] { 203 }))
        {
            AddWayNode(ends, 0);
            Expect(ends, 203);
            expressionWayCalc(ends);
            Expect(ends, 204);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        // Branch 1 accepts a constant, chosen by its own token set.
        if (CheckLAToken(ends, new int[] { 308, 319, 93, 306, 7, 1, 296, 153, 9, 307, 290, 293, 302, 3, 321, 106, 13, 305, 172, 291, 309, 301, 311, 8, 303, 134, 2, 315, 314, 317, 294, 292, 313, 295, 297, 320, 312, 300, 298, 318, 316, 304, 124, 322, 137, 310, 299 }))
        {
            AddWayNode(ends, 1);
            constantWayCalc(ends);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        // Branch 2 goes through dbColumnWayCalc; its set overlaps the sets of branches 3 and 5 on
        // many tokens, so these branches can survive together.
        if (CheckLAToken(ends, new int[] { 235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 289, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 93, 279, 91, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265 }))
        {
            AddWayNode(ends, 2);
            dbColumnWayCalc(ends);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        // This token set is identical to the one for branch 5, so SQLFunctionWayCalc and
        // analyticExpressionWayCalc are always tried together and neither excludes the other here.
        if (CheckLAToken(ends, new int[] { 235, 326, 274, 244, 339, 278, 15, 335, 156, 140, 22, 323, 275, 212, 243, 191, 205, 207, 222, 170, 234, 83, 6, 260, 271, 325, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 26, 287, 265, 14, 211, 5, 229, 206, 18, 345, 16, 209, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 224, 330, 344, 329, 25, 341, 225, 266, 273, 129, 30, 214, 21, 230, 288, 210, 276, 259, 240, 340, 342, 279, 208, 324, 232, 277, 336, 23, 4, 338, 35 }))
        {
            AddWayNode(ends, 3);
            SQLFunctionWayCalc(ends);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 203 }))
        {
            AddWayNode(ends, 4);
            Expect(ends, 203);
            subSelectStatementWayCalc(ends);
            Expect(ends, 204);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 235, 326, 274, 244, 339, 278, 15, 335, 156, 140, 22, 323, 275, 212, 243, 191, 205, 207, 222, 170, 234, 83, 6, 260, 271, 325, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 26, 287, 265, 14, 211, 5, 229, 206, 18, 345, 16, 209, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 224, 330, 344, 329, 25, 341, 225, 266, 273, 129, 30, 214, 21, 230, 288, 210, 276, 259, 240, 340, 342, 279, 208, 324, 232, 277, 336, 23, 4, 338, 35 }))
        {
            AddWayNode(ends, 5);
            analyticExpressionWayCalc(ends);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        // Branches 6 to 8 each start with one token of their own (75, 262, 116), but 262 also
        // appears in the sets of branches 2, 3 and 5.
        if (CheckLAToken(ends, new int[] { 75 }))
        {
            AddWayNode(ends, 6);
            caseFunctionWayCalc(ends);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 262 }))
        {
            AddWayNode(ends, 7);
            castFunctionWayCalc(ends);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 116 }))
        {
            AddWayNode(ends, 8);
            convertFunctionWayCalc(ends);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        // Branch 9 starts with any of 254 to 257, the same four tokens that Alt55 handles one by
        // one.
        if (CheckLAToken(ends, new int[] { 257, 255, 256, 254 }))
        {
            AddWayNode(ends, 9);
            dateFunctionWithDatePartParamWayCalc(ends);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        // Branches 10 to 12 each take one bare token and call no further rule.
        if (CheckLAToken(ends, new int[] { 10 }))
        {
            AddWayNode(ends, 10);
            Expect(ends, 10);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 11 }))
        {
            AddWayNode(ends, 11);
            Expect(ends, 11);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 12 }))
        {
            AddWayNode(ends, 12);
            Expect(ends, 12);
            result.AddFrom(ends);
        }
        // Hands the merged ends of all followed branches back to the caller through ends.
        ends.MoveFrom(result);
        } finally { Helpers.WayPointListCache.Put(result); }

      } finally { Helpers.WayPointListCache.Put(first); }
    }

    /// <summary>
    /// Optional part: the skip path, marked 0, is always kept, and when the next token is 92 a
    /// second path, marked 1, runs collateWayCalc. Both sets are merged.
    /// </summary>
    protected void Opt44(WayPointList ends)
    {
      if (ends.Count == 0) return;

      WayPointList tmp = Helpers.WayPointListCache.Get();
      try
      {
        // Copies the incoming states before ends is advanced, so the skip path still starts where
        // the optional part would have started.
        tmp.CopyFrom(ends);
        AddWayNode(tmp, 0);
        if (CheckLAToken(ends, new int[] { 92 }))
        {
          AddWayNode(ends, 1);
          collateWayCalc(ends);
        }
        // Merges the kept skip path with whatever the collate path produced.
        ends.AddFrom(tmp);
      } finally { Helpers.WayPointListCache.Put(tmp); }
    }

    /// <summary>
    /// Two alternatives for a function name: builtInFunctionNameWayCalc or qualifiedNameWayCalc.
    /// </summary>
    protected void Alt51(WayPointList ends)
    {
      if (ends.Count == 0)
        return;

      WayPointList first = Helpers.WayPointListCache.Get();
      try
      {
        first.MoveFrom(ends);

        WayPointList result = Helpers.WayPointListCache.Get();
        try
        {
        ends.CopyFrom(first);
        // Tokens 287 and 260 also appear in the qualifiedName set on the next branch, so for
        // either of them both branches are followed.
        if (CheckLAToken(ends, new int[] { 287, 156, 288, 83, 30, 170, 260, 129 }))
        {
            AddWayNode(ends, 0);
            builtInFunctionNameWayCalc(ends);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265 }))
        {
            AddWayNode(ends, 1);
            qualifiedNameWayCalc(ends);
            result.AddFrom(ends);
        }

        // Returns the merged ends of the two name branches.
        ends.MoveFrom(result);
        } finally { Helpers.WayPointListCache.Put(result); }

      } finally { Helpers.WayPointListCache.Put(first); }
    }

    /// <summary>
    /// Either the single token 245 (branch 0) or an optional prefix from Opt45 followed by
    /// functionParametersListWayCalc (branch 1).
    /// </summary>
    protected void Alt52(WayPointList ends)
    {
      if (ends.Count == 0)
        return;

      WayPointList first = Helpers.WayPointListCache.Get();
      try
      {
        first.MoveFrom(ends);

        WayPointList result = Helpers.WayPointListCache.Get();
        try
        {
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 245 }))
        {
            AddWayNode(ends, 0);
            Expect(ends, 245);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 296, 235, 326, 257, 274, 277, 244, 325, 24, 320, 334, 278, 313, 318, 230, 129, 248, 243, 292, 140, 309, 205, 321, 323, 299, 275, 212, 231, 255, 191, 207, 153, 311, 170, 300, 137, 134, 6, 9, 172, 301, 260, 271, 298, 319, 280, 315, 17, 346, 270, 310, 249, 331, 12, 156, 124, 262, 7, 328, 305, 254, 333, 287, 294, 3, 14, 211, 5, 229, 290, 206, 18, 345, 1, 316, 335, 16, 209, 22, 343, 221, 223, 93, 337, 13, 213, 332, 20, 25, 327, 289, 11, 265, 308, 238, 322, 116, 30, 302, 224, 10, 330, 344, 329, 281, 341, 225, 75, 266, 273, 291, 26, 2, 259, 214, 317, 306, 21, 19, 297, 253, 203, 83, 288, 210, 276, 106, 15, 35, 240, 314, 342, 279, 91, 222, 208, 293, 204, 324, 340, 256, 304, 234, 232, 268, 336, 23, 4, 338, 8, 303, 307, 339, 312, 295 }))
        {
            // Opt45 runs first, on the same states, so functionParametersListWayCalc receives both
            // the states that skipped the prefix and those that took it.
            AddWayNode(ends, 1);
            Opt45(ends);
            functionParametersListWayCalc(ends);
            result.AddFrom(ends);
        }

        ends.MoveFrom(result);
        } finally { Helpers.WayPointListCache.Put(result); }

      } finally { Helpers.WayPointListCache.Put(first); }
    }

    /// <summary>
    /// Optional prefix of token 30 or 170, chosen in Alt53.
    /// </summary>
    protected void Opt45(WayPointList ends)
    {
      if (ends.Count == 0) return;

      WayPointList tmp = Helpers.WayPointListCache.Get();
      try
      {
        tmp.CopyFrom(ends);
        // The skip path is kept only for states whose next token is in this set. Tokens 30 and 170
        // are in it too, so for them both the skip and the taken path survive.
        if (CheckLAToken(tmp, new int[] { 296, 235, 326, 257, 274, 277, 244, 325, 24, 320, 334, 278, 313, 318, 15, 129, 248, 243, 292, 140, 309, 205, 321, 323, 299, 275, 212, 231, 255, 191, 207, 153, 311, 170, 300, 137, 134, 6, 9, 172, 301, 260, 271, 298, 319, 280, 315, 17, 346, 270, 310, 249, 331, 12, 156, 124, 262, 7, 328, 305, 254, 333, 287, 294, 3, 14, 211, 5, 229, 290, 206, 18, 345, 1, 316, 335, 16, 209, 22, 343, 221, 223, 93, 337, 13, 213, 332, 20, 25, 327, 289, 11, 265, 308, 238, 322, 204, 116, 281, 302, 224, 10, 330, 344, 329, 341, 225, 75, 266, 273, 291, 26, 2, 259, 214, 317, 306, 21, 19, 297, 253, 230, 30, 288, 210, 83, 276, 106, 35, 240, 314, 342, 279, 91, 222, 208, 293, 203, 324, 340, 256, 304, 234, 232, 268, 336, 23, 4, 338, 8, 303, 307, 339, 312, 295 }))
        {
          AddWayNode(tmp, 0);
        }
        // Only 30 or 170 can start the taken path, and these are exactly the two tokens Alt53
        // accepts.
        if (CheckLAToken(ends, new int[] { 30, 170 }))
        {
          AddWayNode(ends, 1);
          Alt53(ends);
        }
        // Adds the filtered skip states to the states that went through Alt53.
        ends.AddFrom(tmp);
      } finally { Helpers.WayPointListCache.Put(tmp); }
    }

    /// <summary>
    /// Takes exactly one of tokens 30 or 170. The two sets do not overlap, so for a given next
    /// token at most one branch is followed.
    /// </summary>
    protected void Alt53(WayPointList ends)
    {
      if (ends.Count == 0)
        return;

      WayPointList first = Helpers.WayPointListCache.Get();
      try
      {
        first.MoveFrom(ends);

        WayPointList result = Helpers.WayPointListCache.Get();
        try
        {
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 30 }))
        {
            AddWayNode(ends, 0);
            Expect(ends, 30);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 170 }))
        {
            AddWayNode(ends, 1);
            Expect(ends, 170);
            result.AddFrom(ends);
        }

        ends.MoveFrom(result);
        } finally { Helpers.WayPointListCache.Put(result); }

      } finally { Helpers.WayPointListCache.Put(first); }
    }

    /// <summary>
    /// Optional clause that starts with 258 and 69, then an expression and a repeated tail from
    /// Iter21.
    /// </summary>
    protected void Opt46(WayPointList ends)
    {
      if (ends.Count == 0) return;

      WayPointList tmp = Helpers.WayPointListCache.Get();
      try
      {
        tmp.CopyFrom(ends);
        // The skip path survives only if the next token is 192 or 204, the same exit set Iter21
        // uses after the clause.
        if (CheckLAToken(tmp, new int[] { 192, 204 }))
        {
          AddWayNode(tmp, 0);
        }
        // Expect is called in sequence, so the taken path needs 258 followed directly by 69 before
        // expressionWayCalc runs.
        if (CheckLAToken(ends, new int[] { 258 }))
        {
          AddWayNode(ends, 1);
          Expect(ends, 258);
          Expect(ends, 69);
          expressionWayCalc(ends);
          Iter21(ends);
        }
        // Merges the skip path into the states left after the clause.
        ends.AddFrom(tmp);
      } finally { Helpers.WayPointListCache.Put(tmp); }
    }

    /// <summary>
    /// Repeats "202, expression" zero or more times after the first expression in Opt46.
    /// </summary>
    protected void Iter21(WayPointList ends)
    {
      if (ends.Count == 0) return;

      WayPointList tmp = Helpers.WayPointListCache.Get();
      try
      {
        tmp.CopyFrom(ends);
        // The zero-repetition exit is kept only when the next token is 192 or 204.
        if (CheckLAToken(tmp, new int[] { 192, 204 }))
        {
          AddWayNode(tmp, 0);
        }
        // The loop stops only when ends is empty, so ending it depends on CheckLAToken or the
        // called rules removing the states that cannot go on.
        do
        {
          if (CheckLAToken(ends, new int[] { 202 }))
          {
            AddWayNode(ends, 1);
            Expect(ends, 202);
            expressionWayCalc(ends);
            // Adds the states after this pass to tmp with node 0, so stopping after any number of
            // repetitions stays a candidate. Example: for "202 e 202 e" followed by 204, exits
            // after zero, one and two repetitions are all collected, and the later checks keep the
            // ones that fit.
            ListAddWithWayNode(tmp, ends, 0);
          }
        } while (ends.Count != 0);
        // The collected exits, not the emptied working list, become the result.
        ends.MoveFrom(tmp);
      } finally { Helpers.WayPointListCache.Put(tmp); }
    }

    /// <summary>
    /// Optional order-by part: skip when 204 is next, or run orderByClauseWayCalc when 192 is next.
    /// </summary>
    protected void Opt47(WayPointList ends)
    {
      if (ends.Count == 0) return;

      WayPointList tmp = Helpers.WayPointListCache.Get();
      try
      {
        tmp.CopyFrom(ends);
        // Only states whose next token is 204 keep the skip path, so any other token rules out
        // skipping here.
        if (CheckLAToken(tmp, new int[] { 204 }))
        {
          AddWayNode(tmp, 0);
        }
        if (CheckLAToken(ends, new int[] { 192 }))
        {
          AddWayNode(ends, 1);
          orderByClauseWayCalc(ends);
        }
        ends.AddFrom(tmp);
      } finally { Helpers.WayPointListCache.Put(tmp); }
    }

    /// <summary>
    /// Two alternatives for a chain of 187 … 133 … pairs. Branch 0 starts with an expression before
    /// the first 187, and branch 1 starts directly with 187.
    /// </summary>
    protected void Alt54(WayPointList ends)
    {
      if (ends.Count == 0)
        return;

      WayPointList first = Helpers.WayPointListCache.Get();
      try
      {
        first.MoveFrom(ends);

        WayPointList result = Helpers.WayPointListCache.Get();
        try
        {
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 296, 235, 326, 257, 274, 277, 244, 325, 24, 320, 334, 278, 313, 318, 15, 129, 248, 243, 292, 140, 309, 205, 321, 323, 299, 275, 212, 231, 255, 191, 207, 153, 311, 170, 300, 137, 134, 6, 9, 172, 301, 260, 271, 298, 319, 280, 315, 17, 346, 270, 310, 249, 331, 12, 156, 124, 262, 7, 328, 305, 254, 333, 287, 294, 3, 14, 211, 5, 229, 290, 206, 18, 345, 1, 316, 335, 16, 209, 22, 343, 221, 223, 93, 337, 13, 213, 332, 20, 25, 327, 289, 11, 265, 308, 238, 322, 116, 281, 302, 224, 10, 330, 344, 329, 341, 225, 75, 266, 273, 291, 26, 2, 259, 214, 317, 306, 21, 19, 297, 253, 230, 30, 288, 210, 83, 276, 106, 35, 240, 314, 342, 279, 91, 222, 208, 293, 203, 324, 340, 256, 304, 234, 232, 268, 336, 23, 4, 338, 8, 303, 307, 339, 312, 295 }))
        {
            AddWayNode(ends, 0);
            // Branch 0 takes an expression, then 187, an expression, 133 and an expression, and
            // then any further pairs through Iter22.
            expressionWayCalc(ends);
            Expect(ends, 187);
            expressionWayCalc(ends);
            Expect(ends, 133);
            expressionWayCalc(ends);
            Iter22(ends);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 187 }))
        {
            AddWayNode(ends, 1);
            // Branch 1 differs after 187: its condition goes through expressionLogicalWayCalc, and
            // its repeated pairs through Iter23, which uses the same rule.
            Expect(ends, 187);
            expressionLogicalWayCalc(ends);
            Expect(ends, 133);
            expressionWayCalc(ends);
            Iter23(ends);
            result.AddFrom(ends);
        }

        // Returns the merged ends of whichever of the two forms matched.
        ends.MoveFrom(result);
        } finally { Helpers.WayPointListCache.Put(result); }

      } finally { Helpers.WayPointListCache.Put(first); }
    }

    /// <summary>
    /// Repeats "187 expression 133 expression" zero or more times. The exit path is kept only
    /// before 191 or 188.
    /// </summary>
    protected void Iter22(WayPointList ends)
    {
      if (ends.Count == 0) return;

      WayPointList tmp = Helpers.WayPointListCache.Get();
      try
      {
        tmp.CopyFrom(ends);
        if (CheckLAToken(tmp, new int[] { 191, 188 }))
        {
          AddWayNode(tmp, 0);
        }
        // As in Iter21, the loop exits once ends is empty, and each pass is added to tmp with node
        // 0 so that every repetition count stays a candidate end.
        do
        {
          if (CheckLAToken(ends, new int[] { 187 }))
          {
            AddWayNode(ends, 1);
            Expect(ends, 187);
            expressionWayCalc(ends);
            Expect(ends, 133);
            expressionWayCalc(ends);
            ListAddWithWayNode(tmp, ends, 0);
          }
        } while (ends.Count != 0);
        ends.MoveFrom(tmp);
      } finally { Helpers.WayPointListCache.Put(tmp); }
    }

    /// <summary>
    /// Same shape as Iter22, but the part after 187 is parsed with expressionLogicalWayCalc,
    /// matching branch 1 of Alt54.
    /// </summary>
    protected void Iter23(WayPointList ends)
    {
      if (ends.Count == 0) return;

      WayPointList tmp = Helpers.WayPointListCache.Get();
      try
      {
        tmp.CopyFrom(ends);
        // Same exit set as Iter22: the no-more-pairs path survives only before 191 or 188.
        if (CheckLAToken(tmp, new int[] { 191, 188 }))
        {
          AddWayNode(tmp, 0);
        }
        do
        {
          if (CheckLAToken(ends, new int[] { 187 }))
          {
            AddWayNode(ends, 1);
            Expect(ends, 187);
            expressionLogicalWayCalc(ends);
            Expect(ends, 133);
            expressionWayCalc(ends);
            ListAddWithWayNode(tmp, ends, 0);
          }
        } while (ends.Count != 0);
        ends.MoveFrom(tmp);
      } finally { Helpers.WayPointListCache.Put(tmp); }
    }

    /// <summary>
    /// Optional "188 expression" part. The skip path survives only before 191, and 191 is also in
    /// the exit set of Iter22 and Iter23.
    /// </summary>
    protected void Opt48(WayPointList ends)
    {
      if (ends.Count == 0) return;

      WayPointList tmp = Helpers.WayPointListCache.Get();
      try
      {
        tmp.CopyFrom(ends);
        if (CheckLAToken(tmp, new int[] { 191 }))
        {
          AddWayNode(tmp, 0);
        }
        // The taken path needs 188 and then a full expression.
        if (CheckLAToken(ends, new int[] { 188 }))
        {
          AddWayNode(ends, 1);
          Expect(ends, 188);
          expressionWayCalc(ends);
        }
        ends.AddFrom(tmp);
      } finally { Helpers.WayPointListCache.Put(tmp); }
    }

    /// <summary>
    /// Optional "202 1" pair. The skip path is kept only before 204.
    /// </summary>
    protected void Opt49(WayPointList ends)
    {
      if (ends.Count == 0) return;

      WayPointList tmp = Helpers.WayPointListCache.Get();
      try
      {
        tmp.CopyFrom(ends);
        if (CheckLAToken(tmp, new int[] { 204 }))
        {
          AddWayNode(tmp, 0);
        }
        // After 202 the literal token 1 must follow; no further rule is called here.
        if (CheckLAToken(ends, new int[] { 202 }))
        {
          AddWayNode(ends, 1);
          Expect(ends, 202);
          Expect(ends, 1);
        }
        ends.AddFrom(tmp);
      } finally { Helpers.WayPointListCache.Put(tmp); }
    }

    /// <summary>
    /// Takes exactly one of tokens 254, 255, 256 or 257, marked 0 to 3 in that order. Each set
    /// holds a single distinct token, so at most one branch passes for a given next token.
    /// </summary>
    protected void Alt55(WayPointList ends)
    {
      if (ends.Count == 0)
        return;

      WayPointList first = Helpers.WayPointListCache.Get();
      try
      {
        first.MoveFrom(ends);

        WayPointList result = Helpers.WayPointListCache.Get();
        try
        {
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 254 }))
        {
            AddWayNode(ends, 0);
            Expect(ends, 254);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 255 }))
        {
            AddWayNode(ends, 1);
            Expect(ends, 255);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 256 }))
        {
            AddWayNode(ends, 2);
            Expect(ends, 256);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 257 }))
        {
            AddWayNode(ends, 3);
            Expect(ends, 257);
            result.AddFrom(ends);
        }

        // Returns the ends of whichever single-token branch matched.
        ends.MoveFrom(result);
        } finally { Helpers.WayPointListCache.Put(result); }

      } finally { Helpers.WayPointListCache.Put(first); }
    }

    /// <summary>
    /// Repeats "202 expression" zero or more times, with the zero-repetition exit kept only before
    /// 204. Unlike Iter21, 192 is not an exit here.
    /// </summary>
    protected void Iter24(WayPointList ends)
    {
      if (ends.Count == 0) return;

      WayPointList tmp = Helpers.WayPointListCache.Get();
      try
      {
        tmp.CopyFrom(ends);
        if (CheckLAToken(tmp, new int[] { 204 }))
        {
          AddWayNode(tmp, 0);
        }
        // The loop runs until ends is empty, and each pass is added to tmp with node 0.
        do
        {
          if (CheckLAToken(ends, new int[] { 202 }))
          {
            AddWayNode(ends, 1);
            Expect(ends, 202);
            expressionWayCalc(ends);
            ListAddWithWayNode(tmp, ends, 0);
          }
        } while (ends.Count != 0);
        ends.MoveFrom(tmp);
      } finally { Helpers.WayPointListCache.Put(tmp); }
    }

    /// <summary>
    /// Five alternatives. Their token sets overlap: 141 starts both branch 1 and branch 3, 260 is
    /// in both branch 0 and branch 3, and 234 is in both branch 0 and branch 4. In those cases
    /// several branches are followed and their ends merged.
    /// </summary>
    protected void Alt56(WayPointList ends)
    {
      if (ends.Count == 0)
        return;

      WayPointList first = Helpers.WayPointListCache.Get();
      try
      {
        first.MoveFrom(ends);

        WayPointList result = Helpers.WayPointListCache.Get();
        try
        {
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265 }))
        {
            AddWayNode(ends, 0);
            qualifiedNameWayCalc(ends);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        // Branch 1 is the fixed pair 141 then 259.
        if (CheckLAToken(ends, new int[] { 141 }))
        {
            AddWayNode(ends, 1);
            Expect(ends, 141);
            Expect(ends, 259);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        // Branch 2 is the fixed pair 176 then 35.
        if (CheckLAToken(ends, new int[] { 176 }))
        {
            AddWayNode(ends, 2);
            Expect(ends, 176);
            Expect(ends, 35);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        // Branch 3 is an optional 141 (Opt50), then 260 or 261 (Alt57), then an optional 178
        // (Opt51). For example, "141 260 178", "261" and "260" all fit.
        if (CheckLAToken(ends, new int[] { 141, 261, 260 }))
        {
            AddWayNode(ends, 3);
            Opt50(ends);
            Alt57(ends);
            Opt51(ends);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        // Branch 4 is the fixed pair 234 then 178.
        if (CheckLAToken(ends, new int[] { 234 }))
        {
            AddWayNode(ends, 4);
            Expect(ends, 234);
            Expect(ends, 178);
            result.AddFrom(ends);
        }

        // Returns the merged ends of all branches that were followed.
        ends.MoveFrom(result);
        } finally { Helpers.WayPointListCache.Put(result); }

      } finally { Helpers.WayPointListCache.Put(first); }
    }

    /// <summary>
    /// Optional token 141 in front of Alt57.
    /// </summary>
    protected void Opt50(WayPointList ends)
    {
      if (ends.Count == 0) return;

      WayPointList tmp = Helpers.WayPointListCache.Get();
      try
      {
        tmp.CopyFrom(ends);
        // The skip path survives only when 260 or 261 comes next, the only tokens Alt57 accepts
        // after it.
        if (CheckLAToken(tmp, new int[] { 260, 261 }))
        {
          AddWayNode(tmp, 0);
        }
        if (CheckLAToken(ends, new int[] { 141 }))
        {
          AddWayNode(ends, 1);
          Expect(ends, 141);
        }
        ends.AddFrom(tmp);
      } finally { Helpers.WayPointListCache.Put(tmp); }
    }

    /// <summary>
    /// Takes exactly one of 260 or 261. The two sets are disjoint, so at most one branch passes for
    /// a given next token.
    /// </summary>
    protected void Alt57(WayPointList ends)
    {
      if (ends.Count == 0)
        return;

      WayPointList first = Helpers.WayPointListCache.Get();
      try
      {
        first.MoveFrom(ends);

        WayPointList result = Helpers.WayPointListCache.Get();
        try
        {
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 260 }))
        {
            AddWayNode(ends, 0);
            Expect(ends, 260);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 261 }))
        {
            AddWayNode(ends, 1);
            Expect(ends, 261);
            result.AddFrom(ends);
        }

        ends.MoveFrom(result);
        } finally { Helpers.WayPointListCache.Put(result); }

      } finally { Helpers.WayPointListCache.Put(first); }
    }

    /// <summary>
    /// Optional trailing token 178. The skip path is added without any check, so the caller's later
    /// steps decide whether it survives.
    /// </summary>
    protected void Opt51(WayPointList ends)
    {
      if (ends.Count == 0) return;

      WayPointList tmp = Helpers.WayPointListCache.Get();
      try
      {
        tmp.CopyFrom(ends);
        // Node 0 marks the skip path on every state, since no follow-set filter is applied here.
        AddWayNode(tmp, 0);
        if (CheckLAToken(ends, new int[] { 178 }))
        {
          AddWayNode(ends, 1);
          Expect(ends, 178);
        }
        ends.AddFrom(tmp);
      } finally { Helpers.WayPointListCache.Put(tmp); }
    }

    /// <summary>
    /// Optional "203 1 [202 1] 204" group. The skip path is kept without any check.
    /// </summary>
    protected void Opt52(WayPointList ends)
    {
      if (ends.Count == 0) return;

      WayPointList tmp = Helpers.WayPointListCache.Get();
      try
      {
        tmp.CopyFrom(ends);
        AddWayNode(tmp, 0);
        if (CheckLAToken(ends, new int[] { 203 }))
        {
          AddWayNode(ends, 1);
          // Inside the group only one extra "202 1" pair fits, through Opt53. Example: "203 1 202
          // 1 204" fits, while a second "202 1" pair would sit where the 204 is expected.
          Expect(ends, 203);
          Expect(ends, 1);
          Opt53(ends);
          Expect(ends, 204);
        }
        ends.AddFrom(tmp);
      } finally { Helpers.WayPointListCache.Put(tmp); }
    }

    /// <summary>
    /// Optional "202 1" pair inside Opt52. The skip path is kept only before 204, the token that
    /// closes the group.
    /// </summary>
    protected void Opt53(WayPointList ends)
    {
      if (ends.Count == 0) return;

      WayPointList tmp = Helpers.WayPointListCache.Get();
      try
      {
        tmp.CopyFrom(ends);
        if (CheckLAToken(tmp, new int[] { 204 }))
        {
          AddWayNode(tmp, 0);
        }
        if (CheckLAToken(ends, new int[] { 202 }))
        {
          AddWayNode(ends, 1);
          Expect(ends, 202);
          Expect(ends, 1);
        }
        ends.AddFrom(tmp);
      } finally { Helpers.WayPointListCache.Put(tmp); }
    }

    /// <summary>
    /// Four alternatives: the token 245, "alias 228 expression", "dbObject 263", or an expression
    /// with an optional alias. Token 235, for example, is in the sets of branches 1, 2 and 3, so
    /// all three are followed; the tokens 228 and 263 that each branch expects later are where
    /// their paths part.
    /// </summary>
    protected void Alt58(WayPointList ends)
    {
      if (ends.Count == 0)
        return;

      WayPointList first = Helpers.WayPointListCache.Get();
      try
      {
        first.MoveFrom(ends);

        WayPointList result = Helpers.WayPointListCache.Get();
        try
        {
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 245 }))
        {
            AddWayNode(ends, 0);
            Expect(ends, 245);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 8, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 9, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265 }))
        {
            AddWayNode(ends, 1);
            // The alias comes first, then token 228, then an expression.
            aliasExpressionWayCalc(ends);
            Expect(ends, 228);
            expressionWayCalc(ends);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 289, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265 }))
        {
            AddWayNode(ends, 2);
            // The object name must be followed by token 263.
            dbObjectWayCalc(ends);
            Expect(ends, 263);
            result.AddFrom(ends);
        }
        ends.CopyFrom(first);
        if (CheckLAToken(ends, new int[] { 296, 235, 326, 257, 274, 277, 244, 325, 24, 320, 334, 278, 313, 318, 15, 129, 248, 243, 292, 140, 309, 205, 321, 323, 299, 275, 212, 231, 255, 191, 207, 153, 311, 170, 300, 137, 134, 6, 9, 172, 301, 260, 271, 298, 319, 280, 315, 17, 346, 270, 310, 249, 331, 12, 156, 124, 262, 7, 328, 305, 254, 333, 287, 294, 3, 14, 211, 5, 229, 290, 206, 18, 345, 1, 316, 335, 16, 209, 22, 343, 221, 223, 93, 337, 13, 213, 332, 20, 25, 327, 289, 11, 265, 308, 238, 322, 116, 281, 302, 224, 10, 330, 344, 329, 341, 225, 75, 266, 273, 291, 26, 2, 259, 214, 317, 306, 21, 19, 297, 253, 230, 30, 288, 210, 83, 276, 106, 35, 240, 314, 342, 279, 91, 222, 208, 293, 203, 324, 340, 256, 304, 234, 232, 268, 336, 23, 4, 338, 8, 303, 307, 339, 312, 295 }))
        {
            AddWayNode(ends, 3);
            // After the expression, Opt54 may attach an alias.
            expressionWayCalc(ends);
            Opt54(ends);
            result.AddFrom(ends);
        }

        // Returns the merged ends of every followed alternative.
        ends.MoveFrom(result);
        } finally { Helpers.WayPointListCache.Put(result); }

      } finally { Helpers.WayPointListCache.Put(first); }
    }

    /// <summary>
    /// Optional alias after an expression. The skip path, marked 0, is always kept.
    /// </summary>
    protected void Opt54(WayPointList ends)
    {
      if (ends.Count == 0) return;

      WayPointList tmp = Helpers.WayPointListCache.Get();
      try
      {
        tmp.CopyFrom(ends);
        AddWayNode(tmp, 0);
        // This set adds token 42 to the set that aliasExpressionWayCalc starts with in Alt58, so
        // 42 opens this path and Opt55 runs before the alias itself.
        if (CheckLAToken(ends, new int[] { 235, 326, 274, 244, 278, 15, 344, 22, 42, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 8, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 9, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265 }))
        {
          AddWayNode(ends, 1);
          Opt55(ends);
          aliasExpressionWayCalc(ends);
        }
        // Merges the no-alias path with the states that went through the alias.
        ends.AddFrom(tmp);
      } finally { Helpers.WayPointListCache.Put(tmp); }
    }

    }

}
