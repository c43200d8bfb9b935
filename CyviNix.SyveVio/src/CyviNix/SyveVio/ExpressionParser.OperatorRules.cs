/*
 * Parses operators and operands with a lookahead-driven parser that follows every matching
 * alternative together instead of committing to one. Each rule takes a WayPointList of live parse
 * states and hands back, in the same list, the states that remain after the rule, with AddWayNode
 * recording which alternative or skip each state took. Choice rules save the incoming states, run
 * each alternative whose lookahead check passes from that saved copy, and merge the results.
 * Optional and repeated rules keep a skipped copy alongside the taken path. Scratch lists come
 * from WayPointListCache and go back in finally blocks, so none outlives its call; an empty list
 * means no state is left, and each rule returns at once on it.
 */
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
internal partial class ExpressionParser : CyviNix.SyveVio.BaseParser
{
	/// <summary>
	/// Two alternatives: node 0 when the next token is 76 or 77 (sign, then factor), and node 1 for
	/// the long token set (null predicate). Neither 76 nor 77 is in the node 1 set, so a signed
	/// input takes only node 0.
	/// </summary>
	protected void ParseUnaryExpression(WayPointList a)
	{
		// An empty list means every path has already failed further up. Returning here keeps the
		// failure empty and avoids taking lists from the cache.
		if (a.Count == 0)
			return;

		var startWayPointList = WayPointListCache.Get();
		try {
			// Saves the incoming states. Each alternative below restores a from this copy, so it
			// starts at the same position rather than where the previous alternative stopped.
			startWayPointList.MoveFrom(a);
			var parentWayPointList = WayPointListCache.Get();
			try {
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 76, 77 ) ){ AddWayNode( a, 0 );
					ParseSignModifier( a );
					ParseFactor( a );
					// This alternative's results go into the parent list before a is reset for the
					// next alternative.
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 107, 168, 170, 16, 173, 13, 169, 180, 4, 87, 140, 160, 148, 2, 175, 159, 17, 176, 138, 86, 11, 96, 162, 60, 151, 171, 178, 95, 14, 161, 69, 142, 152, 158, 85, 153, 179, 177, 164, 68, 71, 172, 94, 165, 166, 147, 150, 10, 98, 5, 88, 143, 41, 3, 156, 104, 8, 103, 9, 108, 97, 146, 92, 167, 137, 154, 82, 106, 12, 15, 18, 174, 7, 163, 149, 90, 155, 144, 145, 61, 157, 105, 181, 93 ) ){ AddWayNode( a, 1 );
					ParseNullPredicate( a );
					parentWayPointList.AddFrom( a );}
				// The merged results of every alternative that ran replace a, so the caller sees
				// their union. If no check passed, nothing was collected and the caller gets no
				// states.
				a.MoveFrom(parentWayPointList);
				return;
			} finally {
				// This list returns to the cache only after its contents have moved into a; the
				// return statement's work finishes before this finally block runs.
				WayPointListCache.Put(parentWayPointList);
			}
		} finally {
			WayPointListCache.Put(startWayPointList);
		}
	}

	/// <summary>
	/// Consumes one token: 77 as node 0 or 76 as node 1. The two checks cannot both pass, so a
	/// state gains at most one of these nodes.
	/// </summary>
	protected void ParseSignModifier(WayPointList a)
	{
		if (a.Count == 0)
			return;

		var startWayPointList = WayPointListCache.Get();
		try {
			startWayPointList.MoveFrom(a);
			var parentWayPointList = WayPointListCache.Get();
			try {
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 77 ) ){ AddWayNode( a, 0 );
					Expect( a, 77 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 76 ) ){ AddWayNode( a, 1 );
					Expect( a, 76 );
					parentWayPointList.AddFrom( a );}
				a.MoveFrom(parentWayPointList);
				return;
			} finally {
				WayPointListCache.Put(parentWayPointList);
			}
		} finally {
			WayPointListCache.Put(startWayPointList);
		}
	}

	/// <summary>
	/// Parses zero or more join specifications. skipWayPointList starts as a copy of the incoming
	/// states marked with node 0, the exit for zero repetitions. After each pass, the states that
	/// got through one more specification are added to it with node 0 as well. For example, input
	/// with two specifications in a row ends with states after zero, one and two of them.
	/// </summary>
	protected void ParseJoinChain(WayPointList a)
	{
		if (a.Count == 0)
			return;

		var skipWayPointList = WayPointListCache.Get();
		try {
			skipWayPointList.CopyFrom(a);
			AddWayNode( skipWayPointList, 0 );
			 // The loop ends only when a is empty, so ending it rests on the check and
			 // ParseJoinSpecification dropping states that cannot continue. States that do
			 // continue are marked with node 1.
			 do {{if ( CheckLAToken( a, 81, 80, 83 ) ){ AddWayNode( a, 1 );
				ParseJoinSpecification( a );
				// ListAddWithWayNode adds the states after this pass to the exit list with node 0,
				// marking them as a point where the chain may stop.
				ListAddWithWayNode(skipWayPointList, a, 0);}}} while ( a.Count != 0 );
			// a receives the exit list, which holds the stop points for every repetition count.
			a.MoveFrom(skipWayPointList);} finally {
			WayPointListCache.Put(skipWayPointList);
		}
	}

	/// <summary>
	/// Three alternatives keyed on 80, 81 and 83, the same tokens ParseJoinChain checks before
	/// calling here.
	/// </summary>
	protected void ParseJoinSpecification(WayPointList a)
	{
		if (a.Count == 0)
			return;

		var startWayPointList = WayPointListCache.Get();
		try {
			startWayPointList.MoveFrom(a);
			var parentWayPointList = WayPointListCache.Get();
			try {
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 80 ) ){ AddWayNode( a, 0 );
					Expect( a, 80 );
					ParsePrimaryExpression2( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 81 ) ){ AddWayNode( a, 1 );
					Expect( a, 81 );
					ParseTableReference( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				// Node 2 is a fixed sequence, 83, 2, 34, 2, 84, matched token by token through
				// Expect with no nested rule.
				if ( CheckLAToken( a, 83 ) ){ AddWayNode( a, 2 );
					Expect( a, 83 );
					Expect( a, 2 );
					Expect( a, 34 );
					Expect( a, 2 );
					Expect( a, 84 );
					parentWayPointList.AddFrom( a );}
				a.MoveFrom(parentWayPointList);
				return;
			} finally {
				WayPointListCache.Put(parentWayPointList);
			}
		} finally {
			WayPointListCache.Put(startWayPointList);
		}
	}

	/// <summary>
	/// Node 0 parses an alias for the listed tokens, node 1 takes token 82 only when IsIDS(0) also
	/// holds, and node 2 takes token 52. Neither 82 nor 52 is in the node 0 set, so these
	/// alternatives do not overlap on the lookahead.
	/// </summary>
	protected void ParseTableReference(WayPointList a)
	{
		if (a.Count == 0)
			return;

		var startWayPointList = WayPointListCache.Get();
		try {
			startWayPointList.MoveFrom(a);
			var parentWayPointList = WayPointListCache.Get();
			try {
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 158, 174, 156, 14, 104, 108, 153, 11, 90, 168, 172, 69, 92, 146, 145, 167, 106, 144, 12, 5, 152, 143, 169, 171, 154, 159, 142, 88, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 157, 163, 4, 93, 103, 68, 173, 15, 17, 151 ) ){ AddWayNode( a, 0 );
					ParseAlias( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( IsIDS( 0 ) && CheckLAToken( a, 82 ) ){ AddWayNode( a, 1 );
					Expect( a, 82 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 52 ) ){ AddWayNode( a, 2 );
					Expect( a, 52 );
					parentWayPointList.AddFrom( a );}
				a.MoveFrom(parentWayPointList);
				return;
			} finally {
				WayPointListCache.Put(parentWayPointList);
			}
		} finally {
			WayPointListCache.Put(startWayPointList);
		}
	}

	/// <summary>
	/// Seventeen alternatives, nodes 0 to 16. Several share a lookahead, so on such input every
	/// matching alternative runs from the same saved states and all their results are kept. For
	/// example, 41 starts both node 8 (set operand) and node 9 (additive expression), and 85 starts
	/// nodes 10 through 13.
	/// </summary>
	protected void ParsePrimaryExpression(WayPointList a)
	{
		if (a.Count == 0)
			return;

		var startWayPointList = WayPointListCache.Get();
		try {
			startWayPointList.MoveFrom(a);
			var parentWayPointList = WayPointListCache.Get();
			try {
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 140 ) ){ AddWayNode( a, 0 );
					ParseFunctionArguments( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				// Uses the same token set as node 6 with 82 added. Any token in the shared set
				// runs both node 1 and node 6, but 82 runs only node 1 of the two.
				if ( CheckLAToken( a, 158, 174, 156, 14, 104, 108, 153, 11, 90, 168, 172, 69, 92, 146, 145, 167, 106, 144, 12, 5, 152, 143, 169, 171, 154, 159, 142, 88, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 157, 82, 163, 4, 93, 103, 68, 173, 15, 17, 151 ) ){ AddWayNode( a, 1 );
					ParseOperandWithAlias( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 98 ) ){ AddWayNode( a, 2 );
					ParseBracketedArguments( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				// Nodes 3 and 4 both accept 96 and both require IsIDS(0), so a 96 with that
				// condition true is parsed both ways.
				if ( IsIDS( 0 ) && CheckLAToken( a, 95, 97, 96, 94 ) ){ AddWayNode( a, 3 );
					ParseCaseBranches( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( IsIDS( 0 ) && CheckLAToken( a, 96 ) ){ AddWayNode( a, 4 );
					ParseCastArguments( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 107, 168, 170, 16, 108, 13, 169, 149, 4, 87, 160, 148, 2, 175, 159, 17, 176, 86, 181, 167, 162, 173, 151, 90, 171, 178, 14, 161, 69, 142, 152, 158, 153, 179, 177, 138, 68, 71, 172, 165, 166, 147, 155, 174, 150, 5, 88, 143, 156, 104, 11, 103, 92, 3, 137, 154, 106, 12, 15, 18, 180, 7, 163, 146, 164, 144, 145, 157, 105, 93 ) ){ AddWayNode( a, 5 );
					ParseWindowSpec( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 158, 174, 156, 14, 104, 108, 153, 11, 90, 168, 172, 69, 92, 146, 145, 167, 106, 144, 12, 5, 152, 143, 169, 171, 154, 159, 142, 88, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 157, 163, 4, 93, 103, 68, 173, 15, 17, 151 ) ){ AddWayNode( a, 6 );
					ParseLiteralSuffix( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 158, 174, 156, 14, 104, 108, 153, 11, 90, 168, 172, 69, 92, 146, 145, 167, 106, 144, 12, 5, 152, 143, 163, 171, 154, 159, 142, 88, 60, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 151, 157, 4, 169, 93, 103, 68, 173, 15, 17, 61 ) ){ AddWayNode( a, 7 );
					ParseArgumentList( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				// Node 8 and node 9 both expect 41 … 42 and differ only in the rule parsed between
				// those tokens.
				if ( CheckLAToken( a, 41 ) ){ AddWayNode( a, 8 );
					Expect( a, 41 );
					ParseSetOperand( a );
					Expect( a, 42 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 41 ) ){ AddWayNode( a, 9 );
					Expect( a, 41 );
					ParseAdditiveExpression( a );
					Expect( a, 42 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 85 ) ){ AddWayNode( a, 10 );
					ParseAliasedName( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 85 ) ){ AddWayNode( a, 11 );
					ParseQualifiedName( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 85 ) ){ AddWayNode( a, 12 );
					ParseTableAlias( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 85 ) ){ AddWayNode( a, 13 );
					ParseDistinctArgument( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				// Nodes 14 to 16 each consume a single token, 8, 9 or 10, with no further rule.
				if ( CheckLAToken( a, 8 ) ){ AddWayNode( a, 14 );
					Expect( a, 8 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 9 ) ){ AddWayNode( a, 15 );
					Expect( a, 9 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 10 ) ){ AddWayNode( a, 16 );
					Expect( a, 10 );
					parentWayPointList.AddFrom( a );}
				a.MoveFrom(parentWayPointList);
				return;
			} finally {
				WayPointListCache.Put(parentWayPointList);
			}
		} finally {
			WayPointListCache.Put(startWayPointList);
		}
	}

	/// <summary>
	/// Parses an alias for the listed tokens as node 0, or a bare token 82 as node 1. Unlike
	/// ParseTableReference, node 1 here has no IsIDS(0) guard.
	/// </summary>
	protected void ParseOperandWithAlias(WayPointList a)
	{
		if (a.Count == 0)
			return;

		var startWayPointList = WayPointListCache.Get();
		try {
			startWayPointList.MoveFrom(a);
			var parentWayPointList = WayPointListCache.Get();
			try {
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 158, 174, 156, 14, 104, 108, 153, 11, 90, 168, 172, 69, 92, 146, 145, 167, 106, 144, 12, 5, 152, 143, 169, 171, 154, 159, 142, 88, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 157, 163, 4, 93, 103, 68, 173, 15, 17, 151 ) ){ AddWayNode( a, 0 );
					ParseAlias( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 82 ) ){ AddWayNode( a, 1 );
					Expect( a, 82 );
					parentWayPointList.AddFrom( a );}
				a.MoveFrom(parentWayPointList);
				return;
			} finally {
				WayPointListCache.Put(parentWayPointList);
			}
		} finally {
			WayPointListCache.Put(startWayPointList);
		}
	}

	/// <summary>
	/// Node 0 needs IsIDS(0) and a token from the alias-start set before running
	/// ParseSelectClauses. The node 1 set is exactly the union of the first tokens of
	/// ParseComparisonOperator2's six alternatives, so that rule's own checks then narrow the
	/// choice.
	/// </summary>
	protected void ParseRelationalExpression(WayPointList a)
	{
		if (a.Count == 0)
			return;

		var startWayPointList = WayPointListCache.Get();
		try {
			startWayPointList.MoveFrom(a);
			var parentWayPointList = WayPointListCache.Get();
			try {
				a.CopyFrom(startWayPointList);
				if ( IsIDS( 0 ) && CheckLAToken( a, 158, 174, 156, 14, 104, 108, 153, 11, 90, 168, 172, 69, 92, 146, 145, 167, 106, 144, 12, 5, 152, 143, 169, 171, 154, 159, 142, 88, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 157, 163, 4, 93, 103, 68, 173, 15, 17, 151 ) ){ AddWayNode( a, 0 );
					ParseSelectClauses( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 22, 128, 112, 124, 95, 133, 131, 119, 111, 118, 123, 121, 113, 135, 136, 116, 110, 122, 97, 94, 126, 120, 138, 115, 137, 117, 130, 114, 96, 134, 23, 127, 125 ) ){ AddWayNode( a, 1 );
					ParseComparisonOperator2( a );
					parentWayPointList.AddFrom( a );}
				a.MoveFrom(parentWayPointList);
				return;
			} finally {
				WayPointListCache.Put(parentWayPointList);
			}
		} finally {
			WayPointListCache.Put(startWayPointList);
		}
	}

	/// <summary>
	/// Token 122 begins both node 1 and node 2. An input starting with 122 is therefore carried
	/// down both branches: through ParseArithmeticOperator's node 1 followed by an optional column
	/// list, and through ParseLogicalOperator's node 2, which also needs 132.
	/// </summary>
	protected void ParseComparisonOperator2(WayPointList a)
	{
		if (a.Count == 0)
			return;

		var startWayPointList = WayPointListCache.Get();
		try {
			startWayPointList.MoveFrom(a);
			var parentWayPointList = WayPointListCache.Get();
			try {
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 23, 117, 116, 113, 118, 110, 22, 112, 119, 114, 115, 111, 120 ) ){ AddWayNode( a, 0 );
					ParseComparisonSymbol( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 127, 125, 124, 122, 126, 123, 121, 128 ) ){ AddWayNode( a, 1 );
					ParseArithmeticOperator( a );
					ParseParenthesizedColumnList( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 134, 130, 136, 131, 122, 135, 133 ) ){ AddWayNode( a, 2 );
					ParseLogicalOperator( a );
					ParseBracketedArgumentList( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				// Node 3 parses two select bodies around the required token 139; the first body is
				// followed by an optional group and the second by another way group.
				if ( CheckLAToken( a, 138, 137 ) ){ AddWayNode( a, 3 );
					ParseSetOperator( a );
					ParseSelectStatementBody( a );
					ParseOptionalWayGroup( a );
					Expect( a, 139 );
					ParseSelectStatementBody( a );
					ParseWayWithOptionalGroup( a );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				// Tokens 94 to 97 are split between node 4 (94) and node 5 (95, 96, 97) with no
				// overlap, and both nodes also require IsIDS(0).
				if ( IsIDS( 0 ) && CheckLAToken( a, 94 ) ){ AddWayNode( a, 4 );
					Expect( a, 94 );
					Expect( a, 41 );
					ParseAlias( a );
					ParsePrimaryExpression2( a );
					ParseRepeatedWayList( a );
					Expect( a, 42 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( IsIDS( 0 ) && CheckLAToken( a, 95, 96, 97 ) ){ AddWayNode( a, 5 );
					ParseAlternativeOperators( a );
					Expect( a, 41 );
					ParsePrimaryExpression2( a );
					Expect( a, 42 );
					parentWayPointList.AddFrom( a );}
				a.MoveFrom(parentWayPointList);
				return;
			} finally {
				WayPointListCache.Put(parentWayPointList);
			}
		} finally {
			WayPointListCache.Put(startWayPointList);
		}
	}

	/// <summary>
	/// Thirteen single-token alternatives, nodes 0 to 12. The last four also require IsIDS(0), so
	/// when it is false, tokens 117 to 120 yield no state here.
	/// </summary>
	protected void ParseComparisonSymbol(WayPointList a)
	{
		if (a.Count == 0)
			return;

		var startWayPointList = WayPointListCache.Get();
		try {
			startWayPointList.MoveFrom(a);
			var parentWayPointList = WayPointListCache.Get();
			try {
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 110 ) ){ AddWayNode( a, 0 );
					Expect( a, 110 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 22 ) ){ AddWayNode( a, 1 );
					Expect( a, 22 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 111 ) ){ AddWayNode( a, 2 );
					Expect( a, 111 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 112 ) ){ AddWayNode( a, 3 );
					Expect( a, 112 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 113 ) ){ AddWayNode( a, 4 );
					Expect( a, 113 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 23 ) ){ AddWayNode( a, 5 );
					Expect( a, 23 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 114 ) ){ AddWayNode( a, 6 );
					Expect( a, 114 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 115 ) ){ AddWayNode( a, 7 );
					Expect( a, 115 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 116 ) ){ AddWayNode( a, 8 );
					Expect( a, 116 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( IsIDS( 0 ) && CheckLAToken( a, 117 ) ){ AddWayNode( a, 9 );
					Expect( a, 117 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( IsIDS( 0 ) && CheckLAToken( a, 118 ) ){ AddWayNode( a, 10 );
					Expect( a, 118 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( IsIDS( 0 ) && CheckLAToken( a, 119 ) ){ AddWayNode( a, 11 );
					Expect( a, 119 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( IsIDS( 0 ) && CheckLAToken( a, 120 ) ){ AddWayNode( a, 12 );
					Expect( a, 120 );
					parentWayPointList.AddFrom( a );}
				a.MoveFrom(parentWayPointList);
				return;
			} finally {
				WayPointListCache.Put(parentWayPointList);
			}
		} finally {
			WayPointListCache.Put(startWayPointList);
		}
	}

	/// <summary>
	/// Eight alternatives, mostly a single token. Node 3 (124) is gated by IsIDS(0), and node 7
	/// needs 128 followed by 129.
	/// </summary>
	protected void ParseArithmeticOperator(WayPointList a)
	{
		if (a.Count == 0)
			return;

		var startWayPointList = WayPointListCache.Get();
		try {
			startWayPointList.MoveFrom(a);
			var parentWayPointList = WayPointListCache.Get();
			try {
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 121 ) ){ AddWayNode( a, 0 );
					Expect( a, 121 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 122 ) ){ AddWayNode( a, 1 );
					Expect( a, 122 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 123 ) ){ AddWayNode( a, 2 );
					Expect( a, 123 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( IsIDS( 0 ) && CheckLAToken( a, 124 ) ){ AddWayNode( a, 3 );
					Expect( a, 124 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 125 ) ){ AddWayNode( a, 4 );
					Expect( a, 125 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 126 ) ){ AddWayNode( a, 5 );
					Expect( a, 126 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 127 ) ){ AddWayNode( a, 6 );
					Expect( a, 127 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 128 ) ){ AddWayNode( a, 7 );
					Expect( a, 128 );
					Expect( a, 129 );
					parentWayPointList.AddFrom( a );}
				a.MoveFrom(parentWayPointList);
				return;
			} finally {
				WayPointListCache.Put(parentWayPointList);
			}
		} finally {
			WayPointListCache.Put(startWayPointList);
		}
	}

	/// <summary>
	/// Optional group. The skip copy carries node 0. When the lookahead is 41, the taken path adds
	/// node 1 and needs 41, 2, 42.
	/// </summary>
	protected void ParseParenthesizedColumnList(WayPointList a)
	{
		if (a.Count == 0)
			return;

		var skipWayPointList = WayPointListCache.Get();
		try {
			skipWayPointList.CopyFrom(a);
			AddWayNode( skipWayPointList, 0 );
			if ( CheckLAToken( a, 41 ) ){ AddWayNode( a, 1 );
				Expect( a, 41 );
				Expect( a, 2 );
				Expect( a, 42 );}
			// AddFrom joins the skipped states to the taken ones, so after a 41 the caller holds
			// both the states that consumed the group and the states that did not.
			a.AddFrom(skipWayPointList);} finally {
			WayPointListCache.Put(skipWayPointList);
		}
	}

	protected void ParseLogicalOperator(WayPointList a)
	{
		if (a.Count == 0)
			return;

		var startWayPointList = WayPointListCache.Get();
		try {
			startWayPointList.MoveFrom(a);
			var parentWayPointList = WayPointListCache.Get();
			try {
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 130 ) ){ AddWayNode( a, 0 );
					Expect( a, 130 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 131 ) ){ AddWayNode( a, 1 );
					Expect( a, 131 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 122 ) ){ AddWayNode( a, 2 );
					Expect( a, 122 );
					Expect( a, 132 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 133 ) ){ AddWayNode( a, 3 );
					Expect( a, 133 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 134 ) ){ AddWayNode( a, 4 );
					Expect( a, 134 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 135 ) ){ AddWayNode( a, 5 );
					Expect( a, 135 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 136 ) ){ AddWayNode( a, 6 );
					Expect( a, 136 );
					parentWayPointList.AddFrom( a );}
				a.MoveFrom(parentWayPointList);
				return;
			} finally {
				WayPointListCache.Put(parentWayPointList);
			}
		} finally {
			WayPointListCache.Put(startWayPointList);
		}
	}

	/// <summary>
	/// Optional group in the same pattern: node 0 for the skip, and node 1 for 41, 2, an optional
	/// suffix, then 42.
	/// </summary>
	protected void ParseBracketedArgumentList(WayPointList a)
	{
		if (a.Count == 0)
			return;

		var skipWayPointList = WayPointListCache.Get();
		try {
			skipWayPointList.CopyFrom(a);
			AddWayNode( skipWayPointList, 0 );
			if ( CheckLAToken( a, 41 ) ){ AddWayNode( a, 1 );
				Expect( a, 41 );
				Expect( a, 2 );
				ParseOptionalIdentifierSuffix( a );
				Expect( a, 42 );}
			a.AddFrom(skipWayPointList);} finally {
			WayPointListCache.Put(skipWayPointList);
		}
	}

	/// <summary>
	/// Unlike the other optional rules, the skip node is added only when the copy's lookahead is
	/// 42, the token ParseBracketedArgumentList expects right after this rule. The taken path is 34
	/// followed by 2.
	/// </summary>
	protected void ParseOptionalIdentifierSuffix(WayPointList a)
	{
		if (a.Count == 0)
			return;

		var skipWayPointList = WayPointListCache.Get();
		try {
			skipWayPointList.CopyFrom(a);
			if ( CheckLAToken( skipWayPointList, 42 ) ){ AddWayNode( skipWayPointList, 0 );}
			if ( CheckLAToken( a, 34 ) ){ AddWayNode( a, 1 );
				Expect( a, 34 );
				Expect( a, 2 );}
			a.AddFrom(skipWayPointList);} finally {
			WayPointListCache.Put(skipWayPointList);
		}
	}

	/// <summary>
	/// Parses 137 as node 0 and 138 as node 1. These are the two tokens that lead
	/// ParseComparisonOperator2 into its node 3.
	/// </summary>
	protected void ParseSetOperator(WayPointList a)
	{
		if (a.Count == 0)
			return;

		var startWayPointList = WayPointListCache.Get();
		try {
			startWayPointList.MoveFrom(a);
			var parentWayPointList = WayPointListCache.Get();
			try {
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 137 ) ){ AddWayNode( a, 0 );
					Expect( a, 137 );
					parentWayPointList.AddFrom( a );}
				a.CopyFrom(startWayPointList);
				if ( CheckLAToken( a, 138 ) ){ AddWayNode( a, 1 );
					Expect( a, 138 );
					parentWayPointList.AddFrom( a );}
				a.MoveFrom(parentWayPointList);
				return;
			} finally {
				WayPointListCache.Put(parentWayPointList);
			}
		} finally {
			WayPointListCache.Put(startWayPointList);
		}
	}
}

}
