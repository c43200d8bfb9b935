/*
 * Parses optional, alternative and repeated grammar pieces while carrying a whole set of parse
 * positions in a WayPointList rather than a single cursor. Every method returns at once on an
 * empty set. Otherwise it borrows scratch lists from Helpers.WayPointListCache and hands them back
 * in finally blocks. Optional pieces keep a copy of the incoming positions tagged way node 0 and
 * merge it back after trying the piece tagged way node 1. Choices restart each alternative from a
 * saved copy and union the results, and repeats fold each pass's positions into an accumulator.
 * Nested calls advance the same list in place.
 */
using CyviNix.SyveVio;

internal partial class WayPointParser2 : BaseParser {
   /// <summary>
   /// Hands the scanner and SQL context to BaseParser unchanged.
   /// </summary>
   public WayPointParser2(BaseScanner a, BaseSQLContext b) : base(a, b) {}

   /// <summary>
   /// Optional token 514. The result holds both the positions that skip it, tagged way node 0, and
   /// the positions that consume it, tagged way node 1.
   /// </summary>
   protected void ParseOptionalEndMarker(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         // The copy is taken before a is advanced, so var2 still holds the starting positions for
         // the skip path.
         var2.CopyFrom(a);
         this.AddWayNode(var2, 0);
         if (this.CheckLAToken(a, 514)) {
            this.AddWayNode(a, 1);
            this.Expect(a, 514);
         }

         // Merges the skip path back after the consume path, so callers receive both outcomes in
         // one list.
         a.AddFrom(var2);
      } finally {
         // Returning var2 in finally keeps the cache balanced even when a call above throws.
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Follows the optional shape, except that the skip path is tagged way node 0 only when token
   /// 523 or 343 is ahead. The skip positions are merged back either way.
   /// </summary>
   protected void ParseOptionalGroupSuffix(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.CopyFrom(a);
         // This check runs on var2, the skip copy, not on a, so it decides only whether the skip
         // path gets its tag.
         if (this.CheckLAToken(var2, 523, 343)) {
            this.AddWayNode(var2, 0);
         }

         if (this.CheckLAToken(a, 403)) {
            this.AddWayNode(a, 1);
            // No Expect follows the check here, unlike the 514 case, so token 403 is left for
            // ParseSelectColumns to handle.
            this.ParseSelectColumns(a);
         }

         a.AddFrom(var2);
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Optional piece gated on token 274. As with 403, the token is not expected here but left for
   /// ParseJoinClause.
   /// </summary>
   protected void ParseOptionalQualifierA(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.CopyFrom(a);
         this.AddWayNode(var2, 0);
         if (this.CheckLAToken(a, 274)) {
            this.AddWayNode(a, 1);
            this.ParseJoinClause(a);
         }

         a.AddFrom(var2);
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Optional piece gated on token 167. Its body is ParseAlternativePair, which checks 167 again
   /// for each of its own branches.
   /// </summary>
   protected void ParseOptionalQualifierB(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.CopyFrom(a);
         this.AddWayNode(var2, 0);
         if (this.CheckLAToken(a, 167)) {
            this.AddWayNode(a, 1);
            this.ParseAlternativePair(a);
         }

         a.AddFrom(var2);
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Choice between two branches that both test token 167. With 167 ahead, ParseGroupByClause and
   /// ParseHavingClause both run from the same start, and both results are kept, tagged way nodes 0
   /// and 1.
   /// </summary>
   protected void ParseAlternativePair(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         // Moves the incoming positions into var2 so that a can be refilled from them before each
         // branch.
         var2.MoveFrom(a);
         WayPointList var3 = Helpers.WayPointListCache.Get();

         try {
            // Restoring a before each branch keeps one branch's progress from leaking into the
            // next.
            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 167)) {
               this.AddWayNode(a, 0);
               this.ParseGroupByClause(a);
               // var3 collects the positions reached by every branch whose check passed.
               var3.AddFrom(a);
            }

            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 167)) {
               this.AddWayNode(a, 1);
               this.ParseHavingClause(a);
               var3.AddFrom(a);
            }

            // a receives var3, the union of branch results, in place of its saved start positions.
            a.MoveFrom(var3);
         } finally {
            Helpers.WayPointListCache.Put(var3);
         }
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Optional clause gated on token 271 and parsed by ParseLimitClause, with the skip path tagged
   /// way node 0.
   /// </summary>
   protected void ParseOptionalSeparatorA(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.CopyFrom(a);
         this.AddWayNode(var2, 0);
         if (this.CheckLAToken(a, 271)) {
            this.AddWayNode(a, 1);
            this.ParseLimitClause(a);
         }

         a.AddFrom(var2);
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Same optional shape, with token 403 leading into ParseUnionClause. The token is not consumed
   /// here.
   /// </summary>
   protected void ParseOptionalSeparatorB(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.CopyFrom(a);
         this.AddWayNode(var2, 0);
         if (this.CheckLAToken(a, 403)) {
            this.AddWayNode(a, 1);
            this.ParseUnionClause(a);
         }

         a.AddFrom(var2);
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Same body as ParseOptionalEndMarker: optional token 514, with the skip and consume paths
   /// merged.
   /// </summary>
   protected void ParseOptionalEndMarkerB(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.CopyFrom(a);
         this.AddWayNode(var2, 0);
         if (this.CheckLAToken(a, 514)) {
            this.AddWayNode(a, 1);
            this.Expect(a, 514);
         }

         a.AddFrom(var2);
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Zero or more repetitions of token 13 followed by ParseParenthesizedList. var2 starts as the
   /// zero-repetition result tagged way node 0, and each pass adds its end positions to it through
   /// ListAddWithWayNode.
   /// </summary>
   protected void ParseRepeatedListItem(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.CopyFrom(a);
         this.AddWayNode(var2, 0);

         // Loops while a still holds positions, each pass continuing from where the last one
         // ended. After two items, for example, var2 holds the positions after zero, one and two
         // items.
         while (a.Count != 0) {
            if (this.CheckLAToken(a, 13)) {
               this.AddWayNode(a, 1);
               this.Expect(a, 13);
               this.ParseParenthesizedList(a);
               this.ListAddWithWayNode(var2, a, 0);
            }
         }

         // var2 then goes back into a, so the caller sees every repetition count at once.
         a.MoveFrom(var2);
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Repeats a sequence whose lookahead is 382, 152, 529 or 205, which are exactly the tokens
   /// ParseFourAlternatives tests. Each pass parses that choice, then ParseOptionalTrailer, then
   /// ParseColumnReference.
   /// </summary>
   protected void ParseRepeatedAlternatives(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.CopyFrom(a);
         this.AddWayNode(var2, 0);

         while (a.Count != 0) {
            if (this.CheckLAToken(a, 382, 152, 529, 205)) {
               this.AddWayNode(a, 1);
               this.ParseFourAlternatives(a);
               this.ParseOptionalTrailer(a);
               this.ParseColumnReference(a);
               // Tags this pass's end positions with way node 0 while adding them to the
               // accumulated result.
               this.ListAddWithWayNode(var2, a, 0);
            }
         }

         a.MoveFrom(var2);
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Choice between the single tokens 382, 152, 529 and 205, tagged way nodes 0 to 3 in that
   /// order. Each branch restarts from var2 and consumes its token with Expect.
   /// </summary>
   protected void ParseFourAlternatives(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.MoveFrom(a);
         WayPointList var3 = Helpers.WayPointListCache.Get();

         try {
            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 382)) {
               this.AddWayNode(a, 0);
               this.Expect(a, 382);
               var3.AddFrom(a);
            }

            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 152)) {
               this.AddWayNode(a, 1);
               this.Expect(a, 152);
               var3.AddFrom(a);
            }

            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 529)) {
               this.AddWayNode(a, 2);
               this.Expect(a, 529);
               var3.AddFrom(a);
            }

            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 205)) {
               this.AddWayNode(a, 3);
               this.Expect(a, 205);
               var3.AddFrom(a);
            }

            // Only positions produced by a passing branch reach a. Branch order sets the way node
            // index, not which branch wins.
            a.MoveFrom(var3);
         } finally {
            Helpers.WayPointListCache.Put(var3);
         }
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Optional token 43. As in ParseOptionalGroupSuffix, the skip path gets way node 0 only when
   /// 523 or 343 is ahead.
   /// </summary>
   protected void ParseOptionalTrailer(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.CopyFrom(a);
         if (this.CheckLAToken(var2, 523, 343)) {
            this.AddWayNode(var2, 0);
         }

         if (this.CheckLAToken(a, 43)) {
            this.AddWayNode(a, 1);
            this.Expect(a, 43);
         }

         a.AddFrom(var2);
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Repeats token 13 followed by ParseCaseExpression, using the same accumulate-then-move scheme
   /// as ParseRepeatedListItem.
   /// </summary>
   protected void ParseRepeatedListItemB(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.CopyFrom(a);
         this.AddWayNode(var2, 0);

         while (a.Count != 0) {
            if (this.CheckLAToken(a, 13)) {
               this.AddWayNode(a, 1);
               this.Expect(a, 13);
               this.ParseCaseExpression(a);
               this.ListAddWithWayNode(var2, a, 0);
            }
         }

         a.MoveFrom(var2);
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Optional block: token 265, one ParseWindowClause, then ParseOptionalTail for any further
   /// window clauses. Skipping the whole block is tagged way node 0.
   /// </summary>
   protected void ParseOptionalBlock(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.CopyFrom(a);
         this.AddWayNode(var2, 0);
         if (this.CheckLAToken(a, 265)) {
            this.AddWayNode(a, 1);
            this.Expect(a, 265);
            this.ParseWindowClause(a);
            // Runs on the positions left after the first window clause, so the tail's
            // zero-repetition case ends the block right there.
            this.ParseOptionalTail(a);
         }

         a.AddFrom(var2);
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// A repetition in spite of its name. Each pass reads token 13 and another ParseWindowClause,
   /// and every pass count is kept in var2.
   /// </summary>
   protected void ParseOptionalTail(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.CopyFrom(a);
         this.AddWayNode(var2, 0);

         while (a.Count != 0) {
            if (this.CheckLAToken(a, 13)) {
               this.AddWayNode(a, 1);
               this.Expect(a, 13);
               this.ParseWindowClause(a);
               this.ListAddWithWayNode(var2, a, 0);
            }
         }

         a.MoveFrom(var2);
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Choice between token 306, tagged way node 0, and token 163, tagged way node 1, each consumed
   /// by Expect from the same saved start.
   /// </summary>
   protected void ParseChoicePairA(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.MoveFrom(a);
         WayPointList var3 = Helpers.WayPointListCache.Get();

         try {
            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 306)) {
               this.AddWayNode(a, 0);
               this.Expect(a, 306);
               var3.AddFrom(a);
            }

            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 163)) {
               this.AddWayNode(a, 1);
               this.Expect(a, 163);
               var3.AddFrom(a);
            }

            a.MoveFrom(var3);
         } finally {
            Helpers.WayPointListCache.Put(var3);
         }
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Choice between token 327, tagged way node 0, and token 330, tagged way node 1, built the same
   /// way as ParseChoicePairA.
   /// </summary>
   protected void ParseChoicePairB(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.MoveFrom(a);
         WayPointList var3 = Helpers.WayPointListCache.Get();

         try {
            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 327)) {
               this.AddWayNode(a, 0);
               this.Expect(a, 327);
               var3.AddFrom(a);
            }

            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 330)) {
               this.AddWayNode(a, 1);
               this.Expect(a, 330);
               var3.AddFrom(a);
            }

            a.MoveFrom(var3);
         } finally {
            Helpers.WayPointListCache.Put(var3);
         }
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Choice among the four consecutive tokens 515 to 518, tagged way nodes 0 to 3 in ascending
   /// order.
   /// </summary>
   protected void ParseChoiceFour(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.MoveFrom(a);
         WayPointList var3 = Helpers.WayPointListCache.Get();

         try {
            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 515)) {
               this.AddWayNode(a, 0);
               this.Expect(a, 515);
               var3.AddFrom(a);
            }

            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 516)) {
               this.AddWayNode(a, 1);
               this.Expect(a, 516);
               var3.AddFrom(a);
            }

            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 517)) {
               this.AddWayNode(a, 2);
               this.Expect(a, 517);
               var3.AddFrom(a);
            }

            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 518)) {
               this.AddWayNode(a, 3);
               this.Expect(a, 518);
               var3.AddFrom(a);
            }

            a.MoveFrom(var3);
         } finally {
            Helpers.WayPointListCache.Put(var3);
         }
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Optional fixed sequence: 519, 47, 520, one of ParseChoiceThree's tokens, then 522. Only 519
   /// is checked before committing, so once 519 is ahead the remaining Expect calls must succeed in
   /// order.
   /// </summary>
   protected void ParseBracketedStatement(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.CopyFrom(a);
         this.AddWayNode(var2, 0);
         if (this.CheckLAToken(a, 519)) {
            this.AddWayNode(a, 1);
            this.Expect(a, 519);
            this.Expect(a, 47);
            this.Expect(a, 520);
            // Sits between 520 and 522, so exactly one of 521, 385 or 155 is read inside the
            // brackets.
            this.ParseChoiceThree(a);
            this.Expect(a, 522);
         }

         a.AddFrom(var2);
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Choice among tokens 521, 385 and 155, tagged way nodes 0, 1 and 2.
   /// </summary>
   protected void ParseChoiceThree(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.MoveFrom(a);
         WayPointList var3 = Helpers.WayPointListCache.Get();

         try {
            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 521)) {
               this.AddWayNode(a, 0);
               this.Expect(a, 521);
               var3.AddFrom(a);
            }

            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 385)) {
               this.AddWayNode(a, 1);
               this.Expect(a, 385);
               var3.AddFrom(a);
            }

            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 155)) {
               this.AddWayNode(a, 2);
               this.Expect(a, 155);
               var3.AddFrom(a);
            }

            a.MoveFrom(var3);
         } finally {
            Helpers.WayPointListCache.Put(var3);
         }
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }

   /// <summary>
   /// Two-branch choice. Tokens 7, 6, 8 or 9 lead to ParseGroupItem, token 12 and ParseOperand2,
   /// while the long token set leads to ParseLevelOne and ParseOperand2. Both branches end in
   /// ParseOperand2, so only their leading part differs.
   /// </summary>
   protected void ParseChoiceLargeSet(WayPointList a) {
      if (a.Count == 0) return;
      WayPointList var2 = Helpers.WayPointListCache.Get();

      try {
         var2.MoveFrom(a);
         WayPointList var3 = Helpers.WayPointListCache.Get();

         try {
            a.CopyFrom(var2);
            if (this.CheckLAToken(a, 7, 6, 8, 9)) {
               this.AddWayNode(a, 0);
               this.ParseGroupItem(a);
               // Token 12 must follow the group item in branch 0. Branch 1 has no such separator.
               this.Expect(a, 12);
               this.ParseOperand2(a);
               var3.AddFrom(a);
            }

            a.CopyFrom(var2);
            // This set is the whole lookahead admitting branch 1. A token missing from it never
            // reaches ParseLevelOne through this method, so the set must change whenever the
            // tokens that can begin that branch change.
            if (this.CheckLAToken(a, 166, 401, 158, 250, 289, 450, 169, 349, 126, 402, 481, 167, 76, 495, 112, 332, 37, 150, 87, 237, 208, 454, 25, 437, 93, 318, 355, 195, 148, 71, 137, 384, 235, 274, 201, 434, 173, 504, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 147, 421, 396, 397, 489, 109, 365, 326, 376, 46, 438, 374, 185, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 508, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 98, 151, 197, 272, 155, 403, 191, 27, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 416, 302, 275, 413, 232, 470, 477, 142, 360, 357, 286, 393, 377, 307, 145, 410, 371, 47, 499, 253, 210, 244, 370, 330, 178, 283, 181, 446, 48, 270, 81, 134, 177, 389, 463, 319, 86, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 382, 168, 103, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 35, 351, 89, 223, 316, 218, 84, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 266, 348, 108, 398, 95, 88, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 40, 412, 119, 160, 72, 23, 44, 506, 56, 284, 184, 143, 52, 385, 183, 400, 420, 130, 509, 345, 380, 417, 149, 301, 341, 299, 271, 445, 395, 207, 425, 51, 364, 507, 418, 292, 293, 310, 75, 439, 451, 24, 17, 343, 369, 444, 327, 256, 268, 230, 276, 96, 64, 300, 298, 456, 115, 267, 460, 127, 83, 21, 199, 488, 414, 277, 42, 38, 473, 464, 347, 363, 501, 452, 73, 165, 182, 375, 436, 391, 159, 252, 352, 186, 129, 447, 70, 131, 202, 43, 431, 154, 49, 16, 379, 79, 124, 462, 366, 214, 359, 259, 41, 279, 483, 502, 65, 323, 226, 453, 225, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 29, 54, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 546, 423, 308, 176, 461, 383, 440, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 138, 281, 455, 58, 476, 459, 494, 280)) {
               this.AddWayNode(a, 1);
               this.ParseLevelOne(a);
               this.ParseOperand2(a);
               var3.AddFrom(a);
            }

            // a takes the union of both branches' results. A start matching neither check
            // contributes nothing to it.
            a.MoveFrom(var3);
         } finally {
            Helpers.WayPointListCache.Put(var3);
         }
      } finally {
         Helpers.WayPointListCache.Put(var2);
      }
   }
}
