/*
 * Recognizes one Sybase-dialect select statement in two passes that share the parser's record of
 * way nodes. The ...WayCalc methods walk the grammar over a WayPointList of reachable positions:
 * Expect advances the positions over a token kind, and helpers such as Alt58 handle choices,
 * recording each branch taken with AddWayNode. The parse methods with the same base names then
 * repeat the walk: they read each decision through GetWayNode().Data, consume tokens with Get, and
 * build SQL... tree objects bound to SQLContext. In the parse methods, a check for Data == 1 sits
 * wherever the matching WayCalc method calls an Opt or Iter helper, and a switch on Data sits
 * wherever it calls an Alt helper. So a change to the order of steps on one side needs the same
 * change on the other, and a switch value with no case throws "Inadmissible value."
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{
internal partial class SybaseParser :
              BaseParser
		{
    /// <summary>
    /// Computes the way points that follow keywordAsIdentifier, which is a choice among 50
    /// single-token alternatives. Each alternative starts from the same incoming ends. When
    /// CheckLAToken admits the alternative's token kind, the branch records its index, moves past
    /// the token and adds the points it reaches to an accumulator. The union of the admitted
    /// branches becomes the new ends. Both scratch lists come from Helpers.WayPointListCache and go
    /// back to it in finally blocks, even if a branch throws.
    /// </summary>
    protected void Alt58 ( WayPointList ends )
        {
            // With no incoming points there is nothing to extend, and returning here also avoids
            // taking lists from the cache.
            if( ends.Count == 0 ) { return; }

            // save ends
            WayPointList wayPointListSav = Helpers.WayPointListCache.Get();
            try
            {
              // The incoming points are set aside so that every alternative can restart from them.
              // ends is then rebuilt separately for each branch.
              wayPointListSav.MoveFrom( ends );

              WayPointList wayPointListAcc = Helpers.WayPointListCache.Get();
              try
              {

                // This restore comes before each branch because AddWayNode and Expect change ends.
                // Without it, a branch would start where the previous one ended. For example, if
                // token kinds 59 and 64 are both admitted, each branch advances from the original
                // points, and the accumulator holds both results.
                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 59 ) )
                {
                    // Indexes run from 0 for the first alternative to 49 for the last, numbering
                    // the branches in order for the parse pass.
                    AddWayNode(ends, 0);
                  Expect( ends,  59  );

                  // The results are added, not assigned, so that every admitted alternative keeps
                  // its end points when more than one token kind is admitted at the same position.
                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 64 ) )
                {
                    AddWayNode(ends, 1);
                  Expect( ends,  64  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 63 ) )
                {
                    AddWayNode(ends, 2);
                  Expect( ends,  63  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 126 ) )
                {
                    AddWayNode(ends, 3);
                  Expect( ends,  126  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 43 ) )
                {
                    AddWayNode(ends, 4);
                  Expect( ends,  43  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 195 ) )
                {
                    AddWayNode(ends, 5);
                  Expect( ends,  195  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 62 ) )
                {
                    AddWayNode(ends, 6);
                  Expect( ends,  62  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 53 ) )
                {
                    AddWayNode(ends, 7);
                  Expect( ends,  53  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 60 ) )
                {
                    AddWayNode(ends, 8);
                  Expect( ends,  60  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 46 ) )
                {
                    AddWayNode(ends, 9);
                  Expect( ends,  46  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 138 ) )
                {
                    AddWayNode(ends, 10);
                  Expect( ends,  138  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 47 ) )
                {
                    AddWayNode(ends, 11);
                  Expect( ends,  47  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 41 ) )
                {
                    AddWayNode(ends, 12);
                  Expect( ends,  41  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 51 ) )
                {
                    AddWayNode(ends, 13);
                  Expect( ends,  51  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 52 ) )
                {
                    AddWayNode(ends, 14);
                  Expect( ends,  52  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 45 ) )
                {
                    AddWayNode(ends, 15);
                  Expect( ends,  45  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 48 ) )
                {
                    AddWayNode(ends, 16);
                  Expect( ends,  48  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 44 ) )
                {
                    AddWayNode(ends, 17);
                  Expect( ends,  44  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 140 ) )
                {
                    AddWayNode(ends, 18);
                  Expect( ends,  140  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 141 ) )
                {
                    AddWayNode(ends, 19);
                  Expect( ends,  141  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 58 ) )
                {
                    AddWayNode(ends, 20);
                  Expect( ends,  58  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 142 ) )
                {
                    AddWayNode(ends, 21);
                  Expect( ends,  142  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 143 ) )
                {
                    AddWayNode(ends, 22);
                  Expect( ends,  143  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 144 ) )
                {
                    AddWayNode(ends, 23);
                  Expect( ends,  144  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 137 ) )
                {
                    AddWayNode(ends, 24);
                  Expect( ends,  137  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 145 ) )
                {
                    AddWayNode(ends, 25);
                  Expect( ends,  145  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 49 ) )
                {
                    AddWayNode(ends, 26);
                  Expect( ends,  49  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 196 ) )
                {
                    AddWayNode(ends, 27);
                  Expect( ends,  196  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 146 ) )
                {
                    AddWayNode(ends, 28);
                  Expect( ends,  146  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 147 ) )
                {
                    AddWayNode(ends, 29);
                  Expect( ends,  147  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 148 ) )
                {
                    AddWayNode(ends, 30);
                  Expect( ends,  148  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 149 ) )
                {
                    AddWayNode(ends, 31);
                  Expect( ends,  149  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 197 ) )
                {
                    AddWayNode(ends, 32);
                  Expect( ends,  197  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 150 ) )
                {
                    AddWayNode(ends, 33);
                  Expect( ends,  150  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 54 ) )
                {
                    AddWayNode(ends, 34);
                  Expect( ends,  54  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 151 ) )
                {
                    AddWayNode(ends, 35);
                  Expect( ends,  151  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 57 ) )
                {
                    AddWayNode(ends, 36);
                  Expect( ends,  57  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 61 ) )
                {
                    AddWayNode(ends, 37);
                  Expect( ends,  61  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 8 ) )
                {
                    AddWayNode(ends, 38);
                  Expect( ends,  8  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 9 ) )
                {
                    AddWayNode(ends, 39);
                  Expect( ends,  9  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 10 ) )
                {
                    AddWayNode(ends, 40);
                  Expect( ends,  10  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 11 ) )
                {
                    AddWayNode(ends, 41);
                  Expect( ends,  11  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 12 ) )
                {
                    AddWayNode(ends, 42);
                  Expect( ends,  12  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 13 ) )
                {
                    AddWayNode(ends, 43);
                  Expect( ends,  13  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 132 ) )
                {
                    AddWayNode(ends, 44);
                  Expect( ends,  132  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 133 ) )
                {
                    AddWayNode(ends, 45);
                  Expect( ends,  133  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 119 ) )
                {
                    AddWayNode(ends, 46);
                  Expect( ends,  119  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 116 ) )
                {
                    AddWayNode(ends, 47);
                  Expect( ends,  116  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                if( CheckLAToken( ends, 69 ) )
                {
                    AddWayNode(ends, 48);
                  Expect( ends,  69  );

                  wayPointListAcc.AddFrom( ends );
                }

                ends.CopyFrom( wayPointListSav );
                // This is the last alternative, index 49. After it, the accumulated points replace
                // ends, and the two lists go back to the cache, the accumulator first.
                if( CheckLAToken( ends, 70 ) )
                {
                    AddWayNode(ends, 49);
                  Expect( ends,  70  );

                  wayPointListAcc.AddFrom( ends );
                }

                // ends = wayPointListAcc
                ends.MoveFrom( wayPointListAcc );
              }
              finally { Helpers.WayPointListCache.Put( wayPointListAcc ); }
            }
            finally { Helpers.WayPointListCache.Put( wayPointListSav ); }
        }
		/// <summary>
		/// Entry point of the way computation, mirroring Sybase(). Opt1 stands for the optional
		/// trailing token that Sybase() consumes when its decision is 1.
		/// </summary>
		public void SybaseWayCalc ( WayPointList ends )
        {
		selectStatementWayCalc( ends );
		Opt1( ends );
        }
		public void selectStatementWayCalc ( WayPointList ends )
        {
		// Opt2 through Opt6 match, in order, selectStatement's five Data == 1 checks: with clause,
		// order by, for clause, option clause and the trailing token.
		Opt2( ends );
		queryExpressionWayCalc( ends );
		Opt3( ends );
		Opt4( ends );
		Opt5( ends );
		Opt6( ends );
        }
		public void withClauseWayCalc ( WayPointList ends )
        {
		// Kind 18 is the token that withClause consumes with its first Get. Iter1 matches its
		// while loop over further items.
		Expect( ends,  18 );
		withClauseItemWayCalc( ends );
		Iter1( ends );
        }
		public void queryExpressionWayCalc ( WayPointList ends )
        {
		// Iter2 matches queryExpression's loop, which takes further operands joined by set
		// operators.
		subQueryExpressionWayCalc( ends );
		Iter2( ends );
        }
		public void orderByClauseWayCalc ( WayPointList ends )
        {
		// Two fixed tokens of kinds 23 and 24 come before the first item. orderByClause consumes
		// them with two bare Get calls.
		Expect( ends,  23 );
		Expect( ends,  24 );
		orderByItemWayCalc( ends );
		Iter3( ends );
        }
		public void forClauseWayCalc ( WayPointList ends )
        {
		// After kind 55, Alt2 is the two-way choice that forClause switches on.
		Expect( ends,  55 );
		Alt2( ends );
        }
		public void optionClauseWayCalc ( WayPointList ends )
        {
		// Kinds 40 and 21 open the clause and kind 22 closes it, with one or more hints between
		// them. optionClause consumes in the same order.
		Expect( ends,  40 );
		Expect( ends,  21 );
		queryHintWayCalc( ends );
		Iter4( ends );
		Expect( ends,  22 );
        }
		public void subSelectStatementWayCalc ( WayPointList ends )
        {
		// Unlike selectStatementWayCalc, only Opt11 can follow here, matching subSelectStatement's
		// single optional order by.
		queryExpressionWayCalc( ends );
		Opt11( ends );
        }
		public void withClauseItemWayCalc ( WayPointList ends )
        {
		// The steps are an identifier, kinds 20 and 21, a sub-select and kind 22, the same order
		// in which withClauseItem consumes them.
		identifierWayCalc( ends );
		Expect( ends,  20 );
		Expect( ends,  21 );
		subSelectStatementWayCalc( ends );
		Expect( ends,  22 );
        }
		public void identifierWayCalc ( WayPointList ends )
        {
		Alt4( ends );
        }
		public void orderByItemWayCalc ( WayPointList ends )
        {
		// Opt12 matches the optional sort token that orderByItem checks for.
		expressionWayCalc( ends );
		Opt12( ends );
        }
		public void expressionWayCalc ( WayPointList ends )
        {
		expressionBinaryWayCalc( ends );
        }
		public void subQueryExpressionWayCalc ( WayPointList ends )
        {
		Alt6( ends );
        }
		public void querySpecificationWayCalc ( WayPointList ends )
        {
		// Opt13 through Opt16 match querySpecification's four optional parts: from, where, group
		// by and having.
		selectClauseWayCalc( ends );
		Opt13( ends );
		Opt14( ends );
		Opt15( ends );
		Opt16( ends );
        }
		public void selectClauseWayCalc ( WayPointList ends )
        {
		// After kind 33, Alt7 chooses the select mode, Opt17 covers the optional top part, and the
		// select list follows, as in selectClause.
		Expect( ends,  33 );
		Alt7( ends );
		Opt17( ends );
		selectListWayCalc( ends );
        }
		public void fromClauseWayCalc ( WayPointList ends )
        {
		// Kind 129 is followed by an optional table source, matching fromClause.
		Expect( ends,  129 );
		Opt19( ends );
        }
		public void expressionLogicalWayCalc ( WayPointList ends )
        {
		// Logical expressions nest the or level over the and level over the not level, matching
		// expressionLogical, expressionAnd and expressionNot.
		expressionAndWayCalc( ends );
		Iter5( ends );
        }
		public void groupByListWayCalc ( WayPointList ends )
        {
		// Kinds 39 and 24 come before one or more expressions, matching the two Get calls in
		// groupByList.
		Expect( ends,  39 );
		Expect( ends,  24 );
		expressionWayCalc( ends );
		Iter6( ends );
        }
		public void selectListWayCalc ( WayPointList ends )
        {
		// The whole list is optional, so selectList accepts an empty list.
		Opt20( ends );
        }
		public void queryHintWayCalc ( WayPointList ends )
        {
		Alt9( ends );
        }
		public void expressionsListWayCalc ( WayPointList ends )
        {
		expressionWayCalc( ends );
		Iter8( ends );
        }
		public void expressionAndWayCalc ( WayPointList ends )
        {
		expressionNotWayCalc( ends );
		Iter9( ends );
        }
		public void expressionNotWayCalc ( WayPointList ends )
        {
		Alt12( ends );
        }
		public void expressionLogicalTermWayCalc ( WayPointList ends )
        {
		Alt13( ends );
        }
		public void comparisonOperatorWayCalc ( WayPointList ends )
        {
		Alt20( ends );
        }
		public void expressionCompWithSetWayCalc ( WayPointList ends )
        {
		// Alt22 picks a leading token, and then kind 21, a sub-select and kind 22 follow.
		Alt22( ends );
		Expect( ends,  21 );
		subSelectStatementWayCalc( ends );
		Expect( ends,  22 );
        }
		/// <summary>
		/// Each operand of the Iter10 loop is a whole expressionFactor, and inside each factor
		/// Iter11 joins expressionUnary operands. So operators reached through Iter11 group before
		/// those reached through Iter10.
		/// </summary>
		public void expressionBinaryWayCalc ( WayPointList ends )
        {
		expressionFactorWayCalc( ends );
		Iter10( ends );
        }
		public void expressionFactorWayCalc ( WayPointList ends )
        {
		expressionUnaryWayCalc( ends );
		Iter11( ends );
        }
		public void expressionUnaryWayCalc ( WayPointList ends )
        {
		Alt25( ends );
        }
		public void expressionTermWayCalc ( WayPointList ends )
        {
		Alt27( ends );
        }
		public void constantWayCalc ( WayPointList ends )
        {
		Alt30( ends );
        }
		public void dbColumnWayCalc ( WayPointList ends )
        {
		Opt27( ends );
		Alt34( ends );
        }
		public void SQLFunctionWayCalc ( WayPointList ends )
        {
		// The steps are a qualified name, kind 21, the Alt35 choice for the arguments, and kind
		// 22.
		qualifiedNameWayCalc( ends );
		Expect( ends,  21 );
		Alt35( ends );
		Expect( ends,  22 );
        }
		public void caseFunctionWayCalc ( WayPointList ends )
        {
		// Kind 156 opens the construct and kind 158 closes it, with Alt37 and the optional Opt32
		// between them.
		Expect( ends,  156 );
		Alt37( ends );
		Opt32( ends );
		Expect( ends,  158 );
        }
		public void ifExpressionWayCalc ( WayPointList ends )
        {
		// Kind 152, a logical condition, kind 153, an expression and the optional Opt33 part come
		// before the closing kind 155.
		Expect( ends,  152 );
		expressionLogicalWayCalc( ends );
		Expect( ends,  153 );
		expressionWayCalc( ends );
		Opt33( ends );
		Expect( ends,  155 );
        }
		public void castFunctionWayCalc ( WayPointList ends )
        {
		// The expression comes before the type here, separated by kind 20, all inside kinds 21 and
		// 22.
		Expect( ends,  126 );
		Expect( ends,  21 );
		expressionWayCalc( ends );
		Expect( ends,  20 );
		SQLTypeWayCalc( ends );
		Expect( ends,  22 );
        }
		public void convertFunctionWayCalc ( WayPointList ends )
        {
		// The type comes before the expression here, separated by kind 19, which is the reverse of
		// castFunctionWayCalc. Opt34 adds an optional part before kind 22.
		Expect( ends,  127 );
		Expect( ends,  21 );
		SQLTypeWayCalc( ends );
		Expect( ends,  19 );
		expressionWayCalc( ends );
		Opt34( ends );
		Expect( ends,  22 );
        }
		public void SQLTypeUserWayCalc ( WayPointList ends )
        {
		qualifiedNameWayCalc( ends );
        }
		public void qualifiedNameWayCalc ( WayPointList ends )
        {
		// Iter14 covers any leading parts, and the final identifier is always required.
		Iter14( ends );
		identifierWayCalc( ends );
        }
		public void SQLTypeWayCalc ( WayPointList ends )
        {
		Alt38( ends );
        }
		public void selectItemWayCalc ( WayPointList ends )
        {
		Alt44( ends );
        }
		public void aliasExpressionWayCalc ( WayPointList ends )
        {
		Alt45( ends );
        }
		public void dbObjectWayCalc ( WayPointList ends )
        {
		Opt42( ends );
		identifierWayCalc( ends );
        }
		public void tableSourceWayCalc ( WayPointList ends )
        {
		subTableSourceWayCalc( ends );
		Iter15( ends );
        }
		public void subTableSourceWayCalc ( WayPointList ends )
        {
		Alt49( ends );
        }
		public void joinedTableWayCalc ( WayPointList ends )
        {
		Alt51( ends );
        }
		public void aliasObjectWayCalc ( WayPointList ends )
        {
		Opt54( ends );
		identifierWayCalc( ends );
        }
		public void functionParametersListWayCalc ( WayPointList ends )
        {
		Opt55( ends );
        }
		public void tableHintWayCalc ( WayPointList ends )
        {
		Alt55( ends );
        }
		public void joinHintWayCalc ( WayPointList ends )
        {
		Alt56( ends );
        }
		public void stringLiteralWayCalc ( WayPointList ends )
        {
		// A string literal is exactly one token of kind 7.
		Expect( ends,  7 );
        }
		public void systemVariableWayCalc ( WayPointList ends )
        {
		Alt57( ends );
        }
		public void keywordAsIdentifierWayCalc ( WayPointList ends )
        {
		// The 50 single-token alternatives are handled by Alt58.
		Alt58( ends );
        }
		/// <summary>
		/// Parses one statement. Then, if the decision is 1, it consumes the optional trailing
		/// token that Opt1 accounted for.
		/// </summary>
		public void Sybase()
        {
// res receives the tree built by selectStatement.
SQLSelectStatement res; 
		selectStatement( out res );
		if ( GetWayNode().Data == 1 ) { Get(); }
        }
		public void selectStatement(out SQLSelectStatement stmt )
        {
// The statement is created first so that withClause and orderByClause can write straight into its
// WithClause and OrderBy fields, and queryExpression can add subqueries to it.
stmt = new SQLSelectStatement( SQLContext ); 
		// Each Data == 1 check here lines up with one of Opt2 to Opt6. Any other value skips that
		// part.
		if ( GetWayNode().Data == 1 )
		{
			withClause(out stmt.WithClause );
		}
		queryExpression( stmt );
		if ( GetWayNode().Data == 1 )
		{
			orderByClause(out stmt.OrderBy );
		}
		if ( GetWayNode().Data == 1 )
		{
			forClause();
		}
		if ( GetWayNode().Data == 1 )
		{
			optionClause();
		}
		if ( GetWayNode().Data == 1 ) { Get(); }
        }
		public void withClause(out SQLWithClause wc )
        {
wc = new SQLWithClause( SQLContext ); 
SQLWithClauseItem wci; 
		// Consumes the leading token (kind 18 in withClauseWayCalc). At least one item always
		// follows.
		Get();
		withClauseItem(out wci );
		wc.Add( wci ); 
		while ( GetWayNode().Data == 1 )
		{
			// Each loop pass consumes one separator before the next item.
			Get();
			withClauseItem(out wci );
			wc.Add( wci ); 
		}
        }
		/// <summary>
		/// Adds operands to QueryExpressions in source order. Every operand after the first gets
		/// the operator that came before it. For operands A, B and C, joined first by the union
		/// branch with its extra token and then by the except branch, B gets "Union" with All true,
		/// C gets "Except" with All false, and A keeps its defaults.
		/// </summary>
		public void queryExpression(SQLSubQueryExpressions QueryExpressions )
        {
SQLSubQueryExpression subQueryExpr; 
		subQueryExpression(out subQueryExpr );
		QueryExpressions.Add(subQueryExpr ); 
		while ( GetWayNode().Data == 1 )
		{
			// uAll is reset for each operand, so an extra token seen earlier does not carry over.
			bool uAll = false; 
			string uOp; 
			// A second GetWayNode call picks the operator. Cases 0, 1 and 2 give "Union", "Except"
			// and "Intersect", and only case 0 can take the further token that sets All.
			switch ( GetWayNode().Data )
			{
				case 0: 
				{
					 Get();
					uOp = "Union"; 
					if ( GetWayNode().Data == 1 )
					{
						Get();
						uAll = true; 
					}
					break;
				}
				case 1: 
				{
					 Get();
					uOp = "Except"; 
					break;
				}
				case 2: 
				{
					 Get();
					uOp = "Intersect"; 
					break;
				}
				default: 
				{
					throw new System.Exception( "Inadmissible value." );
				}
			}
			subQueryExpression(out subQueryExpr );
			QueryExpressions.Add( subQueryExpr ); 
			// The operator and flag are set after Add, on the same object that was added.
			subQueryExpr.UnionOperator = uOp; 
			subQueryExpr.All = uAll; 
		}
        }
		public void orderByClause(out SQLOrderByClause ob )
        {
SQLOrderByItem obi; 
ob = new SQLOrderByClause( SQLContext ); 
		// These two Get calls consume the fixed kinds 23 and 24.
		Get();
		Get();
		orderByItem(out obi );
		ob.Add( obi );
		while ( GetWayNode().Data == 1 )
		{
			Get();
			orderByItem(out obi );
			ob.Add( obi );
		}
        }
		/// <summary>
		/// Consumes the clause and builds nothing. After the first token, case 0 takes one token.
		/// Case 1 takes one token, then one of three tokens, then three optional runs of two, two
		/// and three tokens.
		/// </summary>
		public void forClause()
        {
		Get();
		switch ( GetWayNode().Data )
		{
			case 0: 
			{
				 Get();
				break;
			}
			case 1: 
			{
				 Get();
				switch ( GetWayNode().Data )
				{
					case 0: 
					{
						 Get();
						break;
					}
					case 1: 
					{
						 Get();
						break;
					}
					case 2: 
					{
						 Get();
						break;
					}
					default: 
					{
						throw new System.Exception( "Inadmissible value." );
					}
				}
				// Each optional run is consumed as a fixed sequence of Get calls.
				if ( GetWayNode().Data == 1 )
				{
					 Get();
					 Get();
				}
				if ( GetWayNode().Data == 1 )
				{
					 Get();
					 Get();
				}
				if ( GetWayNode().Data == 1 )
				{
					 Get();
					 Get();
					 Get();
				}
				break;
			}
			default: 
			{
				throw new System.Exception( "Inadmissible value." );
			}
		}
        }
		/// <summary>
		/// Consumes two opening tokens, one or more hints with separators between them, and a
		/// closing token. It builds no tree.
		/// </summary>
		public void optionClause()
        {
		Get();
		Get();
		queryHint();
		while ( GetWayNode().Data == 1 )
		{
			Get();
			queryHint();
		}
		 Get();
        }
		public void subSelectStatement(out SQLSubSelectStatement stmt )
        {
stmt = new SQLSubSelectStatement( SQLContext ); 
		// queryExpression fills stmt itself, passed as its SQLSubQueryExpressions type.
		queryExpression( stmt );	if ( GetWayNode().Data == 1 )
		{
			orderByClause(out stmt.OrderBy );
		}
        }
		public void withClauseItem(out SQLWithClauseItem wi )
        {
wi = new SQLWithClauseItem( SQLContext ); 
		// The name is written straight into wi.Name. Kinds 20 and 21 are consumed next, then the
		// subquery, then kind 22.
		identifier(out wi.Name );
		Get();
		Get();
		subSelectStatement(out wi.SubQuery );
		 Get();
        }
		/// <summary>
		/// Builds an identifier from the token just consumed. The three cases differ in how the
		/// text is taken and in the third constructor argument.
		/// </summary>
		public void identifier(out AstTokenIdentifier id )
        {
		switch ( GetWayNode().Data )
		{
			case 0: 
			{
				 Get();
				id = new AstTokenIdentifier( SQLContext, t.val, false );
				break;
			}
			case 1: 
			{
				 Get();
				// Drops the first and last characters. For a 5-character token, Substring(1, 3)
				// keeps characters 1 to 3. A 2-character token gives an empty name, and a shorter
				// one makes Substring throw ArgumentOutOfRangeException.
				id = new AstTokenIdentifier( SQLContext, t.val.Substring( 1, t.val.Length - 2 ), true );
				break;
			}
			case 2: 
			{
				keywordAsIdentifier();
				// t.val, read after keywordAsIdentifier, is the text of the last token consumed,
				// so the keyword's own text becomes the name, with false as the third argument.
				id = new AstTokenIdentifier( SQLContext, t.val, false );
				break;
			}
			default: 
			{
				throw new System.Exception( "Inadmissible value." );
			}
		}
        }
		public void orderByItem(out SQLOrderByItem obi )
        {
obi = new SQLOrderByItem( SQLContext ); 
		expression(out obi.Expression );
		// The first GetWayNode call decides whether a sort token is present, and the switch makes
		// its own call to pick which one. Case 0 consumes the token and keeps the default Sort,
		// while case 1 sets Desc.
		if ( GetWayNode().Data == 1 )
		{
			switch ( GetWayNode().Data )
			{
				case 0: 
				{
					 Get();
					break;
				}
				case 1: 
				{
					 Get();
					obi.Sort = SQLOrderByOrders.Desc; 
					break;
				}
				default: 
				{
					throw new System.Exception( "Inadmissible value." );
				}
			}
		}
        }
		public void expression(out SQLExpressionItem ei )
        {
		expressionBinary(out ei );
        }
		public void subQueryExpression(out SQLSubQueryExpression subExpr )
        {
subExpr = null; 
		switch ( GetWayNode().Data )
		{
			case 0: 
			{
				querySpecification(out subExpr );
				break;
			}
			case 1: 
			{
				 // This is a nested query expression. Get consumes the opening token, the new
				 // SQLSubQueryExpressions collects the inner operands, and the closing Get
				 // consumes the final token. Because queryExpression and subQueryExpression call
				 // each other, nesting can go to any depth.
				 Get();
				subExpr = new SQLSubQueryExpressions( SQLContext );
				queryExpression( (SQLSubQueryExpressions)subExpr
 );
				 Get();
				break;
			}
			default: 
			{
				throw new System.Exception( "Inadmissible value." );
			}
		}
        }
		public void querySpecification(out SQLSubQueryExpression subExpr )
        {
// subExpr is created in its select form. The casts below reach its From, Where, GroupBy and Having
// fields through the base-typed out parameter.
subExpr = new SQLSubQuerySelectExpression( SQLContext ); 
		selectClause( (SQLSubQuerySelectExpression)subExpr
 );
		if ( GetWayNode().Data == 1 )
		{
			fromClause(out ((SQLSubQuerySelectExpression)subExpr).From
 );
		}
		// The where and having parts each consume one leading token before their logical
		// expression.
		if ( GetWayNode().Data == 1 )
		{
			 Get();
			expressionLogical(out ((SQLSubQuerySelectExpression)subExpr).Where
 );
		}
		if ( GetWayNode().Data == 1 )
		{
			groupByList(out ((SQLSubQuerySelectExpression)subExpr).GroupBy
 );
		}
		if ( GetWayNode().Data == 1 )
		{
			 Get();
			expressionLogical(out ((SQLSubQuerySelectExpression)subExpr).Having
 );
		}
        }
		public void selectClause(SQLSubQuerySelectExpression subExpr )
        {
SybaseSubQuerySelectExpressionExtender e; 
		// Consumes kind 33. Case 0 consumes nothing and leaves SelectMode null, while cases 1 and
		// 2 consume one token and set All or Distinct.
		Get();
		switch ( GetWayNode().Data )
		{
			case 0: 
			{
subExpr.SelectMode = null; 
				break;
			}
			case 1: 
			{
				 Get();
subExpr.SelectMode = new SQLSubQuerySelectModeAll( SQLContext ); 
				break;
			}
			case 2: 
			{
				 Get();
subExpr.SelectMode = new SQLSubQuerySelectModeDistinct( SQLContext ); 
				break;
			}
			default: 
			{
				throw new System.Exception( "Inadmissible value." );
			}
		}
		// This is the optional top part. Case 0 consumes one token and attaches an empty
		// SQLSubQueryFirstSkipClause. Case 1 also parses a count expression.
		if ( GetWayNode().Data == 1 )
		{
			switch ( GetWayNode().Data )
			{
				case 0: 
				{
					Get();
// The cast requires Extender to be a SybaseSubQuerySelectExpressionExtender, and any other type
// throws InvalidCastException.
e = (SybaseSubQuerySelectExpressionExtender)subExpr.Extender; e.Top = new SQLSubQueryFirstSkipClause( SQLContext ); 
					break;
				}
				case 1: 
				{
					Get();
e = (SybaseSubQuerySelectExpressionExtender)subExpr.Extender; e.Top = new SQLSubQueryTopRows( SQLContext ); 
					expression(out ((SQLSubQueryTopRows)e.Top
 ).Count );
					if ( GetWayNode().Data == 1 )
					{
						 // Three tokens are consumed, and Starting is built from the text of the
						 // last one.
						 Get();
						 Get();
						 Get();
						((SQLSubQueryTopRows)e.Top
 ).Starting = new AstTokenNumber( SQLContext, t.val );
					}
					break;
				}
				default: 
				{
					throw new System.Exception( "Inadmissible value." );
				}
			}
		}
		selectList(out subExpr.SelectItems );
        }
		public void fromClause(out SQLFromClause fc )
        {
// fc is always created, so a from clause with no table source still yields an empty SQLFromClause.
fc = new SQLFromClause( SQLContext ); 
		Get();
		if ( GetWayNode().Data == 1 )
		{
			tableSource( fc );
		}
        }
		/// <summary>
		/// Returns a single operand as it is. Two or more operands are flattened into one
		/// SQLExpressionOr.
		/// </summary>
		public void expressionLogical(out SQLExpressionItem ei )
        {
SQLExpressionOr or = null; 
		expressionAnd(out ei );
		while ( GetWayNode().Data == 1 )
		{
			Get();
			// The or node is created on the first operator and seeded with the operand already
			// parsed. So a, b and c joined by two operators give one node with three items, not
			// nested pairs.
			if (or == null) { or = new SQLExpressionOr( SQLContext ); or.Add(ei ); }
			expressionAnd(out ei );
			or.Add(ei );
		}
		if ( or != null )
		{
ei = or; 
		}
        }
		public void groupByList(out SQLGroupByList gbc )
        {
SQLExpressionItem ei; 
gbc = new SQLGroupByList( SQLContext ); 
		// Consumes the fixed kinds 39 and 24.
		Get();
		Get();
		expression(out ei );
		gbc.Add( ei );
		while ( GetWayNode().Data == 1 )
		{
			Get();
			expression(out ei );
			gbc.Add( ei );
		}
        }
		public void selectList(out SQLSelectItems selectList )
        {
SQLSelectItem si; 
// The list is always created and stays empty when the decision is not 1.
selectList = new SQLSelectItems( SQLContext ); 
		if ( GetWayNode().Data == 1 )
		{
			selectItem(out si );
			selectList.Add( si );
			while ( GetWayNode().Data == 1 )
			{
				Get();
				selectItem(out si );
				selectList.Add( si );
			}
		}
        }
		/// <summary>
		/// There are twelve alternatives, each consuming an initial token. Cases 0 and 3 then
		/// choose among three or two tokens, and every other case takes exactly one more token.
		/// Nothing is built.
		/// </summary>
		public void queryHint()
        {
		switch ( GetWayNode().Data )
		{
			case 0: 
			{
Get(); 
				switch ( GetWayNode().Data )
				{
					case 0: 
					{
						 Get();
						break;
					}
					case 1: 
					{
						 Get();
						break;
					}
					case 2: 
					{
						 Get();
						break;
					}
					default: 
					{
						throw new System.Exception( "Inadmissible value." );
					}
				}
				break;
			}
			case 1: 
			{
Get(); 
				 Get();
				break;
			}
			case 2: 
			{
Get(); 
				 Get();
				break;
			}
			case 3: 
			{
Get(); 
				switch ( GetWayNode().Data )
				{
					case 0: 
					{
						 Get();
						break;
					}
					case 1: 
					{
						 Get();
						break;
					}
					default: 
					{
						throw new System.Exception( "Inadmissible value." );
					}
				}
				break;
			}
			case 4: 
			{
Get(); 
				 Get();
				break;
			}
			case 5: 
			{
Get(); 
				 Get();
				break;
			}
			case 6: 
			{
Get(); 
				 Get();
				break;
			}
			case 7: 
			{
Get(); 
				 Get();
				break;
			}
			case 8: 
			{
Get(); 
				 Get();
				break;
			}
			case 9: 
			{
Get(); 
				 Get();
				break;
			}
			case 10: 
			{
Get(); 
				 Get();
				break;
			}
			case 11: 
			{
Get(); 
				 Get();
				break;
			}
			default: 
			{
				throw new System.Exception( "Inadmissible value." );
			}
		}
        }
		public void expressionsList(out SQLExpressionList el )
        {
SQLExpressionItem ei; 
el = new SQLExpressionList( SQLContext ); 
		expression(out ei );
		el.Add( ei );
		while ( GetWayNode().Data == 1 )
		{
			Get();
			expression(out ei );
			el.Add( ei );
		}
        }
		public void expressionAnd(out SQLExpressionItem ei )
        {
SQLExpressionAnd and = null; 
		expressionNot(out ei );
		// Works like expressionLogical: the and node appears only from the second operand on, and
		// it holds all the operands flat.
		while ( GetWayNode().Data == 1 )
		{
			Get();
			if (and == null) { and = new SQLExpressionAnd( SQLContext ); and.Add(ei ); }
			expressionNot(out ei );
			and.Add(ei );
		}
		if ( and != null )
		{
ei = and; 
		}
        }
		public void expressionNot(out SQLExpressionItem ei )
        {
		// Case 0 consumes a prefix token and recurses. So each prefix token adds one
		// SQLExpressionNot layer, and two of them give Not(Not(term)), with recursion depth
		// growing by one per token.
		switch ( GetWayNode().Data )
		{
			case 0: 
			{
				 Get();
				expressionNot(out ei );
ei = new SQLExpressionNot( SQLContext, ei ); 
				break;
			}
			case 1: 
			{
				expressionLogicalTerm(out ei );
				break;
			}
			default: 
			{
				throw new System.Exception( "Inadmissible value." );
			}
		}
        }	}
}
