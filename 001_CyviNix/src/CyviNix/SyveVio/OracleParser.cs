/*
 * Advances a set of way points (the ends list) through optional, alternative and repeated
 * fragments of the Oracle grammar, and each fragment method rewrites that list in place. The Opt
 * methods keep a copy of the input as the path that skips the fragment, tagged with node 0. When
 * the lookahead fits, they follow the taken path tagged with node 1, then merge the two. The Alt
 * methods park the input, rerun every branch from that parked copy, tag each branch with its
 * index, and gather the survivors into a second list that finally replaces the input. The Iter
 * methods loop on a separator token and fold each round's result into a running list of exits.
 * Scratch lists come from Helpers.WayPointListCache and go back in finally blocks, and some
 * fragments are allowed only from ServerVersion 9 or 10 up.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
	/// This class represents the recursive-descent parser for the Oracle dialect.
	/// </summary>
	internal partial class OracleParser: BaseParser
	{
		/// <summary>
		/// Passes the scanner and SQL context unchanged to BaseParser and adds no state of its own;
		/// every fragment method below works only through inherited members.
		/// </summary>
		public OracleParser(BaseScanner scanner, BaseSQLContext sqlContext)
			: base(scanner, sqlContext)
		{
		}

		#region Methods

#region OptLeft Production

/// <summary>
/// Handles an optional token 128. The skip copy in l0 is tagged with node 0 whether or not the
/// token is present, so after the merge ends can hold both outcomes. Opt5 has the same body.
/// </summary>
protected void Opt1(WayPointList ends)
{
    
    // Every fragment method here starts with this guard, so once a list is empty the rest of a
    // chain of fragment calls returns at once and the emptiness carries through.
    if (ends.Count == 0)
        return;
    
    // l0 is pooled scratch space. The finally block returns it to Helpers.WayPointListCache even
    // if Expect or a WayCalc call throws, so it must not be used after that.
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      // The copy is taken before the lookahead test and before Expect, so l0 keeps the state in
      // which token 128 has not been consumed.
      l0.CopyFrom(ends);
      
      // Node 0 marks the skip path; the taken path below gets node 1.
      AddWayNode(l0, 0);

      // Only ends is tested. The skip path in l0 is added by the merge below regardless of this
      // test.
      if (CheckLAToken(ends, 128))
      {
        AddWayNode(ends, 1);
        Expect(ends, 128);
      }
      
      // Merges taken and skipped outcomes. One incoming way point can thus yield two: one past
      // token 128 tagged 1, and the original tagged 0.
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
         

#endregion

#region Alt Production

/// <summary>
/// Chooses between two branches. Token 101 or 130 is accepted as a bare marker (node 0). Token 127
/// starts a with clause (node 1), but only when ServerVersion is at least 9. Alt5 has the same
/// body.
/// </summary>
protected void Alt1(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;

    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        // The input moves into l0 so that each branch can restart from the same state. l1 gathers
        // whatever each successful branch leaves behind.
        l0.MoveFrom(ends);

        WayPointList l1 = Helpers.WayPointListCache.Get();
        try
        {
            // <Production alt>
            ends.CopyFrom(l0);

            // Branch 0 only peeks at token 101 or 130 and consumes nothing, so the caller's next
            // fragment starts at that same token.
            if (CheckLAToken(ends, 101, 130)){
                
                AddWayNode(ends, 0);

                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);
            
            // The version test runs first, so below version 9 token 127 is never checked here and
            // this branch adds nothing to l1.
            if (ServerVersion >= 9 &&
                (CheckLAToken(ends, 127)))  
            {
                AddWayNode(ends, 1);






                // withClauseWayCalc receives ends still positioned at token 127, because no Expect
                // consumes it in this branch.
                withClauseWayCalc(ends);
                

                l1.AddFrom(ends);
            }
            
            // ends becomes the union of all branches. If neither branch matched, l1 is empty and
            // so is ends, which turns the following fragment calls into no-ops through their
            // guards.
            ends.MoveFrom(l1);
        }
        finally
        {
            Helpers.WayPointListCache.Put(l1);
        }
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}
         

#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional order-by part announced by token 90. Unlike Opt1, no Expect consumes the
/// token here, so orderByClauseWayCalc is handed the position at it. Opt11 is identical.
/// </summary>
protected void Opt2(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 90))
      {
        AddWayNode(ends, 1);
        
        orderByClauseWayCalc(ends);
        
      }
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion

#region OptLeft Production

/// <summary>
/// Same shape as Opt2, but keyed on token 53 and handing the position at that token to
/// forUpdateClauseWayCalc.
/// </summary>
protected void Opt3(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 53))
      {
        AddWayNode(ends, 1);
        
        forUpdateClauseWayCalc(ends);
        
      }
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion

#region OptLeft Production

/// <summary>
/// Same shape as Opt2, but keyed on token 127 and handing the position at that token to
/// subQueryRestrictionWayCalc.
/// </summary>
protected void Opt4(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 127))
      {
        AddWayNode(ends, 1);
        
        subQueryRestrictionWayCalc(ends);
        
      }
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion

#region OptLeft Production

/// <summary>
/// Same body as Opt1: an optional token 128, consumed by Expect on the taken path.
/// </summary>
protected void Opt5(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 128))
      {
        AddWayNode(ends, 1);
        Expect(ends, 128);
      }
      
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
         

#endregion

#region IterLeft Production

/// <summary>
/// Handles zero or more rounds of token 129 followed by a with-clause item. l0 collects the exit
/// after every round, starting with the untouched input.
/// </summary>
protected void Iter1(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        // <Production iterleft>
        l0.CopyFrom(ends);
        
        // This is the zero-round exit: the input as it arrived already counts as a finished
        // result, tagged 0.
        AddWayNode(l0, 0);
          
        // </Production> iterleft
        do
        {
          // Each round tests the current ends, which after the first round hold the position just
          // past the previous item.
          if (CheckLAToken(ends, 129))
          {
              AddWayNode(ends, 1);
              Expect(ends, 129);







              withClauseItemWayCalc(ends);
              
              // Folds this round's result into l0 with node 0, while ends itself carries on into
              // the next round.
              ListAddWithWayNode(l0, ends, 0);
          }
        } while (ends.Count != 0);
        
        
        // The loop above exits only when ends is empty. l0 then holds the exits after zero, one,
        // two and more rounds, and it becomes the result.
        ends.MoveFrom(l0);
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}
         

#endregion

#region IterLeft Production

/// <summary>
/// Handles zero or more rounds in which an Alt2 operator token is followed by another sub-query
/// expression. Exits after every round are kept in l0.
/// </summary>
protected void Iter2(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        // <Production iterleft>
        l0.CopyFrom(ends);
        
        AddWayNode(l0, 0);
          
        // </Production> iterleft
        do
        {
          // Tokens 66, 74 and 116 are exactly the first tokens of Alt2's three branches, so a
          // round starts only when one of those branches can apply.
          if (CheckLAToken(ends, 66, 
              74, 116))
          {
              AddWayNode(ends, 1);






              // Alt2 consumes the operator token, and subQueryExpressionWayCalc then continues
              // from the position after it.
              Alt2(ends);
              subQueryExpressionWayCalc(ends);
              ListAddWithWayNode(l0, ends, 0);
          }
        } while (ends.Count != 0);
        
        
        ends.MoveFrom(l0);
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}

#endregion

#region Alt Production

/// <summary>
/// Handles a three-way choice: token 116 with an optional token 23 after it, token 66 alone, or
/// token 74 alone. Each branch consumes its own token with Expect.
/// </summary>
protected void Alt2(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;

    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        l0.MoveFrom(ends);

        WayPointList l1 = Helpers.WayPointListCache.Get();
        try
        {
            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 116)){
                
                AddWayNode(ends, 0);



                Expect(ends, 116);
                // After token 116, Opt6 may take token 23. Its skip path is tagged only when 101
                // or 130 comes next.
                Opt6(ends);


                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 66)){
                
                AddWayNode(ends, 1);


                Expect(ends, 66);


                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 74)){
                
                AddWayNode(ends, 2);


                Expect(ends, 74);


                l1.AddFrom(ends);
            }

            ends.MoveFrom(l1);
        }
        finally
        {
            Helpers.WayPointListCache.Put(l1);
        }
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}
         

#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional token 23. Unlike Opt1, the skip copy is tagged only when its own lookahead
/// is 101 or 130, and not on every input.
/// </summary>
protected void Opt6(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      // This test runs on l0, not on ends, so it judges the token that would follow if 23 were
      // absent.
      if (CheckLAToken(l0, 101, 130))
        AddWayNode(l0, 0);

      if (CheckLAToken(ends, 23))
      {
        AddWayNode(ends, 1);


        Expect(ends, 23);
      }
      
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
         

#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional token 132. The skip copy is tagged with node 0 only when token 31 comes
/// next.
/// </summary>
protected void Opt7(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      if (CheckLAToken(l0, 31))
        AddWayNode(l0, 0);

      if (CheckLAToken(ends, 132))
      {
        AddWayNode(ends, 1);


        Expect(ends, 132);
      }
      
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
         

#endregion

#region IterLeft Production

/// <summary>
/// Handles zero or more rounds of token 129 followed by an order-by item. It has the same loop and
/// exit gathering as Iter1.
/// </summary>
protected void Iter3(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        // <Production iterleft>
        l0.CopyFrom(ends);
        
        AddWayNode(l0, 0);
          
        // </Production> iterleft
        do
        {
          if (CheckLAToken(ends, 129))
          {
              AddWayNode(ends, 1);
              Expect(ends, 129);







              // Each item is parsed from the position just past the separator consumed by Expect
              // above.
              orderByItemWayCalc(ends);
              
              ListAddWithWayNode(l0, ends, 0);
          }
        } while (ends.Count != 0);
        
        
        ends.MoveFrom(l0);
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}
         

#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional token 84 followed by a column list: one column from dbColumnWayCalc, then
/// any further ones through Iter4.
/// </summary>
protected void Opt8(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 84))
      {
        AddWayNode(ends, 1);
        Expect(ends, 84);


        dbColumnWayCalc(ends);
        // Iter4 keeps the exit after the first column as well as after each further column.
        Iter4(ends);
        
      }
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion

#region IterLeft Production

/// <summary>
/// Handles zero or more further columns, each introduced by token 129. The first column is parsed
/// before this call by Opt8.
/// </summary>
protected void Iter4(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        // <Production iterleft>
        l0.CopyFrom(ends);
        
        AddWayNode(l0, 0);
          
        // </Production> iterleft
        do
        {
          if (CheckLAToken(ends, 129))
          {
              AddWayNode(ends, 1);
              Expect(ends, 129);







              dbColumnWayCalc(ends);
              
              ListAddWithWayNode(l0, ends, 0);
          }
        } while (ends.Count != 0);
        
        
        ends.MoveFrom(l0);
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}
        

#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional Alt3 choice. The test set 81 and 158 is exactly the pair of tokens Alt3
/// branches on.
/// </summary>
protected void Opt9(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 81, 
          158))
      {
        AddWayNode(ends, 1);
        Alt3(ends);
      }
      
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}

#endregion

#region Alt Production

/// <summary>
/// Handles a two-way choice: token 81 alone, or token 158 followed directly by token 1. The second
/// branch is allowed only when ServerVersion is above 8.
/// </summary>
protected void Alt3(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;

    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        l0.MoveFrom(ends);

        WayPointList l1 = Helpers.WayPointListCache.Get();
        try
        {
            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 81)){
                
                AddWayNode(ends, 0);


                Expect(ends, 81);


                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);
             
            // The version check comes first, so on older versions token 158 is never tested here
            // and this branch leaves l1 unchanged.
            if (ServerVersion > 8 &&
                CheckLAToken(ends, 158)){
                
                AddWayNode(ends, 1);


                Expect(ends, 158);


                // The second Expect requires token 1 immediately after 158; both tokens are
                // consumed in order.
                Expect(ends, 1);


                l1.AddFrom(ends);
            }

            ends.MoveFrom(l1);
        }
        finally
        {
            Helpers.WayPointListCache.Put(l1);
        }
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}
   
#endregion

#region Alt Production

/// <summary>
/// Handles a two-way choice: tokens 216 then 215, or tokens 33 then 88 with an optional Opt10 part
/// after them. Both tokens of a pair are required once the first one matches.
/// </summary>
protected void Alt4(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;

    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        l0.MoveFrom(ends);

        WayPointList l1 = Helpers.WayPointListCache.Get();
        try
        {
            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 216)){
                
                AddWayNode(ends, 0);


                Expect(ends, 216);


                Expect(ends, 215);


                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 33)){
                
                AddWayNode(ends, 1);


                Expect(ends, 33);


                Expect(ends, 88);
                
                // Opt10 keeps both outcomes, so the branch ends either right after token 88 or
                // after the token-217 expression.
                Opt10(ends);


                l1.AddFrom(ends);
            }

            ends.MoveFrom(l1);
        }
        finally
        {
            Helpers.WayPointListCache.Put(l1);
        }
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}
         

#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional token 217 followed by a logical expression. The skip copy is always tagged
/// 0.
/// </summary>
protected void Opt10(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 217))
      {
        AddWayNode(ends, 1);
        Expect(ends, 217);


        expressionLogicalWayCalc(ends);
        
      }
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion

#region Alt Production

/// <summary>
/// Same body as Alt1: a peek-only branch on 101 or 130, and a with-clause branch on 127 from
/// ServerVersion 9 up.
/// </summary>
protected void Alt5(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;

    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        l0.MoveFrom(ends);

        WayPointList l1 = Helpers.WayPointListCache.Get();
        try
        {
            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 101, 130)){
                
                AddWayNode(ends, 0);

                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);
            
            // Below version 9 only branch 0 can contribute. If the next token is 127, ends comes
            // back empty.
            if (ServerVersion >= 9 &&
                (CheckLAToken(ends, 127)))  
            {
                AddWayNode(ends, 1);






                withClauseWayCalc(ends);
                

                l1.AddFrom(ends);
            }
            
            ends.MoveFrom(l1);
        }
        finally
        {
            Helpers.WayPointListCache.Put(l1);
        }
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}

#endregion

#region OptLeft Production

/// <summary>
/// Same body as Opt2: an optional part announced by token 90, handed unconsumed to
/// orderByClauseWayCalc.
/// </summary>
protected void Opt11(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 90))
      {
        AddWayNode(ends, 1);
        
        orderByClauseWayCalc(ends);
        
      }
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion

#region Alt Production

/// <summary>
/// Handles a three-way choice: token 4, token 5, or any token from the long set, which is passed on
/// to keywordAsIdentifierWayCalc.
/// </summary>
protected void Alt6(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;

    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        l0.MoveFrom(ends);

        WayPointList l1 = Helpers.WayPointListCache.Get();
        try
        {
            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 4)){
                
                AddWayNode(ends, 0);


                Expect(ends, 4);


                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 5)){
                
                AddWayNode(ends, 1);


                Expect(ends, 5);


                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);

            // Unlike the first two branches, branch 2 does not call Expect, so
            // keywordAsIdentifierWayCalc receives ends positioned at the matched token.
            if (CheckLAToken(ends, 260, 239, 16, 268, 266, 18, 241, 19, 
                    255, 216, 177, 160, 257, 95, 137, 247, 17, 207, 
                    263, 242, 236, 176, 133, 269, 264, 265, 159, 246, 
                    211, 14, 248, 12, 156, 190, 245, 210, 256, 261, 
                    178, 243, 221, 267, 251, 238, 212, 237, 270, 252, 
                    240, 15, 250, 20, 244, 179, 254, 259, 200, 253, 
                    13, 249, 175, 262, 258))  
            {
                AddWayNode(ends, 2);
                keywordAsIdentifierWayCalc(ends);

                l1.AddFrom(ends);
            }

            ends.MoveFrom(l1);
        }
        finally
        {
            Helpers.WayPointListCache.Put(l1);
        }
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}

#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional Alt7 choice. The test set 28 and 45 matches the two tokens Alt7 branches on.
/// </summary>
protected void Opt12(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 28, 
          45))
      {
        AddWayNode(ends, 1);
        Alt7(ends);
      }
      
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}

#endregion

#region Alt Production

/// <summary>
/// Handles a two-way choice between token 28 and token 45, each consumed by Expect and tagged 0 or
/// 1.
/// </summary>
protected void Alt7(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;

    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        l0.MoveFrom(ends);

        WayPointList l1 = Helpers.WayPointListCache.Get();
        try
        {
            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 28)){
                
                AddWayNode(ends, 0);


                Expect(ends, 28);


                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 45)){
                
                AddWayNode(ends, 1);


                Expect(ends, 45);


                l1.AddFrom(ends);
            }

            ends.MoveFrom(l1);
        }
        finally
        {
            Helpers.WayPointListCache.Put(l1);
        }
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}

#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional token 133. Once 133 is present, Alt8 requires 134 or 135 after it; otherwise
/// that path empties.
/// </summary>
protected void Opt13(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 133))
      {
        AddWayNode(ends, 1);
        Expect(ends, 133);


        Alt8(ends);
        
      }
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}

#endregion

#region Alt Production

/// <summary>
/// Handles a two-way choice between token 134 and token 135. If neither follows, ends comes back
/// empty.
/// </summary>
protected void Alt8(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;

    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        l0.MoveFrom(ends);

        WayPointList l1 = Helpers.WayPointListCache.Get();
        try
        {
            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 134)){
                
                AddWayNode(ends, 0);


                Expect(ends, 134);


                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 135)){
                
                AddWayNode(ends, 1);


                Expect(ends, 135);


                l1.AddFrom(ends);
            }

            ends.MoveFrom(l1);
        }
        finally
        {
            Helpers.WayPointListCache.Put(l1);
        }
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}
         

#endregion

#region Alt Production

/// <summary>
/// Handles a two-way choice. Token 101 goes, unconsumed, to querySpecificationWayCalc. Token 130
/// opens a nested query expression that must be closed by token 131.
/// </summary>
protected void Alt9(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;

    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        l0.MoveFrom(ends);

        WayPointList l1 = Helpers.WayPointListCache.Get();
        try
        {
            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 101)){
                
                AddWayNode(ends, 0);


                querySpecificationWayCalc(ends);
                

                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 130)){
                
                AddWayNode(ends, 1);


                // Opening token, nested query expression and closing token are checked in this
                // order. If token 131 is missing after the nested expression, this branch adds
                // nothing useful to l1.
                Expect(ends, 130);
                
                queryExpressionWayCalc(ends);
                
                Expect(ends, 131);


                l1.AddFrom(ends);
            }

            ends.MoveFrom(l1);
        }
        finally
        {
            Helpers.WayPointListCache.Put(l1);
        }
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}
         

#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional part announced by token 54. The token is left for fromClauseWayCalc rather
/// than consumed here.
/// </summary>
protected void Opt14(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 54))
      {
        AddWayNode(ends, 1);
        
        fromClauseWayCalc(ends);
        
      }
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional token 126, consumed by Expect, followed by a logical expression.
/// </summary>
protected void Opt15(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 126))
      {
        AddWayNode(ends, 1);
        Expect(ends, 126);


        expressionLogicalWayCalc(ends);
        
      }
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion

#region Alt Production

/// <summary>
/// Handles a two-way choice. Branch 0 is empty and always applies. Branch 1, from ServerVersion 9
/// up, hands a token 107 or 38 to hierarchicalQueryClauseWayCalc.
/// </summary>
protected void Alt10(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;

    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        l0.MoveFrom(ends);

        WayPointList l1 = Helpers.WayPointListCache.Get();
        try
        {
            // <Production alt>
            ends.CopyFrom(l0);

            // Branch 0 has no lookahead test, so the whole input reaches l1 tagged 0. If branch 1
            // also matches, its results are added alongside.
            AddWayNode(ends, 0);

            l1.AddFrom(ends);



            // <Production alt>
            ends.CopyFrom(l0);

            if (ServerVersion >= 9 &&
                (CheckLAToken(ends, 107, 
                    38)))  
            {
                AddWayNode(ends, 1);






                hierarchicalQueryClauseWayCalc(ends);
                

                l1.AddFrom(ends);
            }
            
            ends.MoveFrom(l1);
        }
        finally
        {
            Helpers.WayPointListCache.Put(l1);
        }
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}
 
#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional part announced by token 56. The token is left unconsumed for
/// groupByListWayCalc.
/// </summary>
protected void Opt16(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 56))
      {
        AddWayNode(ends, 1);
        
        groupByListWayCalc(ends);
        
      }
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional token 57, consumed by Expect, followed by a logical expression.
/// </summary>
protected void Opt17(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 57))
      {
        AddWayNode(ends, 1);
        Expect(ends, 57);


        expressionLogicalWayCalc(ends);
        
      }
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional part announced by token 137. The token is left unconsumed for
/// modelClauseWayCalc.
/// </summary>
protected void Opt18(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 137))
      {
        AddWayNode(ends, 1);
        
        modelClauseWayCalc(ends);
        
      }
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion

#region Alt Production

/// <summary>
/// Handles a four-way choice: an empty branch that always applies (node 0), or one of tokens 23, 46
/// or 117 (nodes 1 to 3). A matching token therefore yields both the consumed and the unconsumed
/// path.
/// </summary>
protected void Alt11(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;

    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        l0.MoveFrom(ends);

        WayPointList l1 = Helpers.WayPointListCache.Get();
        try
        {
            // <Production alt>
            ends.CopyFrom(l0);

            // The empty alternative is unconditional, so the input is never lost here, only
            // tagged.
            AddWayNode(ends, 0);

            l1.AddFrom(ends);


            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 23)){
                
                AddWayNode(ends, 1);


                Expect(ends, 23);


                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 46)){
                
                AddWayNode(ends, 2);


                Expect(ends, 46);


                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 117)){
                
                AddWayNode(ends, 3);


                Expect(ends, 117);


                l1.AddFrom(ends);
            }

            ends.MoveFrom(l1);
        }
        finally
        {
            Helpers.WayPointListCache.Put(l1);
        }
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional table source. The large token set is tested and then handed, unconsumed, to
/// tableSourceWayCalc.
/// </summary>
protected void Opt19(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      AddWayNode(l0, 0);

      if (CheckLAToken(ends, 260, 246, 130, 268, 266, 18, 241, 19, 
          255, 216, 269, 177, 160, 16, 257, 95, 137, 247, 
          17, 207, 4, 242, 236, 176, 249, 5, 264, 265, 
          159, 133, 211, 14, 248, 12, 156, 190, 245, 210, 
          256, 261, 178, 243, 221, 267, 251, 238, 212, 237, 
          270, 252, 263, 240, 15, 250, 111, 20, 244, 179, 
          254, 259, 200, 215, 253, 13, 239, 175, 262, 258))
      {
        AddWayNode(ends, 1);
        
        tableSourceWayCalc(ends);
        
      }
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion

#region IterLeft Production

/// <summary>
/// Handles zero or more rounds of token 89 followed by an and-level expression. The exit after each
/// round is gathered in l0.
/// </summary>
protected void Iter5(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        // <Production iterleft>
        l0.CopyFrom(ends);
        
        AddWayNode(l0, 0);
          
        // </Production> iterleft
        do
        {
          if (CheckLAToken(ends, 89))
          {
              AddWayNode(ends, 1);
              
              Expect(ends, 89);

              expressionAndWayCalc(ends);
              
              ListAddWithWayNode(l0, ends, 0);
          }
        } while (ends.Count != 0);
        
        
        ends.MoveFrom(l0);
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}

#endregion

#region Alt Production

/// <summary>
/// Handles a two-way choice over the same two parts in either order. Branch 0 is an optional
/// 107/127 part, then 38, 31, Alt13 and an expression. Branch 1 is 38, 31, Alt14 and an expression,
/// followed by a required 107, 127 and expression.
/// </summary>
protected void Alt12(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;

    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        l0.MoveFrom(ends);

        WayPointList l1 = Helpers.WayPointListCache.Get();
        try
        {
            // <Production alt>
            ends.CopyFrom(l0);

            // Branch 0 accepts 38 as well as 107 because Opt20 may be skipped. With 38 next,
            // branch 1 also matches, so both branches run and l1 keeps the results of each.
            if (CheckLAToken(ends, 107, 
                    38))  
            {
                AddWayNode(ends, 0);



                // Opt20 tags its skip copy only when 38 comes next, which is the token this branch
                // expects right after it.
                Opt20(ends);
                
                Expect(ends, 38);


                Expect(ends, 31);


                Alt13(ends);
                
                expressionLogicalWayCalc(ends);
                

                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 38)){
                
                AddWayNode(ends, 1);


                Expect(ends, 38);


                Expect(ends, 31);


                Alt14(ends);
                
                expressionLogicalWayCalc(ends);
                
                // In branch 1 the 107 and 127 part is mandatory and comes after the expression,
                // not before it.
                Expect(ends, 107);


                Expect(ends, 127);


                expressionLogicalWayCalc(ends);
                

                l1.AddFrom(ends);
            }

            ends.MoveFrom(l1);
        }
        finally
        {
            Helpers.WayPointListCache.Put(l1);
        }
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}	 

#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional sequence of 107, 127 and a logical expression. The skip copy is tagged only
/// when token 38 follows.
/// </summary>
protected void Opt20(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      if (CheckLAToken(l0, 38))
        AddWayNode(l0, 0);

      if (CheckLAToken(ends, 107))
      {
        AddWayNode(ends, 1);
        Expect(ends, 107);


        Expect(ends, 127);


        expressionLogicalWayCalc(ends);
        
      }
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion

#region Alt Production

/// <summary>
/// Handles a two-way choice. Branch 0 only peeks at the large token set and consumes nothing.
/// Branch 1 consumes token 136, but only from ServerVersion 10 up. Alt14 has the same body.
/// </summary>
protected void Alt13(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;

    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        l0.MoveFrom(ends);

        WayPointList l1 = Helpers.WayPointListCache.Get();
        try
        {
            // <Production alt>
            ends.CopyFrom(l0);

            // No Expect follows this test, so the matched token stays in place for the
            // expressionLogicalWayCalc that Alt12 calls next.
            if (CheckLAToken(ends, 239, 133, 259, 50, 159, 200, 265, 178, 
                    6, 4, 20, 278, 267, 160, 69, 247, 212, 244, 
                    262, 250, 275, 274, 230, 238, 261, 46, 257, 3, 
                    12, 268, 175, 10, 254, 130, 272, 156, 240, 7, 
                    216, 2, 103, 70, 5, 177, 137, 237, 234, 276, 
                    242, 210, 9, 145, 179, 241, 15, 229, 221, 251, 
                    17, 115, 211, 248, 1, 13, 18, 207, 260, 176, 
                    270, 273, 245, 164, 168, 117, 269, 255, 258, 277, 
                    19, 271, 163, 14, 11, 80, 256, 253, 263, 82, 
                    243, 23, 171, 266, 252, 249, 68, 16, 190, 246, 
                    95, 110, 236, 119, 92, 264, 60, 170, 30))
            {
                AddWayNode(ends, 0);

                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);

            // Below version 10, token 136 is not in branch 0's set and this branch is skipped, so
            // ends comes back empty.
            if (ServerVersion >= 10 &&
                CheckLAToken(ends, 136)) {

                AddWayNode(ends, 1);

                Expect(ends, 136);


                l1.AddFrom(ends);
            }

            ends.MoveFrom(l1);
        }
        finally
        {
            Helpers.WayPointListCache.Put(l1);
        }
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}

#endregion

#region Alt Production

/// <summary>
/// Same body as Alt13. It is used by Alt12's second branch between token 31 and the logical
/// expression.
/// </summary>
protected void Alt14(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;

    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        l0.MoveFrom(ends);

        WayPointList l1 = Helpers.WayPointListCache.Get();
        try
        {
            // <Production alt>
            ends.CopyFrom(l0);

            if (CheckLAToken(ends, 239, 133, 259, 50, 159, 200, 265, 178, 
                    6, 4, 20, 278, 267, 160, 69, 247, 212, 244, 
                    262, 250, 275, 274, 230, 238, 261, 46, 257, 3, 
                    12, 268, 175, 10, 254, 130, 272, 156, 240, 7, 
                    216, 2, 103, 70, 5, 177, 137, 237, 234, 276, 
                    242, 210, 9, 145, 179, 241, 15, 229, 221, 251, 
                    17, 115, 211, 248, 1, 13, 18, 207, 260, 176, 
                    270, 273, 245, 164, 168, 117, 269, 255, 258, 277, 
                    19, 271, 163, 14, 11, 80, 256, 253, 263, 82, 
                    243, 23, 171, 266, 252, 249, 68, 16, 190, 246, 
                    95, 110, 236, 119, 92, 264, 60, 170, 30))
            {
                AddWayNode(ends, 0);

                l1.AddFrom(ends);
            }

            // <Production alt>
            ends.CopyFrom(l0);

            if (ServerVersion >= 10 &&
                CheckLAToken(ends, 136)) {

                AddWayNode(ends, 1);

                Expect(ends, 136);


                l1.AddFrom(ends);
            }

            ends.MoveFrom(l1);
        }
        finally
        {
            Helpers.WayPointListCache.Put(l1);
        }
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}

#endregion

#region IterLeft Production

/// <summary>
/// Handles zero or more rounds of token 129 followed by an expression. It uses the same exit
/// gathering in l0 as the other Iter methods.
/// </summary>
protected void Iter6(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
        // <Production iterleft>
        l0.CopyFrom(ends);
        
        AddWayNode(l0, 0);
          
        // </Production> iterleft
        do
        {
          if (CheckLAToken(ends, 129))
          {
              AddWayNode(ends, 1);
              Expect(ends, 129);




              expressionWayCalc(ends);
              
              ListAddWithWayNode(l0, ends, 0);
          }
        } while (ends.Count != 0);
        
        
        ends.MoveFrom(l0);
    }
    finally
    {
        Helpers.WayPointListCache.Put(l0);
    }
}
         

#endregion

#region OptLeft Production

/// <summary>
/// Handles optional model cell reference options. The skip copy is tagged when 148, 149, 151, 138
/// or 152 follows; the taken path is tried on a larger set.
/// </summary>
protected void Opt21(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      if (CheckLAToken(l0, 148, 149, 
          151, 138, 152))
        AddWayNode(l0, 0);

      // The five skip tokens are all in this set too, so on any of them both the skip copy and the
      // taken path are offered to the merge below.
      if (CheckLAToken(ends, 156, 151, 
          149, 117, 138, 
          152, 154, 
          148))
      {
        AddWayNode(ends, 1);
        modelCellReferenceOptionsWayCalc(ends);
        
      }
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion

#region OptLeft Production

/// <summary>
/// Handles an optional return-rows part announced by token 152, which is left unconsumed for
/// modelReturnRowsClauseWayCalc. The skip copy is tagged only on 148, 149, 151 or 138.
/// </summary>
protected void Opt22(WayPointList ends)
{
    
    if (ends.Count == 0)
        return;
    
    WayPointList l0 = Helpers.WayPointListCache.Get();
    try
    {
      l0.CopyFrom(ends);
      
      if (CheckLAToken(l0, 148, 149, 
          151, 138))
        AddWayNode(l0, 0);

      if (CheckLAToken(ends, 152))
      {
        AddWayNode(ends, 1);
        
        modelReturnRowsClauseWayCalc(ends);
        
      }
      // Because 152 is not a skip token here, input positioned at 152 leaves the skip copy
      // untagged while the taken path proceeds.
      ends.AddFrom(l0);
    }
    finally
    {
      Helpers.WayPointListCache.Put(l0);
    }
}
    
#endregion
#endregion
    }
}
