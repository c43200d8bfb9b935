/*
 * Grammar routines that each run a WayPointList through one rule and keep every branch that
 * applies instead of committing to one. Choice routines park the incoming list in a pooled list,
 * start each alternative from a fresh copy of it, and collect every branch's output before moving
 * that union back into the caller's list. Optional routines copy the list once, run the consuming
 * branch on the original and then merge the copy back in. Repetition routines loop until the
 * working list is empty. Lookahead is tested with CheckLAToken against integer token codes, tokens
 * are consumed with Expect, and AddWayNode records a branch number. Every pooled list is returned
 * to WayPointListCache in a finally block, so it goes back even when parsing throws.
 */
using System.Windows.Forms;
using System.Data.Common;
using Microsoft.Win32;
using CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
internal partial class QueryGrammarParser2 : BaseParser
{
    /// <summary>
    /// Two alternatives: a lookahead in the large code set leads to ParseTerm as branch 0, and 31,
    /// 79 or 80 leads to ParseParenthesizedValue as branch 1. The two sets share no code, so a
    /// given lookahead can enter at most one of these branches.
    /// </summary>
    protected void ParseSelectOrNamedItem(WayPointList wplist)
    {
        // An empty list has nothing to extend; returning here also avoids borrowing pooled lists
        // for no work.
        if (wplist.Count == 0)
            return;

        // wplist2 keeps the untouched input for the whole call, because each branch changes wplist
        // and the next branch must start again from the original.
        WayPointList wplist2 = WayPointListCache.Get();

        try
        {
            wplist2.MoveFrom(wplist);
        
            // tempList collects the output of every branch that runs, so branches add to the
            // result rather than replace one another.
            WayPointList tempList = WayPointListCache.Get();
            try
            {
                // Each branch starts from a copy, so the saved input stays available for the
                // branches after it.
                wplist.CopyFrom(wplist2);
		        if (this.CheckLAToken(wplist, new int[]{159, 67, 8, 140, 90, 171, 152, 186, 10, 192, 61, 91, 173, 153, 92, 177, 49, 81, 65, 48, 149, 196, 184, 6, 189, 93, 94, 180, 172, 75, 14, 57, 183, 144, 52, 24, 66, 197, 3, 169, 181, 163, 201, 9, 188, 5, 178, 203, 46, 13, 187, 194, 11, 129, 146, 185, 199, 55, 72, 175, 202, 62, 168, 135, 73, 7, 50, 64, 1, 56, 166, 165, 60, 182, 154, 141, 147, 204, 82, 195, 167, 136, 155, 193, 145, 47, 150, 170, 198, 122, 179, 200, 51, 130, 54, 44, 162, 164, 119, 12, 2, 63, 143, 174, 4, 176, 190, 151, 148, 191}))
		        {
                    AddWayNode(wplist,0);
                    ParseTerm(wplist);
					// AddFrom appends, so if a later branch also matched, both outputs are kept
					// side by side.
					tempList.AddFrom(wplist);
				}
                
                // Without this reset the second branch would start from wherever ParseTerm left
                // wplist instead of from the caller's input.
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{31, 79, 80}))
                {
                    AddWayNode(wplist,1);
                    ParseParenthesizedValue(wplist);
					tempList.AddFrom(wplist);
				}

                // The caller's list ends up holding only what the branches added to tempList.
                wplist.MoveFrom(tempList);
            }
            finally
            {
                // The pooled lists go back in the reverse order they were borrowed: tempList here,
                // then wplist2 in the outer finally.
                WayPointListCache.Put(tempList);
            }
        }
        finally
        {
            WayPointListCache.Put(wplist2);
        }
    }
    /// <summary>
    /// Makes token 70 optional. The copy in wplist2 stands for the path that skips it, and the
    /// original consumes 70 as branch 1; both are merged into the caller's list. The copy is merged
    /// back whether or not its own lookahead check matched, so only the branch-0 marking depends on
    /// that check.
    /// </summary>
    protected void ParseOptionalTokenPrefix(WayPointList wplist)
    {
        // stop if input list is empty
        if (wplist.Count == 0)
            return;

        WayPointList wplist2 = WayPointListCache.Get();

        try
        {
            // CopyFrom rather than MoveFrom, because the original list is still needed intact for
            // the token-70 branch below.
            wplist2.CopyFrom(wplist);
        
            // 72, 73, 75 and 76 are exactly the codes that ParseFourOptionalKeywords accepts.
            if (this.CheckLAToken(wplist2, new int[]{72, 73, 75, 76}))
            {
                AddWayNode(wplist2,0);
            }
            
		    if (this.CheckLAToken(wplist, new int[]{70}))
            {
                AddWayNode(wplist,1);
                this.Expect(wplist, 70);
            }
            
            // After this line wplist holds the token-70 output followed by the skipping copy.
            wplist.AddFrom(wplist2);
        }
        finally
        {
            WayPointListCache.Put(wplist2);
        }
    }
    /// <summary>
    /// Four single-token alternatives numbered 0 to 3 for codes 75, 73, 72 and 76. Only code 75 is
    /// accepted at every ServerVersion; the other three need ServerVersion 9 or higher. For
    /// example, with ServerVersion 8 and lookahead 73, only the branch-0 check runs, it does not
    /// match 73, and the result holds only what that branch added.
    /// </summary>
    protected void ParseFourOptionalKeywords(WayPointList wplist)
    {
        if (wplist.Count == 0)
            return;

        WayPointList wplist2 = WayPointListCache.Get();

        try
        {
            wplist2.MoveFrom(wplist);
        
            WayPointList tempList = WayPointListCache.Get();
            try
            {
                wplist.CopyFrom(wplist2);
		        if (this.CheckLAToken(wplist, new int[]{75}))
                {
                    AddWayNode(wplist,0);
                    this.Expect(wplist, 75);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                // The && short-circuits, so with ServerVersion below 9 CheckLAToken is not called
                // at all for this branch and leaves wplist as it was copied.
                if (this.ServerVersion >= 9 && this.CheckLAToken(wplist, new int[]{73}))
                {
                    AddWayNode(wplist,1);
                    this.Expect(wplist, 73);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.ServerVersion >= 9 && this.CheckLAToken(wplist, new int[]{72}))
                {
                    AddWayNode(wplist,2);
                    this.Expect(wplist, 72);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.ServerVersion >= 9 && this.CheckLAToken(wplist, new int[]{76}))
                {
                    AddWayNode(wplist,3);
                    this.Expect(wplist, 76);
                    tempList.AddFrom(wplist);
                }

                // The union of every branch that ran replaces the caller's list.
                wplist.MoveFrom(tempList);
            }
            finally
            {
                WayPointListCache.Put(tempList);
            }
        }
        finally
        {
            WayPointListCache.Put(wplist2);
        }
    }
    /// <summary>
    /// Same shape as ParseOptionalTokenPrefix: optional token 70 as branch 1. The skipping copy is
    /// tagged with branch 0 only when the lookahead is 15.
    /// </summary>
    protected void ParseOptionalFifteenPrefix(WayPointList wplist)
    {
        if (wplist.Count == 0)
            return;

        WayPointList wplist2 = WayPointListCache.Get();

        try
        {
            wplist2.CopyFrom(wplist);

            // The check runs on the copy, so it cannot affect the list used for the token-70
            // branch.
            if (this.CheckLAToken(wplist2, new int[]{15}))
            {
                AddWayNode(wplist2,0);
            }

            if (this.CheckLAToken(wplist, new int[]{70}))
            {
                AddWayNode(wplist,1);
                this.Expect(wplist, 70);
            }
            
            // The skipping copy is merged whether or not code 15 was seen.
            wplist.AddFrom(wplist2);
        }
        finally
        {
            WayPointListCache.Put(wplist2);
        }
    }
    /// <summary>
    /// Optional suffix: code 77 followed by a term, as branch 1. The skipping copy is tagged with
    /// branch 0 without any lookahead test.
    /// </summary>
    protected void ParseSeventySevenSuffix(WayPointList wplist)
    {
        // stop if input list is empty
        if (wplist.Count == 0)
            return;

        WayPointList wplist2 = WayPointListCache.Get();

        try
        {
            wplist2.CopyFrom(wplist);

            // Unlike the sibling optional routines, this tagging does not depend on CheckLAToken.
            AddWayNode(wplist2,0);

		    if (this.CheckLAToken(wplist, new int[]{77}))
            {
                AddWayNode(wplist,1);
                this.Expect(wplist, 77);
                // The same ParseTerm that ParseSelectOrNamedItem uses for its first branch.
                this.ParseTerm(wplist);
            }
            
            wplist.AddFrom(wplist2);
        }
        finally
        {
            WayPointListCache.Put(wplist2);
        }
    }
    /// <summary>
    /// Same as ParseOptionalFifteenPrefix, except that the skipping copy is tagged only on
    /// lookahead 16. The three optional-prefix routines differ only in this code, so a change to
    /// one usually belongs in all three.
    /// </summary>
    protected void ParseOptionalSixteenPrefix(WayPointList wplist)
    {
        // stop if input list is empty
        if (wplist.Count == 0)
            return;

        WayPointList wplist2 = WayPointListCache.Get();

        try
        {
            wplist2.CopyFrom(wplist);

            if (this.CheckLAToken(wplist2, new int[]{16}))
            {
                AddWayNode(wplist2,0);
            }

            if (this.CheckLAToken(wplist, new int[]{70}))
            {
                AddWayNode(wplist,1);
                this.Expect(wplist, 70);
            }
            
            // Consumed and skipping paths are merged in the same order as in the sibling routines.
            wplist.AddFrom(wplist2);
        }
        finally
        {
            WayPointListCache.Put(wplist2);
        }
    }
    /// <summary>
    /// Same as ParseOptionalSixteenPrefix, except that the skipping copy is tagged only on
    /// lookahead 17.
    /// </summary>
    protected void ParseOptionalSeventeenPrefix(WayPointList wplist)
    {
        // stop if input list is empty
        if (wplist.Count == 0)
            return;

        WayPointList wplist2 = WayPointListCache.Get();

        try
        {
            wplist2.CopyFrom(wplist);

            if (this.CheckLAToken(wplist2, new int[]{17}))
            {
                AddWayNode(wplist2,0);
            }

            if (this.CheckLAToken(wplist, new int[]{70}))
            {
                AddWayNode(wplist,1);
                this.Expect(wplist, 70);
            }
            
            // Merging the copy after the consumed paths keeps the same order as in the sibling
            // routines.
            wplist.AddFrom(wplist2);
        }
        finally
        {
            WayPointListCache.Put(wplist2);
        }
    }
    /// <summary>
    /// Two alternatives: 24 or 36 leads to ParseFromAndTail as branch 0, and the large code set
    /// leads to ParseConcatenation as branch 1. Code 24 is in both sets, so a lookahead of 24 runs
    /// both branches and both outputs are kept in the result.
    /// </summary>
    protected void ParseMultiplierOrSeparator(WayPointList wplist)
    {
        if (wplist.Count == 0)
            return;

        WayPointList wplist2 = WayPointListCache.Get();

        try
        {
            wplist2.MoveFrom(wplist);
        
            WayPointList tempList = WayPointListCache.Get();
            try
            {
                wplist.CopyFrom(wplist2);
                // This set is checked on a fresh copy of the input, so its outcome does not change
                // what the next branch sees.
                if (this.CheckLAToken(wplist, new int[]{24, 36}))
                {
                    AddWayNode(wplist,0);
                    this.ParseFromAndTail(wplist);
                    tempList.AddFrom(wplist);
                }
                
                // The reset matters here because both branches can run for code 24.
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{159, 67, 8, 140, 90, 171, 152, 186, 10, 192, 61, 91, 173, 153, 92, 177, 49, 81, 65, 48, 149, 196, 184, 6, 189, 93, 94, 180, 172, 75, 14, 57, 183, 144, 52, 24, 66, 197, 3, 169, 181, 163, 201, 9, 188, 5, 178, 203, 46, 13, 187, 194, 11, 129, 146, 185, 199, 55, 72, 175, 202, 62, 168, 135, 73, 7, 50, 64, 1, 56, 166, 165, 60, 182, 154, 141, 147, 204, 82, 195, 167, 136, 155, 193, 145, 47, 150, 170, 198, 122, 179, 200, 51, 130, 54, 44, 162, 164, 119, 12, 2, 63, 143, 174, 4, 176, 190, 151, 148, 191}))
                {
                    AddWayNode(wplist,1);
                    this.ParseConcatenation(wplist);
                    tempList.AddFrom(wplist);
                }

                // If both branches ran, the caller receives both sets of paths.
                wplist.MoveFrom(tempList);
            }
            finally
            {
                WayPointListCache.Put(tempList);
            }
        }
        finally
        {
            WayPointListCache.Put(wplist2);
        }
    }
    /// <summary>
    /// Three alternatives: any of the nine codes handled by ParseNineKeywordAlternatives as branch
    /// 0, 87 then 71 as branch 1, and 71 then 87 as branch 2. Code 71 is in the first set and also
    /// starts the third branch, so a lookahead of 71 runs both branch 0 and branch 2.
    /// </summary>
    protected void ParseSetOperatorWithAll(WayPointList wplist)
    {
        // stop if input list is empty
        if (wplist.Count == 0)
            return;

        WayPointList wplist2 = WayPointListCache.Get();

        try
        {
            wplist2.MoveFrom(wplist);

            WayPointList tempList = WayPointListCache.Get();
            try
            {
                wplist.CopyFrom(wplist2);
                // These nine codes are exactly the ones ParseNineKeywordAlternatives tests, so
                // every path let through here can match one of its branches.
                if (this.CheckLAToken(wplist, new int[]{212, 206, 207, 205, 210, 209, 211, 208, 71}))
                {
                    AddWayNode(wplist,0);
                    this.ParseNineKeywordAlternatives(wplist);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{87}))
                {
                    AddWayNode(wplist,1);
                    // Order matters: this branch needs 87 before 71, while branch 2 needs the
                    // reverse.
                    this.Expect(wplist, 87);
                    this.Expect(wplist, 71);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
		        if (this.CheckLAToken(wplist, new int[]{71}))
                {
                    AddWayNode(wplist,2);
                    // The mirror of branch 1, reached only when 71 comes first.
                    this.Expect(wplist, 71);
                    this.Expect(wplist, 87);
                    tempList.AddFrom(wplist);
                }

                // For lookahead 71 the result can hold both branch-0 and branch-2 paths.
                wplist.MoveFrom(tempList);
            }
            finally
            {
                WayPointListCache.Put(tempList);
            }
        }
        finally
        {
            WayPointListCache.Put(wplist2);
        }
    }
    /// <summary>
    /// Nine single-token alternatives numbered 0 to 8 in textual order: 71, then 205 to 212. For
    /// example, a lookahead of 209 selects branch 5. Reordering the blocks would change the numbers
    /// passed to AddWayNode.
    /// </summary>
    protected void ParseNineKeywordAlternatives(WayPointList wplist)
    {
        // stop if input list is empty
        if (wplist.Count == 0)
            return;

        WayPointList wplist2 = WayPointListCache.Get();

        try
        {
            wplist2.MoveFrom(wplist);

            WayPointList tempList = WayPointListCache.Get();
            try
            {
                // Each of the nine blocks restarts from the saved input, so a match in one block
                // does not affect the blocks after it.
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{71}))
                {
                    AddWayNode(wplist,0);
                    this.Expect(wplist, 71);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{205}))
                {
                    AddWayNode(wplist,1);
                    this.Expect(wplist, 205);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
		        if (this.CheckLAToken(wplist, new int[]{206}))
                {
                    AddWayNode(wplist,2);
                    this.Expect(wplist, 206);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
		        if (this.CheckLAToken(wplist, new int[]{207}))
                {
                    AddWayNode(wplist,3);
                    this.Expect(wplist, 207);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{208}))
                {
                    AddWayNode(wplist,4);
                    this.Expect(wplist, 208);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
		        if (this.CheckLAToken(wplist, new int[]{209}))
                {
                    AddWayNode(wplist,5);
                    this.Expect(wplist, 209);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
		        if (this.CheckLAToken(wplist, new int[]{210}))
                {
                    AddWayNode(wplist,6);
                    this.Expect(wplist, 210);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{211}))
                {
                    AddWayNode(wplist,7);
                    this.Expect(wplist, 211);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{212}))
                {
                    AddWayNode(wplist,8);
                    this.Expect(wplist, 212);
                    tempList.AddFrom(wplist);
                }

                // The caller's list is replaced by whatever the matching blocks added.
                wplist.MoveFrom(tempList);
            }
            finally
            {
                WayPointListCache.Put(tempList);
            }
        }
        finally
        {
            WayPointListCache.Put(wplist2);
        }
    }
    /// <summary>
    /// Three single-token alternatives: 31 as branch 0, 79 as branch 1 and 80 as branch 2. The same
    /// three codes gate the second branch of ParseSelectOrNamedItem.
    /// </summary>
    protected void ParseThreeKeywordChoice(WayPointList wplist)
    {
        if (wplist.Count == 0)
            return;

        WayPointList wplist2 = WayPointListCache.Get();

        try
        {
            wplist2.MoveFrom(wplist);

            WayPointList tempList = WayPointListCache.Get();
            try
            {
                wplist.CopyFrom(wplist2);
		        if (this.CheckLAToken(wplist, new int[]{31}))
                {
                    AddWayNode(wplist,0);
                    this.Expect(wplist, 31);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{79}))
                {
                    AddWayNode(wplist,1);
                    this.Expect(wplist, 79);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{80}))
                {
                    AddWayNode(wplist,2);
                    this.Expect(wplist, 80);
                    tempList.AddFrom(wplist);
                }

                // The collected branch output replaces the caller's list.
                wplist.MoveFrom(tempList);
            }
            finally
            {
                WayPointListCache.Put(tempList);
            }
        }
        finally
        {
            WayPointListCache.Put(wplist2);
        }
    }
    /// <summary>
    /// Zero or more repetitions of one of codes 81 to 86 (via ParseSixKeywordChoice) followed by
    /// ParseMultiplicativeOperand. The copy in tempList, tagged with branch 0, keeps the path that
    /// repeats nothing, and each pass is added to it with ListAddWithWayNode.
    /// </summary>
    protected void ParseRepeatedItemList(WayPointList wplist)
    {
        // stop if input list is empty
        if (wplist.Count == 0)
            return;

        WayPointList tempList = WayPointListCache.Get();

        try
        {
            tempList.CopyFrom(wplist);
            AddWayNode(tempList,0); // store previous nodes

            // The loop ends only when wplist is empty. The body never clears wplist itself, so the
            // loop relies on CheckLAToken and the called parsers to drop entries.
            do
            {
                // The lookahead set equals the six codes ParseSixKeywordChoice accepts.
                if (this.CheckLAToken(wplist, new int[]{81, 82, 84, 85, 83, 86}))
                {
                    AddWayNode(wplist,1);
                    this.ParseSixKeywordChoice(wplist);
                    this.ParseMultiplicativeOperand(wplist);
                    ListAddWithWayNode(tempList, wplist, 0);
                }
            } while (wplist.Count != 0);
            
            // The result holds the zero-repetition copy plus the output of every pass.
            wplist.MoveFrom(tempList);
        }
        finally
        {
            WayPointListCache.Put(tempList);
        }
    }
    /// <summary>
    /// Six single-token alternatives: codes 81 to 86 as branches 0 to 5 in ascending order.
    /// </summary>
    protected void ParseSixKeywordChoice(WayPointList wplist)
    {
        if (wplist.Count == 0)
            return;

        WayPointList wplist2 = WayPointListCache.Get();

        try
        {
            wplist2.MoveFrom(wplist);
        
            WayPointList tempList = WayPointListCache.Get();
            try
            {
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{81}))
                {
                    AddWayNode(wplist,0);
                    this.Expect(wplist, 81);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{82}))
                {
                    AddWayNode(wplist,1);
                    this.Expect(wplist, 82);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{83}))
                {
                    AddWayNode(wplist,2);
                    this.Expect(wplist, 83);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{84}))
                {
                    AddWayNode(wplist,3);
                    this.Expect(wplist, 84);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{85}))
                {
                    AddWayNode(wplist,4);
                    this.Expect(wplist, 85);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{86}))
                {
                    AddWayNode(wplist,5);
                    this.Expect(wplist, 86);
                    tempList.AddFrom(wplist);
                }

                // The collected branch output replaces the caller's list.
                wplist.MoveFrom(tempList);
            }
            finally
            {
                WayPointListCache.Put(tempList);
            }
        }
        finally
        {
            WayPointListCache.Put(wplist2);
        }
    }
    /// <summary>
    /// Zero or more repetitions of one of codes 87, 88 or 89 (via ParseJoinKeywordChoice) followed
    /// by ParseExponent. It has the same shape and the same termination rule as
    /// ParseRepeatedItemList.
    /// </summary>
    protected void ParseRepeatedJoinList(WayPointList wplist)
    {
        // stop if input list is empty
        if (wplist.Count == 0)
            return;

        WayPointList tempList = WayPointListCache.Get();

        try
        {
            tempList.CopyFrom(wplist);
            AddWayNode(tempList,0); // store previous nodes

            do
            {
                // The lookahead set equals the three codes ParseJoinKeywordChoice accepts.
                if (this.CheckLAToken(wplist, new int[]{87, 89, 88}))
                {
                    AddWayNode(wplist,1);
                    this.ParseJoinKeywordChoice(wplist);
                    this.ParseExponent(wplist);
                    ListAddWithWayNode(tempList, wplist, 0);
                }
            } while (wplist.Count != 0);
            
            // The result holds the zero-repetition copy plus every pass that was added.
            wplist.MoveFrom(tempList);
        }
        finally
        {
            WayPointListCache.Put(tempList);
        }
    }
    /// <summary>
    /// Three single-token alternatives: 87 as branch 0, 88 as branch 1 and 89 as branch 2.
    /// </summary>
    protected void ParseJoinKeywordChoice(WayPointList wplist)
    {
        if (wplist.Count == 0)
            return;

        WayPointList wplist2 = WayPointListCache.Get();

        try
        {
            wplist2.MoveFrom(wplist);
        
            WayPointList tempList = WayPointListCache.Get();
            try
            {
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{87}))
                {
                    AddWayNode(wplist,0);
                    this.Expect(wplist, 87);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{88}))
                {
                    AddWayNode(wplist,1);
                    this.Expect(wplist, 88);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{89}))
                {
                    AddWayNode(wplist,2);
                    this.Expect(wplist, 89);
                    tempList.AddFrom(wplist);
                }

                // The collected branch output replaces the caller's list.
                wplist.MoveFrom(tempList);
            }
            finally
            {
                WayPointListCache.Put(tempList);
            }
        }
        finally
        {
            WayPointListCache.Put(wplist2);
        }
    }
    /// <summary>
    /// Two alternatives: 81, 82 or 90 leads to ParseSortDirectionChoice and then ParseExponent as
    /// branch 0, and the large code set leads to ParseBitwiseOperand as branch 1. The large set
    /// leaves out 81, 82 and 90, so the two branches never run for the same lookahead.
    /// </summary>
    protected void ParseOptionalOrderItem(WayPointList wplist)
    {
        if (wplist.Count == 0)
            return;

        WayPointList wplist2 = WayPointListCache.Get();

        try
        {
            wplist2.MoveFrom(wplist);
        
            WayPointList tempList = WayPointListCache.Get();
            try
            {
                wplist.CopyFrom(wplist2);
                // These three codes are exactly the ones ParseSortDirectionChoice tests.
                if (this.CheckLAToken(wplist, new int[]{81, 82, 90}))
                {
                    AddWayNode(wplist,0);
                    ParseSortDirectionChoice(wplist);
                    this.ParseExponent(wplist);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{159, 67, 8, 140, 152, 177, 186, 10, 192, 91, 173, 153, 92, 52, 49, 62, 65, 48, 149, 196, 202, 184, 6, 189, 93, 94, 180, 172, 75, 14, 57, 183, 144, 24, 66, 171, 3, 169, 181, 163, 201, 9, 188, 5, 178, 203, 46, 13, 187, 194, 11, 129, 146, 185, 141, 55, 72, 175, 199, 50, 168, 135, 73, 7, 64, 1, 197, 56, 166, 165, 60, 182, 154, 61, 147, 204, 195, 167, 136, 155, 193, 145, 47, 150, 170, 198, 122, 179, 200, 51, 130, 54, 44, 162, 164, 119, 12, 2, 63, 143, 174, 4, 176, 190, 151, 148, 191}))
                {
                    AddWayNode(wplist,1);
                    this.ParseBitwiseOperand(wplist);
                    tempList.AddFrom(wplist);
                }

                // The collected branch output replaces the caller's list.
                wplist.MoveFrom(tempList);
            }
            finally
            {
                WayPointListCache.Put(tempList);
            }
        }
        finally
        {
            WayPointListCache.Put(wplist2);
        }
    }
    /// <summary>
    /// Three single-token alternatives: 82 as branch 0, 81 as branch 1 and 90 as branch 2. Branch
    /// numbers are local to each routine; ParseSixKeywordChoice numbers 81 as 0 and 82 as 1.
    /// </summary>
    protected void ParseSortDirectionChoice(WayPointList wplist)
    {
        if (wplist.Count == 0)
            return;

        WayPointList wplist2 = WayPointListCache.Get();

        try
        {
            wplist2.MoveFrom(wplist);
        
            WayPointList tempList = WayPointListCache.Get();
            try
            {
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{82}))
                {
                    AddWayNode(wplist,0);
                    this.Expect(wplist, 82);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{81}))
                {
                    AddWayNode(wplist,1);
                    this.Expect(wplist, 81);
                    tempList.AddFrom(wplist);
                }
                
                wplist.CopyFrom(wplist2);
                if (this.CheckLAToken(wplist, new int[]{90}))
                {
                    AddWayNode(wplist,2);
                    this.Expect(wplist, 90);
                    tempList.AddFrom(wplist);
                }

                // The collected branch output replaces the caller's list.
                wplist.MoveFrom(tempList);
            }
            finally
            {
                WayPointListCache.Put(tempList);
            }
        }
        finally
        {
            WayPointListCache.Put(wplist2);
        }
    }
}
}
