/*
 * Grammar rules for a SQL query parser. Each rule is a method that receives a WayPointList of
 * parse positions, extends it through one rule, and leaves the resulting positions in the same
 * list for its caller. Rules take one of three shapes. An optional part joins a skip copy to the
 * taken path. A repetition gathers exit paths each round until the working list is empty. A set of
 * alternatives restarts every branch from one saved snapshot and joins what each branch yields.
 * Rules call one another, so positions pass from clause rules down to leaf rules and back, and
 * every temporary list is borrowed from WayPointListCache and returned in a finally block.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryGrammarParser : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// The constructor passes the lexer and SQL context straight to BaseParser and adds no state of
    /// its own.
    /// </summary>
    public QueryGrammarParser(CyviNix.SyveVio.BaseScanner lexer, CyviNix.SyveVio.BaseSQLContext context)
        : base(lexer, context) {
    }


    /// <summary>
    /// Repeats token 309 zero or more times. The exit pool is always a copy of the input, but node
    /// 0 is put on it only when CheckLAToken accepts 242 or 312 for that copy. Rounds after the
    /// first are added to the pool without that test.
    /// </summary>
    protected void ParseOptionalPrefixedList(CyviNix.SyveVio.WayPointList wayPointList) {
      // An empty input returns at once, leaving the list empty and borrowing nothing from the
      // cache. Every rule below opens with the same guard.
      if ( wayPointList.Count == 0 )
        return;
      // Get here is matched by Put in the finally block. A pooled list therefore goes back to the
      // cache even when Expect or a nested rule throws.
      CyviNix.SyveVio.WayPointList LocalwayPointList_1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        // The exit pool starts from the input before anything is read, which is what lets zero
        // repetitions count as a result.
        LocalwayPointList_1.CopyFrom( wayPointList );
        if ( CheckLAToken( LocalwayPointList_1, new int[] { 242, 312 } ) ) {
          AddWayNode( LocalwayPointList_1, 0 );
        }
        // The loop's only exit is wayPointList.Count reaching 0, so the calls inside must shrink
        // the working list. After each taken round, the survivors go to ListAddWithWayNode with
        // node 0 and join the exit pool.
        do {
          if ( CheckLAToken( wayPointList, new int[] { 309 } ) ) {
            AddWayNode( wayPointList, 1 );
            Expect( wayPointList, 309 );
            ListAddWithWayNode( LocalwayPointList_1, wayPointList, 0 );
          }
        } while ( wayPointList.Count != 0 );
        // The working list is spent by this point, so the gathered exit pool is moved back as the
        // rule's result.
        wayPointList.MoveFrom( LocalwayPointList_1 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_1);
      }
    }

    /// <summary>
    /// Optional part tested on token 310. The skip branch is a copy marked with node 0. The taken
    /// branch stays in wayPointList, marked with node 1, and runs through ParseDelimitedWayPoints.
    /// No Expect for 310 is made in this method.
    /// </summary>
    protected void ParseOptionalTailClause(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_2.CopyFrom( wayPointList );
        AddWayNode( LocalwayPointList_2, 0 );
        if ( CheckLAToken( wayPointList, new int[] { 310 } ) ) {
          AddWayNode( wayPointList, 1 );
          ParseDelimitedWayPoints( wayPointList );
        }
        // AddFrom joins the skip copy to the taken positions, so the caller gets both forms in one
        // list.
        wayPointList.AddFrom( LocalwayPointList_2 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_2);
      }
    }

    /// <summary>
    /// Accepts a run of bare 309 tokens with no item parsed between them, and always marks the
    /// zero-length exit with node 0. Each completed round adds one more set to the exit pool. After
    /// two 309 tokens, the pool holds the sets for zero, one and two tokens.
    /// </summary>
    protected void ParseCommaSeparatedItems(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_3 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_3.CopyFrom( wayPointList );
        AddWayNode( LocalwayPointList_3, 0 );
        do {
          if ( CheckLAToken( wayPointList, new int[] { 309 } ) ) {
            AddWayNode( wayPointList, 1 );
            Expect( wayPointList, 309 );
            ListAddWithWayNode( LocalwayPointList_3, wayPointList, 0 );
          }
        } while ( wayPointList.Count != 0 );
        wayPointList.MoveFrom( LocalwayPointList_3 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_3);
      }
    }

    /// <summary>
    /// Repetition in which every round is token 279, then ParseOptionalAlias, then
    /// ParseWayPointLeaf, in that order. The leaf rule sees only what the alias rule leaves in the
    /// list. The zero-round exit is always marked with node 0.
    /// </summary>
    protected void ParseItemsWithSubqueries(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_4 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_4.CopyFrom( wayPointList );
        AddWayNode( LocalwayPointList_4, 0 );
        do {
          if ( CheckLAToken( wayPointList, new int[] { 279 } ) ) {
            AddWayNode( wayPointList, 1 );
            Expect( wayPointList, 279 );
            ParseOptionalAlias( wayPointList );
            ParseWayPointLeaf( wayPointList );
            ListAddWithWayNode( LocalwayPointList_4, wayPointList, 0 );
          }
        } while ( wayPointList.Count != 0 );
        wayPointList.MoveFrom( LocalwayPointList_4 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_4);
      }
    }

    /// <summary>
    /// Optional token 26 with a conditional skip branch. The copy is marked with node 0 only when
    /// CheckLAToken accepts 242 or 312 for it, the same test ParseOptionalPrefixedList uses. Node 1
    /// and Expect(26) apply to wayPointList when 26 is ahead.
    /// </summary>
    protected void ParseOptionalAlias(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_5 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_5.CopyFrom( wayPointList );
        if ( CheckLAToken( LocalwayPointList_5, new int[] { 242, 312 } ) ) {
          AddWayNode( LocalwayPointList_5, 0 );
        }
        if ( CheckLAToken( wayPointList, new int[] { 26 } ) ) {
          AddWayNode( wayPointList, 1 );
          Expect( wayPointList, 26 );
        }
        // The skip copy is joined back whether or not it received node 0, so only the marking
        // depends on the 242/312 test.
        wayPointList.AddFrom( LocalwayPointList_5 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_5);
      }
    }

    /// <summary>
    /// Repetition of token 311, each followed by ParseWayPointGroup. ParseTableReferenceList and
    /// ParseOptionalSelectListTail have the same shape and separator, but use ParseWayPointPrimary
    /// and ParseCompareTail for the item.
    /// </summary>
    protected void ParseSemicolonSeparatedItems(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_6 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_6.CopyFrom( wayPointList );
        AddWayNode( LocalwayPointList_6, 0 );
        do {
          if ( CheckLAToken( wayPointList, new int[] { 311 } ) ) {
            AddWayNode( wayPointList, 1 );
            Expect( wayPointList, 311 );
            ParseWayPointGroup( wayPointList );
            ListAddWithWayNode( LocalwayPointList_6, wayPointList, 0 );
          }
        } while ( wayPointList.Count != 0 );
        wayPointList.MoveFrom( LocalwayPointList_6 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_6);
      }
    }

    /// <summary>
    /// Same steps as ParseOptionalTailClause: a skip copy with node 0, and node 1 plus
    /// ParseDelimitedWayPoints when 310 is ahead. The two methods are separate, so an edit to one
    /// leaves the other unchanged.
    /// </summary>
    protected void ParseOptionalTailExpression(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_7 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_7.CopyFrom( wayPointList );
        AddWayNode( LocalwayPointList_7, 0 );
        if ( CheckLAToken( wayPointList, new int[] { 310 } ) ) {
          AddWayNode( wayPointList, 1 );
          ParseDelimitedWayPoints( wayPointList );
        }
        wayPointList.AddFrom( LocalwayPointList_7 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_7);
      }
    }

    /// <summary>
    /// Optional part whose test accepts 100 or 34, exactly the two tokens ParseAscDescKeyword
    /// branches on. The taken path enters that rule only when one of its alternatives can match.
    /// </summary>
    protected void ParseOptionalOrderDirection(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_8 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_8.CopyFrom( wayPointList );
        AddWayNode( LocalwayPointList_8, 0 );
        if ( CheckLAToken( wayPointList, new int[] { 100, 34 } ) ) {
          AddWayNode( wayPointList, 1 );
          ParseAscDescKeyword( wayPointList );
        }
        wayPointList.AddFrom( LocalwayPointList_8 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_8);
      }
    }

    /// <summary>
    /// Two alternatives with no empty branch: token 34 as branch 0 and token 100 as branch 1. If
    /// neither token is ahead, no branch adds to the result list and the caller gets nothing from
    /// this rule.
    /// </summary>
    protected void ParseAscDescKeyword(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_9 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        // The input is moved into a snapshot, and each branch restarts wayPointList from a fresh
        // copy of it. Progress made in one branch therefore never leaks into the next.
        LocalwayPointList_9.MoveFrom( wayPointList );
        CyviNix.SyveVio.WayPointList LocalwayPointList_10 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
          wayPointList.CopyFrom( LocalwayPointList_9 );
          if ( CheckLAToken( wayPointList, new int[] { 34 } ) ) {
            AddWayNode( wayPointList, 0 );
            Expect( wayPointList, 34 );
            // A branch that passes its test appends its positions to the result list. Branches are
            // not exclusive, so every one whose test passes contributes.
            LocalwayPointList_10.AddFrom( wayPointList );
          }
          wayPointList.CopyFrom( LocalwayPointList_9 );
          if ( CheckLAToken( wayPointList, new int[] { 100 } ) ) {
            AddWayNode( wayPointList, 1 );
            Expect( wayPointList, 100 );
            LocalwayPointList_10.AddFrom( wayPointList );
          }
          // The result list replaces the working list. The two pooled lists go back in the nested
          // finally blocks, the result list first and the snapshot after it.
          wayPointList.MoveFrom( LocalwayPointList_10 );
        }
        finally {
          CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_10);
        }
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_9);
      }
    }

    /// <summary>
    /// Repetition of token 318, each followed by ParseFromItems, with the zero-round exit always
    /// marked with node 0.
    /// </summary>
    protected void ParseItemsWithGroupKeyword(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_11 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_11.CopyFrom( wayPointList );
        AddWayNode( LocalwayPointList_11, 0 );
        do {
          if ( CheckLAToken( wayPointList, new int[] { 318 } ) ) {
            AddWayNode( wayPointList, 1 );
            Expect( wayPointList, 318 );
            ParseFromItems( wayPointList );
            ListAddWithWayNode( LocalwayPointList_11, wayPointList, 0 );
          }
        } while ( wayPointList.Count != 0 );
        wayPointList.MoveFrom( LocalwayPointList_11 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_11);
      }
    }

    /// <summary>
    /// Two alternatives. Branch 0, on lookahead 242, hands straight to ParseWayPointSuffix2 with no
    /// Expect here. Branch 1 needs 312, then ParseWayPointTerm, then 313. With no empty branch, a
    /// position that has neither token ahead adds nothing.
    /// </summary>
    protected void ParseNestedOrParenthesizedSource(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_12 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_12.MoveFrom( wayPointList );
        CyviNix.SyveVio.WayPointList LocalwayPointList_13 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
          wayPointList.CopyFrom( LocalwayPointList_12 );
          if ( CheckLAToken( wayPointList, new int[] { 242 } ) ) {
            AddWayNode( wayPointList, 0 );
            ParseWayPointSuffix2( wayPointList );
            LocalwayPointList_13.AddFrom( wayPointList );
          }
          wayPointList.CopyFrom( LocalwayPointList_12 );
          if ( CheckLAToken( wayPointList, new int[] { 312 } ) ) {
            AddWayNode( wayPointList, 1 );
            Expect( wayPointList, 312 );
            ParseWayPointTerm( wayPointList );
            // The closing 313 is expected only after ParseWayPointTerm returns, so the term rule
            // must end at positions just before it.
            Expect( wayPointList, 313 );
            LocalwayPointList_13.AddFrom( wayPointList );
          }
          wayPointList.MoveFrom( LocalwayPointList_13 );
        }
        finally {
          CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_13);
        }
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_12);
      }
    }

    /// <summary>
    /// Branch 0 runs only when the syntax provider's DenyIntoClause is false and token 165 is
    /// ahead; it then leads into ParseWayPointPrefixed. Branch 1 is an unconditional empty path.
    /// Example: with DenyIntoClause true, the &amp;&amp; stops before CheckLAToken is called, and
    /// only branch 1's copy reaches the result.
    /// </summary>
    protected void ParseOptionalIntoClause(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_14 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_14.MoveFrom( wayPointList );
        CyviNix.SyveVio.WayPointList LocalwayPointList_15 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
          wayPointList.CopyFrom( LocalwayPointList_14 );
          if ( !SQLContext.SyntaxProvider.DenyIntoClause && CheckLAToken( wayPointList, new int[] { 165 } ) ) {
            AddWayNode( wayPointList, 0 );
            ParseWayPointPrefixed( wayPointList );
            LocalwayPointList_15.AddFrom( wayPointList );
          }
          wayPointList.CopyFrom( LocalwayPointList_14 );
          // Branch 1 reads nothing and has no token test, so every incoming position survives at
          // least in this form with node 1.
          AddWayNode( wayPointList, 1 );
          LocalwayPointList_15.AddFrom( wayPointList );
          wayPointList.MoveFrom( LocalwayPointList_15 );
        }
        finally {
          CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_15);
        }
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_14);
      }
    }

    /// <summary>
    /// Optional part tested on token 131 that leads into ParseWayPointBracketed, with no Expect in
    /// this method. The skip copy carries node 0 and the taken path carries node 1.
    /// </summary>
    protected void ParseOptionalWhereExpression(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_16 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_16.CopyFrom( wayPointList );
        AddWayNode( LocalwayPointList_16, 0 );
        if ( CheckLAToken( wayPointList, new int[] { 131 } ) ) {
          AddWayNode( wayPointList, 1 );
          ParseWayPointBracketed( wayPointList );
        }
        wayPointList.AddFrom( LocalwayPointList_16 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_16);
      }
    }

    /// <summary>
    /// Optional part: Expect(299), then ParseWayPointValue. ParseOptionalOnClause uses the same
    /// value rule after token 141.
    /// </summary>
    protected void ParseOptionalHavingClause(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_17 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_17.CopyFrom( wayPointList );
        AddWayNode( LocalwayPointList_17, 0 );
        if ( CheckLAToken( wayPointList, new int[] { 299 } ) ) {
          AddWayNode( wayPointList, 1 );
          Expect( wayPointList, 299 );
          ParseWayPointValue( wayPointList );
        }
        wayPointList.AddFrom( LocalwayPointList_17 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_17);
      }
    }

    /// <summary>
    /// Optional part tested on token 139 that hands the taken path to ParseWayPointListTail. The
    /// skip copy is always joined with node 0.
    /// </summary>
    protected void ParseOptionalJoinClause(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_18 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_18.CopyFrom( wayPointList );
        AddWayNode( LocalwayPointList_18, 0 );
        if ( CheckLAToken( wayPointList, new int[] { 139 } ) ) {
          AddWayNode( wayPointList, 1 );
          ParseWayPointListTail( wayPointList );
        }
        wayPointList.AddFrom( LocalwayPointList_18 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_18);
      }
    }

    /// <summary>
    /// Optional part: Expect(141), then ParseWayPointValue. The skip copy with node 0 is joined
    /// back in every case.
    /// </summary>
    protected void ParseOptionalOnClause(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_19 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_19.CopyFrom( wayPointList );
        AddWayNode( LocalwayPointList_19, 0 );
        if ( CheckLAToken( wayPointList, new int[] { 141 } ) ) {
          AddWayNode( wayPointList, 1 );
          Expect( wayPointList, 141 );
          ParseWayPointValue( wayPointList );
        }
        wayPointList.AddFrom( LocalwayPointList_19 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_19);
      }
    }

    /// <summary>
    /// Four alternatives over one snapshot. Branch 0 is empty and unconditional, and branches 1 to
    /// 3 each take exactly one token: 26, 106 or 314. Because branch 0 always passes, the result
    /// holds the unchanged positions with node 0 even when one of those tokens is present,
    /// alongside the one-token form.
    /// </summary>
    protected void ParseTrailingSelectOptions(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_20 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_20.MoveFrom( wayPointList );
        CyviNix.SyveVio.WayPointList LocalwayPointList_21 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
          wayPointList.CopyFrom( LocalwayPointList_20 );
          AddWayNode( wayPointList, 0 );
          LocalwayPointList_21.AddFrom( wayPointList );
          wayPointList.CopyFrom( LocalwayPointList_20 );
          if ( CheckLAToken( wayPointList, new int[] { 26 } ) ) {
            AddWayNode( wayPointList, 1 );
            Expect( wayPointList, 26 );
            LocalwayPointList_21.AddFrom( wayPointList );
          }
          wayPointList.CopyFrom( LocalwayPointList_20 );
          if ( CheckLAToken( wayPointList, new int[] { 106 } ) ) {
            AddWayNode( wayPointList, 2 );
            Expect( wayPointList, 106 );
            LocalwayPointList_21.AddFrom( wayPointList );
          }
          wayPointList.CopyFrom( LocalwayPointList_20 );
          if ( CheckLAToken( wayPointList, new int[] { 314 } ) ) {
            AddWayNode( wayPointList, 3 );
            Expect( wayPointList, 314 );
            LocalwayPointList_21.AddFrom( wayPointList );
          }
          wayPointList.MoveFrom( LocalwayPointList_21 );
        }
        finally {
          CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_21);
        }
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_20);
      }
    }

    /// <summary>
    /// Optional part: token 271, then ParseWayPointPrimary, then ParseOptionalTableAlias on the
    /// same list. The alias rule therefore sees only positions that came through the primary rule.
    /// </summary>
    protected void ParseOptionalFromClause(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_22 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_22.CopyFrom( wayPointList );
        AddWayNode( LocalwayPointList_22, 0 );
        if ( CheckLAToken( wayPointList, new int[] { 271 } ) ) {
          AddWayNode( wayPointList, 1 );
          Expect( wayPointList, 271 );
          ParseWayPointPrimary( wayPointList );
          ParseOptionalTableAlias( wayPointList );
        }
        wayPointList.AddFrom( LocalwayPointList_22 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_22);
      }
    }

    /// <summary>
    /// Two alternatives: branch 0 is an empty, unconditional path and branch 1 is a single token
    /// 217. An alias is thus offered beside, not instead of, the bare form.
    /// </summary>
    protected void ParseOptionalTableAlias(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_23 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_23.MoveFrom( wayPointList );
        CyviNix.SyveVio.WayPointList LocalwayPointList_24 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
          wayPointList.CopyFrom( LocalwayPointList_23 );
          AddWayNode( wayPointList, 0 );
          LocalwayPointList_24.AddFrom( wayPointList );
          wayPointList.CopyFrom( LocalwayPointList_23 );
          if ( CheckLAToken( wayPointList, new int[] { 217 } ) ) {
            AddWayNode( wayPointList, 1 );
            Expect( wayPointList, 217 );
            LocalwayPointList_24.AddFrom( wayPointList );
          }
          wayPointList.MoveFrom( LocalwayPointList_24 );
        }
        finally {
          CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_24);
        }
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_23);
      }
    }

    /// <summary>
    /// Optional part entered when the lookahead is in a 24-token set that leads to ParseRightPart.
    /// The set is ParseColumnReferenceList's 23-token set plus 312.
    /// </summary>
    protected void ParseOptionalIdentifierSuffix(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_25 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_25.CopyFrom( wayPointList );
        AddWayNode( LocalwayPointList_25, 0 );
        if ( CheckLAToken( wayPointList, new int[] { 13, 6, 334, 339, 335, 14, 193, 312, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4 } ) ) {
          AddWayNode( wayPointList, 1 );
          ParseRightPart( wayPointList );
        }
        wayPointList.AddFrom( LocalwayPointList_25 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_25);
      }
    }

    /// <summary>
    /// Repetition of token 311, each followed by ParseWayPointPrimary. The zero-round exit is
    /// always marked with node 0, and rounds join the exit pool through ListAddWithWayNode.
    /// </summary>
    protected void ParseTableReferenceList(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_26 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_26.CopyFrom( wayPointList );
        AddWayNode( LocalwayPointList_26, 0 );
        do {
          if ( CheckLAToken( wayPointList, new int[] { 311 } ) ) {
            AddWayNode( wayPointList, 1 );
            Expect( wayPointList, 311 );
            ParseWayPointPrimary( wayPointList );
            ListAddWithWayNode( LocalwayPointList_26, wayPointList, 0 );
          }
        } while ( wayPointList.Count != 0 );
        wayPointList.MoveFrom( LocalwayPointList_26 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_26);
      }
    }

    /// <summary>
    /// Branch 0, an empty select list, exists only when AllowEmptySelectList is true and is decided
    /// before any token is tested. Branch 1 is entered on a broad lookahead set and parses one item
    /// with ParseCompareTail, then any further 311-separated items. With AllowEmptySelectList false
    /// and a lookahead outside the set, the result is empty.
    /// </summary>
    protected void ParseSelectList(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_27 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_27.MoveFrom( wayPointList );
        CyviNix.SyveVio.WayPointList LocalwayPointList_28 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
          wayPointList.CopyFrom( LocalwayPointList_27 );
          if ( AllowEmptySelectList ) {
            AddWayNode( wayPointList, 0 );
            LocalwayPointList_28.AddFrom( wayPointList );
          }
          wayPointList.CopyFrom( LocalwayPointList_27 );
          if ( CheckLAToken( wayPointList, new int[] { 396, 169, 69, 192, 240, 401, 391, 135, 100, 7, 16, 173, 193, 188, 37, 191, 96, 167, 91, 4, 78, 220, 342, 264, 361, 168, 12, 5, 161, 414, 147, 156, 172, 40, 360, 67, 303, 424, 114, 419, 292, 335, 415, 118, 18, 358, 26, 410, 354, 138, 151, 397, 124, 24, 157, 51, 241, 215, 209, 418, 164, 190, 402, 395, 262, 177, 388, 82, 101, 144, 244, 432, 25, 77, 165, 221, 213, 136, 166, 143, 50, 8, 382, 301, 326, 68, 75, 305, 83, 43, 352, 404, 430, 339, 227, 369, 61, 98, 94, 159, 398, 217, 340, 199, 22, 39, 23, 368, 235, 186, 139, 333, 49, 14, 232, 92, 374, 137, 162, 130, 11, 29, 212, 258, 9, 371, 116, 416, 285, 30, 214, 224, 295, 35, 319, 242, 121, 53, 253, 189, 19, 131, 343, 420, 257, 400, 357, 390, 109, 174, 417, 353, 80, 273, 278, 65, 393, 97, 266, 171, 129, 351, 383, 110, 300, 73, 64, 366, 72, 389, 178, 202, 385, 216, 203, 355, 338, 315, 230, 239, 142, 154, 299, 57, 17, 284, 259, 325, 207, 381, 431, 104, 334, 280, 282, 370, 222, 70, 405, 141, 281, 286, 115, 13, 387, 291, 140, 81, 102, 79, 76, 55, 254, 283, 302, 45, 149, 122, 345, 87, 428, 194, 277, 270, 293, 180, 34, 163, 245, 434, 211, 59, 346, 384, 125, 218, 175, 113, 106, 155, 183, 261, 44, 132, 276, 365, 297, 347, 197, 379, 246, 408, 348, 10, 84, 195, 272, 103, 238, 429, 359, 250, 392, 427, 225, 341, 128, 185, 2, 394, 375, 426, 33, 112, 58, 105, 274, 403, 170, 219, 93, 145, 54, 210, 41, 271, 265, 255, 153, 228, 146, 117, 367, 229, 324, 298, 349, 66, 260, 279, 362, 48, 425, 234, 243, 152, 127, 63, 294, 99, 89, 206, 47, 200, 252, 148, 28, 181, 356, 306, 406, 134, 380, 31, 46, 231, 71, 32, 226, 123, 158, 288, 196, 422, 323, 376, 407, 296, 56, 249, 413, 38, 111, 263, 290, 268, 88, 275, 119, 74, 350, 312, 247, 363, 108, 182, 411, 322, 435, 377, 399, 256, 86, 27, 320, 42, 304, 332, 3, 126, 289, 344, 378, 187, 198, 421, 179, 287, 248, 364, 20, 184, 409, 386, 95, 433, 267, 21, 107, 15, 372, 251, 423, 6, 62, 436, 85, 201, 160, 237, 437, 120, 269, 412, 176, 36, 223, 60, 373, 321, 90, 233, 236, 52, 133 } ) ) {
            AddWayNode( wayPointList, 1 );
            // The first item is parsed here, outside the repetition, so
            // ParseOptionalSelectListTail only handles items that follow a 311.
            ParseCompareTail( wayPointList );
            ParseOptionalSelectListTail( wayPointList );
            LocalwayPointList_28.AddFrom( wayPointList );
          }
          wayPointList.MoveFrom( LocalwayPointList_28 );
        }
        finally {
          CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_28);
        }
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_27);
      }
    }

    /// <summary>
    /// Repetition of token 311, each followed by ParseCompareTail. The exit pool starts as the
    /// input with node 0, so a single-item list is accepted.
    /// </summary>
    protected void ParseOptionalSelectListTail(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_29 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_29.CopyFrom( wayPointList );
        AddWayNode( LocalwayPointList_29, 0 );
        do {
          if ( CheckLAToken( wayPointList, new int[] { 311 } ) ) {
            AddWayNode( wayPointList, 1 );
            Expect( wayPointList, 311 );
            ParseCompareTail( wayPointList );
            ListAddWithWayNode( LocalwayPointList_29, wayPointList, 0 );
          }
        } while ( wayPointList.Count != 0 );
        wayPointList.MoveFrom( LocalwayPointList_29 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_29);
      }
    }

    /// <summary>
    /// Repetition with no separator token. Each round starts when the lookahead is in a 23-token
    /// set, then runs ParseOptionalPart and ParseOptionalBracketKeywords. The zero-round exit gets
    /// node 0 only when that same set passes on the copy.
    /// </summary>
    protected void ParseColumnReferenceList(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_30 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_30.CopyFrom( wayPointList );
        if ( CheckLAToken( LocalwayPointList_30, new int[] { 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4 } ) ) {
          AddWayNode( LocalwayPointList_30, 0 );
        }
        do {
          if ( CheckLAToken( wayPointList, new int[] { 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4 } ) ) {
            AddWayNode( wayPointList, 1 );
            ParseOptionalPart( wayPointList );
            // ParseOptionalBracketKeywords has no empty branch. A round therefore yields positions
            // only where 438 or 439 follows the item.
            ParseOptionalBracketKeywords( wayPointList );
            ListAddWithWayNode( LocalwayPointList_30, wayPointList, 0 );
          }
        } while ( wayPointList.Count != 0 );
        wayPointList.MoveFrom( LocalwayPointList_30 );
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_30);
      }
    }

    /// <summary>
    /// Two single-token alternatives, 438 as branch 0 and 439 as branch 1, with no empty branch. A
    /// position with neither token ahead is not carried into the result.
    /// </summary>
    protected void ParseOptionalBracketKeywords(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_31 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_31.MoveFrom( wayPointList );
        CyviNix.SyveVio.WayPointList LocalwayPointList_32 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
          wayPointList.CopyFrom( LocalwayPointList_31 );
          if ( CheckLAToken( wayPointList, new int[] { 438 } ) ) {
            AddWayNode( wayPointList, 0 );
            Expect( wayPointList, 438 );
            LocalwayPointList_32.AddFrom( wayPointList );
          }
          wayPointList.CopyFrom( LocalwayPointList_31 );
          if ( CheckLAToken( wayPointList, new int[] { 439 } ) ) {
            AddWayNode( wayPointList, 1 );
            Expect( wayPointList, 439 );
            LocalwayPointList_32.AddFrom( wayPointList );
          }
          wayPointList.MoveFrom( LocalwayPointList_32 );
        }
        finally {
          CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_32);
        }
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_31);
      }
    }

    /// <summary>
    /// Four alternatives from one snapshot. Branch 0 is a lone 315. Branch 1 is
    /// ParseCompareTailWithBody closed by 316. Branch 2 is ParseWayPointPrimary followed by
    /// ParseDelimitedTail. Branch 3 is ParseOptionalPart, then ParseWayPointFactor between 312 and
    /// 313, then ParseDelimitedSuffix.
    /// </summary>
    protected void ParseBracketedExpressionList(CyviNix.SyveVio.WayPointList wayPointList) {
      if ( wayPointList.Count == 0 )
        return;
      CyviNix.SyveVio.WayPointList LocalwayPointList_33 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
      try {
        LocalwayPointList_33.MoveFrom( wayPointList );
        CyviNix.SyveVio.WayPointList LocalwayPointList_34 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
          wayPointList.CopyFrom( LocalwayPointList_33 );
          if ( CheckLAToken( wayPointList, new int[] { 315 } ) ) {
            AddWayNode( wayPointList, 0 );
            Expect( wayPointList, 315 );
            LocalwayPointList_34.AddFrom( wayPointList );
          }
          wayPointList.CopyFrom( LocalwayPointList_33 );
          // Branches 1 and 3 test the same 23-token set, and branch 2's large set also holds some
          // of those tokens, such as 13 and 6. One lookahead can thus enter several branches; each
          // runs from its own copy and every one that passes is joined.
          if ( CheckLAToken( wayPointList, new int[] { 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4 } ) ) {
            AddWayNode( wayPointList, 1 );
            ParseCompareTailWithBody( wayPointList );
            Expect( wayPointList, 316 );
            LocalwayPointList_34.AddFrom( wayPointList );
          }
          wayPointList.CopyFrom( LocalwayPointList_33 );
          // Unlike the large set in ParseSelectList, this one has no 315. A 315 lookahead
          // therefore enters only branch 0.
          if ( CheckLAToken( wayPointList, new int[] { 396, 169, 69, 192, 240, 401, 391, 135, 100, 7, 16, 173, 193, 188, 37, 191, 96, 167, 91, 4, 78, 220, 342, 264, 361, 168, 12, 5, 161, 414, 147, 156, 172, 40, 360, 67, 303, 424, 114, 419, 292, 335, 415, 118, 18, 358, 26, 410, 354, 138, 151, 397, 124, 24, 157, 51, 241, 215, 209, 418, 164, 190, 402, 395, 262, 177, 388, 82, 101, 144, 244, 432, 25, 77, 165, 221, 213, 136, 166, 143, 50, 8, 382, 301, 326, 68, 75, 305, 83, 43, 352, 404, 430, 339, 227, 369, 61, 98, 94, 159, 398, 217, 340, 199, 22, 39, 23, 368, 235, 186, 139, 333, 49, 14, 232, 92, 374, 137, 162, 130, 11, 29, 212, 258, 9, 371, 116, 416, 285, 30, 214, 224, 295, 35, 319, 242, 121, 53, 253, 189, 19, 131, 343, 420, 257, 400, 357, 390, 109, 174, 417, 353, 80, 273, 278, 65, 393, 97, 266, 171, 129, 351, 383, 110, 300, 73, 64, 366, 72, 389, 178, 202, 385, 216, 203, 355, 338, 332, 230, 239, 142, 154, 299, 57, 17, 284, 259, 325, 207, 381, 431, 104, 334, 280, 282, 370, 222, 70, 405, 141, 281, 286, 115, 13, 387, 291, 140, 81, 102, 79, 76, 55, 254, 283, 302, 45, 149, 122, 345, 87, 428, 194, 277, 270, 293, 180, 34, 163, 245, 434, 211, 59, 346, 384, 125, 218, 175, 113, 106, 155, 183, 261, 44, 132, 276, 365, 297, 347, 197, 379, 246, 408, 348, 10, 84, 195, 272, 103, 238, 429, 359, 250, 392, 427, 225, 341, 128, 185, 2, 394, 375, 426, 33, 112, 58, 105, 274, 403, 170, 219, 93, 145, 54, 210, 41, 271, 265, 255, 153, 228, 146, 117, 367, 229, 324, 298, 349, 66, 260, 279, 362, 48, 425, 234, 243, 152, 127, 63, 294, 99, 89, 206, 47, 200, 252, 148, 28, 181, 356, 306, 406, 134, 380, 31, 46, 231, 71, 32, 226, 123, 158, 288, 196, 422, 323, 376, 407, 296, 56, 249, 413, 38, 111, 263, 290, 268, 88, 275, 119, 74, 350, 312, 247, 363, 108, 182, 411, 322, 435, 377, 399, 256, 86, 27, 320, 42, 304, 3, 126, 289, 344, 378, 187, 198, 421, 179, 287, 248, 364, 20, 184, 409, 386, 95, 433, 267, 21, 107, 15, 372, 251, 423, 6, 62, 436, 85, 201, 160, 237, 437, 120, 269, 412, 176, 36, 223, 60, 373, 321, 90, 233, 236, 52, 133 } ) ) {
            AddWayNode( wayPointList, 2 );
            ParseWayPointPrimary( wayPointList );
            ParseDelimitedTail( wayPointList );
            LocalwayPointList_34.AddFrom( wayPointList );
          }
          wayPointList.CopyFrom( LocalwayPointList_33 );
          // Same test as branch 1. The two branches part only later, at Expect(316) versus
          // Expect(312).
          if ( CheckLAToken( wayPointList, new int[] { 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4 } ) ) {
            AddWayNode( wayPointList, 3 );
            ParseOptionalPart( wayPointList );
            Expect( wayPointList, 312 );
            ParseWayPointFactor( wayPointList );
            // The 313 closes the 312 opened above, and only positions that get past both reach
            // ParseDelimitedSuffix and the result list.
            Expect( wayPointList, 313 );
            ParseDelimitedSuffix( wayPointList );
            LocalwayPointList_34.AddFrom( wayPointList );
          }
          // All matching branches have been joined in the result list, which now replaces the
          // working list before both pooled lists go back.
          wayPointList.MoveFrom( LocalwayPointList_34 );
        }
        finally {
          CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_34);
        }
      }
      finally {
        CyviNix.SyveVio.Helpers.WayPointListCache.Put(LocalwayPointList_33);
      }
    }

}
}
