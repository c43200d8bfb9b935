/*
 * Each method here is one grammar rule that takes a WayPointList, runs every alternative whose
 * lookahead CheckLAToken accepts, and leaves in that same list the merged results of all the
 * alternatives that ran. Alternatives are not first-match. Each one restarts from a copy of the
 * input kept in LTail, so overlapping lookahead sets send the same input down several branches at
 * once. AddWayNode tags each branch with its index, Expect consumes a fixed token code, and nested
 * rule calls pass the same list on to deeper rules. Temporary lists come from
 * Helpers.WayPointListCache and go back in finally blocks, and the field fStrictLogicalExpressions
 * turns off the rules that let an operand or operator be left out.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlExpressionParser : BaseParser
{
    /// <summary>
    /// Tries three alternatives on the same input and keeps all their results: a condition between
    /// codes 35 and 36, an operand followed by a comparison, or code 68 followed by a statement
    /// between 35 and 36. With lookahead 35, both branch 0 and branch 1 pass their checks, so way
    /// ends up holding the results of both.
    /// </summary>
    protected void     ParseSelectItem8(WayPointList way)
    {
        // An empty list means there are no paths left to extend, so the rule returns at once
        // without taking any list from the pool.
        if (way.Count == 0) return;

        // LTail holds the incoming paths for the whole method; the outer finally returns it to the
        // pool even if a nested rule throws.
        var LTail = Helpers.WayPointListCache.Get(); try
        {
            // After MoveFrom, LTail is the only holder of the input, so every branch below can
            // restart from the same starting state.
            LTail.MoveFrom(way);

            // Collects the output of every branch that runs; way is refilled from it only at the
            // end, so one branch's result never becomes the next branch's input.
            var ASyntaxTreeBuilderMark = Helpers.WayPointListCache.Get(); try
            {
                // Each branch starts from a fresh copy of the input, so whatever the previous
                // branch consumed or dropped does not carry into this one.
                way.CopyFrom(LTail);

                if (CheckLAToken(way, 35))
                {
                    // The index passed to AddWayNode matches the branch's position in this method,
                    // which records which alternative a path took.
                    AddWayNode(way, 0);

                    Expect(way, 35);

                    ParseCondition(way);

                    Expect(way, 36);

                    // AddFrom appends, so results from earlier branches stay in the mark next to
                    // this one.
                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              // This set is exactly the union of the two lookahead sets tested in
              // ParseUnaryOperand (14 codes plus 38 codes, with no overlap), so branch 1 runs
              // whenever that rule could start.
              if (CheckLAToken(way, 1, 72, 15, 48, 14, 84, 146, 138, 134, 143, 71, 127, 4, 11, 9, 145, 5, 80,
              81, 135, 18, 62, 65, 130, 64, 150, 137, 2, 16, 128, 83, 19, 12, 147, 144, 85, 66, 132, 136, 35,
              82, 63, 148, 13, 77, 133, 17, 86, 149, 7, 10, 139))
              {
                    AddWayNode(way, 1);

                    ParseUnaryOperand(way);

                    // ParseComparison receives whatever positions ParseUnaryOperand left,
                    // including those from its empty alternative that consumed nothing.
                    ParseComparison(way);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 68))
              {
                    AddWayNode(way, 2);

                    Expect(way, 68);
                    Expect(way, 35);

                    ParseStatementWithTail(way);

                    Expect(way, 36);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }
                    
                // Hands the merged results back through the caller's list, which now holds the
                // paths from every branch that ran.
                way.MoveFrom(ASyntaxTreeBuilderMark);
            }
            finally {
                // Returned before LTail because it was taken after it; both lists must go back to
                // the pool on every exit path.
                Helpers.WayPointListCache.Put(ASyntaxTreeBuilderMark);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Either matches nothing or parses an expression through ParseExpression5, and keeps both
    /// outcomes when both checks pass.
    /// </summary>
    protected void     ParseUnaryOperand(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.MoveFrom(way);

            var ASyntaxTreeBuilderMark = Helpers.WayPointListCache.Get(); try
            {
                way.CopyFrom(LTail);

                // The empty alternative is allowed only outside strict mode. Its set equals every
                // code that starts one of ParseComparison's branches (48, 143 to 150, 62, 65, 17,
                // 18, 19), so the operand can be left out only where a comparison can begin at
                // once.
                if (!fStrictLogicalExpressions && CheckLAToken(way, 48, 18, 62, 149, 
                146, 145, 147, 150, 144, 
                65, 17, 19, 148, 143))
                {
                    // No token is consumed here; the positions are kept unchanged apart from the
                    // node tagged 0.
                    AddWayNode(way, 0);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

                way.CopyFrom(LTail);

                // Shares no code with the set above, so for any one lookahead at most one of the
                // two branches runs.
                if (CheckLAToken(way, 1, 72, 66, 14, 136, 138, 134, 84, 71, 4, 15, 9, 5, 80, 81, 77, 130, 64,
                137, 2, 16, 128, 83, 10, 12, 11, 85, 132, 35, 82, 13, 63, 135, 7, 133, 86, 127, 139))
                {
                    AddWayNode(way, 1);

                    ParseExpression5(way);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

                way.MoveFrom(ASyntaxTreeBuilderMark);
            }
            finally {
                Helpers.WayPointListCache.Put(ASyntaxTreeBuilderMark);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Six alternatives for what follows the left operand. The lookahead sets overlap. For example,
    /// code 62 passes branches 3, 4 and 5; each takes the optional 62 and then expects 17, 18 or 19
    /// in turn, and the results of all three are merged.
    /// </summary>
    protected void     ParseComparison(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.MoveFrom(way);

            var ASyntaxTreeBuilderMark = Helpers.WayPointListCache.Get(); try
            {
                way.CopyFrom(LTail);

                // Strict mode removes this branch, so code 48 followed by 63 or 64 is parsed here
                // only when fStrictLogicalExpressions is false.
                if (!fStrictLogicalExpressions && CheckLAToken(way, 48))
                {
                    AddWayNode(way, 0);

                    Expect(way, 48);
                    // Needs one of codes 63 or 64 right after 48, through the two alternatives of
                    // ParseAdditiveOperator.
                    ParseAdditiveOperator(way);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              // These are the same nine codes as ParseComparisonOperator's nine alternatives.
              // Outside strict mode, code 48 also passes branch 0, so both branches run on the
              // same input.
              if (CheckLAToken(way, 48, 149, 146, 145, 
              147, 150, 144, 148, 143))
              {
                    AddWayNode(way, 1);

                    ParseCast(way);

                    // ParsePredicateTail then takes either an expression or the alternative that
                    // starts on 70, 69 or 34.
                    ParsePredicateTail(way);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 65))
              {
                    AddWayNode(way, 2);

                    Expect(way, 65);

                    // The optional code 62 here is kept without a token only when 66 follows,
                    // matching the Expect that comes next.
                    ParseParenthesizedList(way);

                    Expect(way, 66);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              // The leading 62 is optional and is handled by ParseNotLikeTail, so this branch
              // starts on 62 or straight on 17.
              if (CheckLAToken(way, 62, 17))
              {
                    AddWayNode(way, 3);

                    ParseNotLikeTail(way);

                    Expect(way, 17);
                    ParseExpression5(way);

                    // ParseEscapeClause always keeps the path with no clause, so this branch can
                    // also end right after the expression.
                    ParseEscapeClause(way);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              // Same shape as branch 3 with code 18: an optional 62, then 18, an expression, code
              // 61 and a second expression.
              if (CheckLAToken(way, 62, 18))
              {
                    AddWayNode(way, 4);

                    ParseBetweenLowerBound(way);

                    Expect(way, 18);
                    ParseExpression5(way);

                    Expect(way, 61);
                    ParseExpression5(way);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              // An optional 62 comes before 19, then ParseSubqueryOrList between codes 35 and 36.
              if (CheckLAToken(way, 19, 62))
              {
                    AddWayNode(way, 5);

                    ParseSubqueryPrefix(way);

                    Expect(way, 19);
                    Expect(way, 35);
                    ParseSubqueryOrList(way);

                    Expect(way, 36);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

                way.MoveFrom(ASyntaxTreeBuilderMark);
            }
            finally {
                Helpers.WayPointListCache.Put(ASyntaxTreeBuilderMark);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Two single-token alternatives, codes 63 and 64, tagged 0 and 1; for any other lookahead way
    /// receives only what the empty mark holds.
    /// </summary>
    protected void     ParseAdditiveOperator(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.MoveFrom(way);

            var ASyntaxTreeBuilderMark = Helpers.WayPointListCache.Get(); try
            {
                way.CopyFrom(LTail);

                if (CheckLAToken(way, 63))
                {
                    AddWayNode(way, 0);

                    Expect(way, 63);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 64))
              {
                    AddWayNode(way, 1);

                    Expect(way, 64);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }
                    
                way.MoveFrom(ASyntaxTreeBuilderMark);
            }
            finally {
                Helpers.WayPointListCache.Put(ASyntaxTreeBuilderMark);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Alternative 0 parses an expression under the same 38-code set as ParseUnaryOperand's branch
    /// 1. Alternative 1 starts on 70, 69 or 34, the three codes ParseUnaryPrefix accepts one by
    /// one, and goes to ParseFunctionCall2. The two sets share no code.
    /// </summary>
    protected void     ParsePredicateTail(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.MoveFrom(way);

            var ASyntaxTreeBuilderMark = Helpers.WayPointListCache.Get(); try
            {
                way.CopyFrom(LTail);

                if (CheckLAToken(way, 1, 72, 66, 14, 136, 138, 134, 84, 71, 4, 15, 9, 5, 80, 81, 77, 130, 64,
                137, 2, 16, 128, 83, 10, 12, 11, 85, 132, 35, 82, 13, 63, 135, 7, 133, 86, 127, 139))
                {
                    AddWayNode(way, 0);

                    ParseExpression5(way);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 70, 69, 34))
              {
                    AddWayNode(way, 1);

                    ParseFunctionCall2(way);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }
                    
                way.MoveFrom(ASyntaxTreeBuilderMark);
            }
            finally {
                Helpers.WayPointListCache.Put(ASyntaxTreeBuilderMark);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Makes code 62 optional: the path without it is tagged 0, and the path that consumes it is
    /// tagged 1.
    /// </summary>
    protected void     ParseParenthesizedList(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            // CopyFrom rather than MoveFrom: way keeps the input so it can try the token, while
            // LTail holds a separate copy for the path that skips it.
            LTail.CopyFrom(way);

              // The skip path survives only when 66 is next, the code ParseComparison expects
              // right after this rule; with any other lookahead only the branch with 62 adds
              // results.
              if (CheckLAToken(LTail, 66))
              {
                    AddWayNode(LTail, 0);
              }
        

              if (CheckLAToken(way, 62))
              {
                    AddWayNode(way, 1);

                    Expect(way, 62);

              }
                    
                // Merges the skip path into way, so the caller sees both outcomes whenever both
                // checks passed.
                way.AddFrom(LTail);
            }
            finally {
                Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Same optional-62 shape as ParseParenthesizedList, but the path without 62 is kept only when
    /// 17 follows, the code ParseComparison's branch 3 expects next.
    /// </summary>
    protected void     ParseNotLikeTail(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.CopyFrom(way);

              if (CheckLAToken(LTail, 17))
              {
                    AddWayNode(LTail, 0);
              }
        

              if (CheckLAToken(way, 62))
              {
                    AddWayNode(way, 1);

                    Expect(way, 62);

              }
                    
                way.AddFrom(LTail);
            }
            finally {
                Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Optional clause that starts with code 67 and an expression.
    /// </summary>
    protected void     ParseEscapeClause(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.CopyFrom(way);

              // Unlike the sibling rules, the path without the clause is tagged with no lookahead
              // check, so it is kept whatever token follows.
              AddWayNode(LTail, 0);


              if (CheckLAToken(way, 67))
              {
                    AddWayNode(way, 1);

                    Expect(way, 67);

                    ParseExpression5(way);

              }
                    
                // Way ends with both the paths that parsed 67 and an expression and the unchanged
                // paths from LTail.
                way.AddFrom(LTail);
            }
            finally {
                Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Optional 62 whose skip path is kept only when 18 follows, the code ParseComparison's branch
    /// 4 expects next.
    /// </summary>
    protected void     ParseBetweenLowerBound(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.CopyFrom(way);

              if (CheckLAToken(LTail, 18))
              {
                    AddWayNode(LTail, 0);
              }
        

              if (CheckLAToken(way, 62))
              {
                    AddWayNode(way, 1);

                    Expect(way, 62);

              }
                    
                way.AddFrom(LTail);
            }
            finally {
                Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Optional 62 whose skip path is kept only when 19 follows, the code ParseComparison's branch
    /// 5 expects next.
    /// </summary>
    protected void     ParseSubqueryPrefix(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.CopyFrom(way);

              if (CheckLAToken(LTail, 19))
              {
                    AddWayNode(LTail, 0);
              }
        

              if (CheckLAToken(way, 62))
              {
                    AddWayNode(way, 1);

                    Expect(way, 62);

              }
                    
                way.AddFrom(LTail);
            }
            finally {
                Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Branch 0 takes a statement when the lookahead is 35 or 39; branch 1 takes ParseIsOperand
    /// under the shared 38-code set. Code 35 is in both sets, so lookahead 35 runs both branches
    /// and merges their results.
    /// </summary>
    protected void     ParseSubqueryOrList(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.MoveFrom(way);

            var ASyntaxTreeBuilderMark = Helpers.WayPointListCache.Get(); try
            {
                way.CopyFrom(LTail);

                if (CheckLAToken(way, 35, 39))
                {
                    AddWayNode(way, 0);

                    ParseStatementWithTail(way);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 1, 72, 66, 14, 136, 138, 134, 84, 71, 4, 15, 9, 5, 80, 81, 77, 130, 64,
              137, 2, 16, 128, 83, 10, 12, 11, 85, 132, 35, 82, 13, 63, 135, 7, 133, 86, 127, 139))
              {
                    AddWayNode(way, 1);

                    ParseIsOperand(way);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }
                    
                way.MoveFrom(ASyntaxTreeBuilderMark);
            }
            finally {
                Helpers.WayPointListCache.Put(ASyntaxTreeBuilderMark);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Nine single-token alternatives: code 48 is tagged 0, and codes 143 to 150 are tagged 1 to 8
    /// in order. For example, lookahead 146 runs only the branch tagged 4.
    /// </summary>
    protected void     ParseComparisonOperator(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.MoveFrom(way);

            var ASyntaxTreeBuilderMark = Helpers.WayPointListCache.Get(); try
            {
                way.CopyFrom(LTail);

                if (CheckLAToken(way, 48))
                {
                    AddWayNode(way, 0);

                    Expect(way, 48);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 143))
              {
                    AddWayNode(way, 1);

                    Expect(way, 143);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 144))
              {
                    AddWayNode(way, 2);

                    Expect(way, 144);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 145))
              {
                    AddWayNode(way, 3);

                    Expect(way, 145);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 146))
              {
                    AddWayNode(way, 4);

                    Expect(way, 146);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 147))
              {
                    AddWayNode(way, 5);

                    Expect(way, 147);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 148))
              {
                    AddWayNode(way, 6);

                    Expect(way, 148);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 149))
              {
                    AddWayNode(way, 7);

                    Expect(way, 149);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 150))
              {
                    AddWayNode(way, 8);

                    Expect(way, 150);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }
                    
                way.MoveFrom(ASyntaxTreeBuilderMark);
            }
            finally {
                Helpers.WayPointListCache.Put(ASyntaxTreeBuilderMark);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Three single-token alternatives: codes 34, 69 and 70, tagged 0, 1 and 2.
    /// </summary>
    protected void     ParseUnaryPrefix(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.MoveFrom(way);

            var ASyntaxTreeBuilderMark = Helpers.WayPointListCache.Get(); try
            {
                way.CopyFrom(LTail);

                if (CheckLAToken(way, 34))
                {
                    AddWayNode(way, 0);

                    Expect(way, 34);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 69))
              {
                    AddWayNode(way, 1);

                    Expect(way, 69);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 70))
              {
                    AddWayNode(way, 2);

                    Expect(way, 70);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }
                    
                way.MoveFrom(ASyntaxTreeBuilderMark);
            }
            finally {
                Helpers.WayPointListCache.Put(ASyntaxTreeBuilderMark);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Repetition rule: zero or more rounds of a join operator followed by a literal, keeping every
    /// count of rounds as a separate result.
    /// </summary>
    protected void     ParseTermList(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            // CopyFrom keeps the input both in LTail, as the result with zero rounds, and in way,
            // as the start of the first round.
            LTail.CopyFrom(way);

              // Tags the zero-round path before any round runs, so it is part of the result even
              // when the first check fails.
              AddWayNode(LTail, 0);


              // The loop stops only once way is empty. Only the paths left in way carry on to the
              // next round, while LTail keeps those from every round, so after two pairs it holds
              // the results for zero, one and two pairs.
              do {

              // These are the five codes that start ParseJoinOperator's five alternatives.
              if (CheckLAToken(way, 73, 47, 71, 72, 
              74))
              {
                    AddWayNode(way, 1);

                    ParseJoinOperator(way);

                    ParseLiteral(way);

                    // Adds the paths reached after this round to LTail, tagged with node 0,
                    // without removing those from earlier rounds.
                    ListAddWithWayNode(LTail, way, 0);
                }

              } while (way.Count != 0);
                    
                // The caller gets every accumulated length, not just the longest.
                way.MoveFrom(LTail);
            }
            finally {
                Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Five single-token alternatives: codes 71, 72, 47, 73 and 74, tagged 0 to 4 in that order.
    /// </summary>
    protected void     ParseJoinOperator(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.MoveFrom(way);

            var ASyntaxTreeBuilderMark = Helpers.WayPointListCache.Get(); try
            {
                way.CopyFrom(LTail);

                if (CheckLAToken(way, 71))
                {
                    AddWayNode(way, 0);

                    Expect(way, 71);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 72))
              {
                    AddWayNode(way, 1);

                    Expect(way, 72);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 47))
              {
                    AddWayNode(way, 2);

                    Expect(way, 47);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 73))
              {
                    AddWayNode(way, 3);

                    Expect(way, 73);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 74))
              {
                    AddWayNode(way, 4);

                    Expect(way, 74);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }
                    
                way.MoveFrom(ASyntaxTreeBuilderMark);
            }
            finally {
                Helpers.WayPointListCache.Put(ASyntaxTreeBuilderMark);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Branch 0 runs on 72 or 71 and takes ParseNullOrNotNull then ParseLiteral. Branch 1 uses the
    /// shared 38-code set without 71 and 72, so the two branches never run on the same lookahead.
    /// </summary>
    protected void     ParseNullTest(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.MoveFrom(way);

            var ASyntaxTreeBuilderMark = Helpers.WayPointListCache.Get(); try
            {
                way.CopyFrom(LTail);

                if (CheckLAToken(way, 72, 71))
                {
                    AddWayNode(way, 0);

                    ParseNullOrNotNull(way);

                    ParseLiteral(way);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 1, 13, 14, 136, 81, 138, 134, 84, 66, 15, 9, 5, 80, 137, 77, 130, 64, 4,
              2, 16, 128, 83, 10, 12, 11, 85, 132, 35, 82, 63, 135, 7, 133, 86, 127, 139))
              {
                    AddWayNode(way, 1);

                    ParseCaseExpression(way);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }
                    
                way.MoveFrom(ASyntaxTreeBuilderMark);
            }
            finally {
                Helpers.WayPointListCache.Put(ASyntaxTreeBuilderMark);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Two single-token alternatives: code 72 is tagged 0 and code 71 is tagged 1, the same codes
    /// that let ParseNullTest enter its branch 0.
    /// </summary>
    protected void     ParseNullOrNotNull(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.MoveFrom(way);

            var ASyntaxTreeBuilderMark = Helpers.WayPointListCache.Get(); try
            {
                way.CopyFrom(LTail);

                if (CheckLAToken(way, 72))
                {
                    AddWayNode(way, 0);

                    Expect(way, 72);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 71))
              {
                    AddWayNode(way, 1);

                    Expect(way, 71);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }
                    
                way.MoveFrom(ASyntaxTreeBuilderMark);
            }
            finally {
                Helpers.WayPointListCache.Put(ASyntaxTreeBuilderMark);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Same repetition shape as ParseTermList, over ParseCaseBranch. The loop's codes 76, 78 and 75
    /// are exactly those that start ParseCaseBranch's three alternatives.
    /// </summary>
    protected void     ParseCaseList(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.CopyFrom(way);

              // The zero-round path is tagged first, so an empty list of branches is also a valid
              // result.
              AddWayNode(LTail, 0);


              do {

              if (CheckLAToken(way, 76, 78, 75))
              {
                    AddWayNode(way, 1);

                    ParseCaseBranch(way);

                    // Each round's paths are added to LTail, so results for every number of
                    // branches parsed are kept side by side.
                    ListAddWithWayNode(LTail, way, 0);
                }

              } while (way.Count != 0);
                    
                way.MoveFrom(LTail);
            }
            finally {
                Helpers.WayPointListCache.Put(LTail);
       }
     }

    /// <summary>
    /// Code 75 leads to ParseSubQueryPredicate, code 76 to ParseTrailingSlash, and code 78 to a
    /// fixed run of tokens with no nested rule.
    /// </summary>
    protected void     ParseCaseBranch(WayPointList way)
    {
        if (way.Count == 0) return;

        var LTail = Helpers.WayPointListCache.Get(); try
        {
            LTail.MoveFrom(way);

            var ASyntaxTreeBuilderMark = Helpers.WayPointListCache.Get(); try
            {
                way.CopyFrom(LTail);

                if (CheckLAToken(way, 75))
                {
                    AddWayNode(way, 0);

                    Expect(way, 75);

                    ParseSubQueryPredicate(way);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 76))
              {
                    AddWayNode(way, 1);

                    Expect(way, 76);

                    ParseTrailingSlash(way);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }

              way.CopyFrom(LTail);

              if (CheckLAToken(way, 78))
              {
                    AddWayNode(way, 2);

                    // The fixed run is 78, 1, 28, 1, 79; each code is checked by its own Expect
                    // call in this exact order.
                    Expect(way, 78);
                    Expect(way, 1);
                    Expect(way, 28);
                    Expect(way, 1);
                    Expect(way, 79);

                    ASyntaxTreeBuilderMark.AddFrom(way);
                }
                    
                way.MoveFrom(ASyntaxTreeBuilderMark);
            }
            finally {
                Helpers.WayPointListCache.Put(ASyntaxTreeBuilderMark);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(LTail);
       }
     }
}
}
