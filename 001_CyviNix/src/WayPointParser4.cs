/*
 * Extends a set of parse positions through a group of grammar rules, keeping every path that could
 * still succeed instead of committing to one. Each method takes the WayPointList of live points,
 * returns at once if it is empty, and leaves in that same list the points reached after its rule.
 * Alternatives are each started from a saved copy of the input and their results pooled. Optional
 * parts merge a skip path with the taken path, and repetitions loop, gathering the points after
 * each added item. Scratch lists come from WayPointListCache and are always handed back in finally
 * blocks.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser4 : BaseParser
{
		#region Methods

		/// <summary>
		/// Four alternatives, numbered 0 to 3 by their AddWayNode calls. The entry token sets
		/// overlap (25 opens alternatives 1, 2 and 3), so more than one branch can keep points, and
		/// the points of all of them reach the result.
		/// </summary>
		protected void ParseOptionalLeadingClauses( WayPointList wayPoints )
		{
			// An empty list means no path reached this rule; returning here lets callers chain
			// rule calls without checking first.
			if ( wayPoints.Count == 0 )
				return;

		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
		// The input is moved aside so that every alternative can restart from the same points; the
		// CopyFrom before each branch discards what the previous branch did to wayPoints.
		savedPoints.MoveFrom(wayPoints);

		// Collects the surviving points of each matching branch; it is written back to wayPoints
		// only after all branches have run.
		WayPointList resultPoints = WayPointListCache.Get();
		try
		{
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 309 }))
		{
		AddWayNode(wayPoints, 0);
		Expect(wayPoints, 309);

		// AddFrom appends, so points from this branch stay alongside those of later branches.
		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 25, 8, 323, 160, 60, 6, 322, 5, 321, 4, 256, 274, 156, 7, 109, 3 }))
		{
		AddWayNode(wayPoints, 1);
		ParseLeadingOperand(wayPoints);
		Expect(wayPoints, 310);
		ParseExpressionList(wayPoints);
		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
		{
		AddWayNode(wayPoints, 2);
		ParseSelectAlias(wayPoints);
		Expect(wayPoints, 311);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 74, 6, 321, 45, 197, 256, 109, 154, 140, 39, 153, 318, 49, 11, 273, 293, 41, 69, 239, 263, 179, 7, 255, 152, 282, 302, 25, 36, 72, 4, 319, 284, 269, 177, 40, 313, 249, 8, 191, 5, 198, 278, 75, 162, 322, 281, 238, 43, 1, 73, 2, 156, 108, 176, 274, 3, 317, 60, 57, 323, 150, 264, 71, 174, 38, 78, 113, 312, 106, 259, 160, 70 }))
		{
		AddWayNode(wayPoints, 3);
		ParseExpressionList(wayPoints);
		ParseOptionalTrailingNode(wayPoints);
		resultPoints.AddFrom(wayPoints);
		}
		// Hands the pooled points of all branches back to the caller; resultPoints itself returns
		// to the cache in the finally below.
		wayPoints.MoveFrom(resultPoints);
		}
		finally
		{
		// The inner finally returns resultPoints even if a nested parse throws, and the outer one
		// does the same for savedPoints.
		WayPointListCache.Put(resultPoints);
		}
		}
		finally
		{
		WayPointListCache.Put(savedPoints);
		}
		}

		/// <summary>
		/// Optional part: the skip path under way node 0 is kept unconditionally, and the taken
		/// path under way node 1 is an optional token 19 followed by ParseLeadingOperand.
		/// </summary>
		protected void ParseOptionalTrailingNode( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		// skipPoints is copied before anything is parsed, so it still holds the points for the
		// case where this rule consumes nothing.
		skipPoints.CopyFrom(wayPoints);

		AddWayNode(skipPoints, 0);

		// The entry set is the 16 tokens that start ParseLeadingOperand plus 19, because the
		// optional token 19 may come first.
		if (CheckLAToken(wayPoints, new int[] { 19, 60, 3, 160, 274, 5, 256, 321, 8, 109, 323, 6, 7, 156, 322, 4, 25 }))
		{
		AddWayNode(wayPoints, 1);
		ParseOptionalToken19Prefix(wayPoints);
		ParseLeadingOperand(wayPoints);
		}

		// Merges both outcomes, so when the lookahead matches, the caller gets points both with
		// and without the optional part.
		wayPoints.AddFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// Unlike ParseOptionalTrailingNode, the skip path is tagged only when the next token can
		/// start ParseLeadingOperand, which ParseOptionalTrailingNode parses right after this call.
		/// </summary>
		protected void ParseOptionalToken19Prefix( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		// Same 16-token set that guards the ParseLeadingOperand branch in
		// ParseOptionalLeadingClauses.
		if (CheckLAToken(skipPoints, new int[] { 25, 8, 323, 160, 60, 6, 322, 5, 321, 4, 256, 274, 156, 7, 109, 3 }))
		{
		AddWayNode(skipPoints, 0);
		}
		if (CheckLAToken(wayPoints, new int[] { 19 }))
		{
		AddWayNode(wayPoints, 1);
		Expect(wayPoints, 19);
		}

		wayPoints.AddFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// Nested with ParseTerminatedClauseB and ParseTerminatedClauseC so that this rule accepts
		/// zero to three repetitions of ParseIdentifierReference followed by token 9. A's taken
		/// branch runs B first, B's runs C, and each level may skip; A taken, B taken and C skipped
		/// gives two pairs.
		/// </summary>
		protected void ParseTerminatedClauseA( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		// The skip check and the branch check use the same token set, so whenever the lookahead is
		// in it, both the zero-pair path and the taken path are kept.
		if (CheckLAToken(skipPoints, new int[] { 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
		{
		AddWayNode(skipPoints, 0);
		}
		if (CheckLAToken(wayPoints, new int[] { 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
		{
		AddWayNode(wayPoints, 1);
		// The inner levels run before this level's own identifier and token 9, so pairs from
		// deeper levels come first in the input.
		ParseTerminatedClauseB(wayPoints);
		ParseIdentifierReference(wayPoints);
		Expect(wayPoints, 9);
		}

		wayPoints.AddFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// Same shape as ParseTerminatedClauseA one level down; it adds at most two identifier and
		/// token 9 pairs.
		/// </summary>
		protected void ParseTerminatedClauseB( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		if (CheckLAToken(skipPoints, new int[] { 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
		{
		AddWayNode(skipPoints, 0);
		}
		if (CheckLAToken(wayPoints, new int[] { 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
		{
		AddWayNode(wayPoints, 1);
		ParseTerminatedClauseC(wayPoints);
		ParseIdentifierReference(wayPoints);
		Expect(wayPoints, 9);
		}

		wayPoints.AddFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// Innermost level: at most one ParseIdentifierReference and token 9, with no further
		/// nesting.
		/// </summary>
		protected void ParseTerminatedClauseC( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		if (CheckLAToken(skipPoints, new int[] { 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
		{
		AddWayNode(skipPoints, 0);
		}
		if (CheckLAToken(wayPoints, new int[] { 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
		{
		AddWayNode(wayPoints, 1);
		ParseIdentifierReference(wayPoints);
		Expect(wayPoints, 9);
		}

		wayPoints.AddFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// Zero or more ParseOrderByItem entries. skipPoints starts as the zero-item result and
		/// gains the points after each item parsed, so for two items it ends with the points after
		/// zero, one and two items.
		/// </summary>
		protected void ParseRepeatedConditionItems( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		AddWayNode(skipPoints, 0);

		do
		{
		// The loop ends only when wayPoints is empty, so the check, ParseOrderByItem or both must
		// drop the points that cannot take another item.
		if (CheckLAToken(wayPoints, new int[] { 64, 118, 132, 143, 10, 148, 225 }))
		{
		AddWayNode(wayPoints, 1);
		ParseOrderByItem(wayPoints);

		// Records the points after this item as a valid stopping place under way node 0, while
		// wayPoints goes on to the next pass.
		ListAddWithWayNode(skipPoints, wayPoints, 0);
		}
		} while( wayPoints.Count != 0 );

		// The result is the accumulated stopping places, not the emptied loop list.
		wayPoints.MoveFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// Three alternatives. Branch 0 starts with token 302. Branches 1 and 2 share the same
		/// entry set and both begin with ParseSelectAlias, so both are explored and their points
		/// pooled. Branch 1 then requires ParseOffsetClause between tokens 302 and 303, and branch
		/// 2 only adds ParseOptionalRecursiveClause.
		/// </summary>
		protected void ParseBranchingClause302( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
		savedPoints.MoveFrom(wayPoints);

		WayPointList resultPoints = WayPointListCache.Get();
		try
		{
		wayPoints.CopyFrom(savedPoints);
		if (CheckLAToken(wayPoints, new int[] { 302 }))
		{
		AddWayNode(wayPoints, 0);

		Expect(wayPoints, 302);

		ParseOptionalClauseWith302(wayPoints);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.CopyFrom(savedPoints);
		if (CheckLAToken(wayPoints, new int[] { 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
		{
		AddWayNode(wayPoints, 1);
		ParseSelectAlias(wayPoints);

		Expect(wayPoints, 302);

		ParseOffsetClause(wayPoints);

		Expect(wayPoints, 303);

		ParseOptionalTailWith303(wayPoints);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
		{
		AddWayNode(wayPoints, 2);
		ParseSelectAlias(wayPoints);

		ParseOptionalRecursiveClause(wayPoints);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.MoveFrom(resultPoints);
		}
		finally
		{
		WayPointListCache.Put(resultPoints);
		}
		}
		finally
		{
		WayPointListCache.Put(savedPoints);
		}
		}

		/// <summary>
		/// Two alternatives whose entry sets both contain 302, so on that token both run. Branch 1
		/// is ParseSimpleValue and token 303, then two optional tails in that order.
		/// </summary>
		protected void ParseOptionalClauseWith302( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
		savedPoints.MoveFrom(wayPoints);

		WayPointList resultPoints = WayPointListCache.Get();
		try
		{
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 25, 302, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
		{
		AddWayNode(wayPoints, 0);
		ParseGroupByClause(wayPoints);

		Expect(wayPoints, 303);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 302, 236 }))
		{
		AddWayNode(wayPoints, 1);
		ParseSimpleValue(wayPoints);

		Expect(wayPoints, 303);

		ParseOptionalTailA(wayPoints);

		ParseOptionalPairTail302(wayPoints);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.MoveFrom(resultPoints);
		}
		finally
		{
		WayPointListCache.Put(resultPoints);
		}
		}
		finally
		{
		WayPointListCache.Put(savedPoints);
		}
		}

		/// <summary>
		/// Optional ParseLimitClause with an unconditional skip path; the entry set is the 12-token
		/// set plus 19. ParseOptionalTailWith303 and ParseOptionalRecursiveClause have the same
		/// steps and token set.
		/// </summary>
		protected void ParseOptionalTailA( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		AddWayNode(skipPoints, 0);

		if (CheckLAToken(wayPoints, new int[] { 25, 323, 160, 19, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
		{
		AddWayNode(wayPoints, 1);
		ParseLimitClause(wayPoints);
		}
		wayPoints.AddFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// Optional group of token 302, ParseOperandChain and token 303; the skip path under way
		/// node 0 is always kept.
		/// </summary>
		protected void ParseOptionalPairTail302( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		AddWayNode(skipPoints, 0);

		if (CheckLAToken(wayPoints, new int[] { 302 }))
		{
		AddWayNode(wayPoints, 1);
		Expect(wayPoints, 302);
		ParseOperandChain(wayPoints);
		Expect(wayPoints, 303);
		}
		wayPoints.AddFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// Same steps as ParseOptionalTailA; ParseBranchingClause302 calls it right after its
		/// Expect of token 303.
		/// </summary>
		protected void ParseOptionalTailWith303( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		AddWayNode(skipPoints, 0);


		if (CheckLAToken(wayPoints, new int[] { 25, 323, 160, 19, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
		{
		AddWayNode(wayPoints, 1);
		ParseLimitClause(wayPoints);
		}
		wayPoints.AddFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		protected void ParseOptionalRecursiveClause( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		AddWayNode(skipPoints, 0);


		if (CheckLAToken(wayPoints, new int[] { 25, 323, 160, 19, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
		{
		AddWayNode(wayPoints, 1);
		ParseLimitClause(wayPoints);
		}
		wayPoints.AddFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// Three alternatives: token 10 then ParseGroupItem, tokens 64 and 143 then ParseGroupItem,
		/// or a longer form. The third entry set lists 143, which ParseClauseVariantA accepts
		/// without consuming, so the Expect of 143 right after it reads that token.
		/// </summary>
		protected void ParseAlternativeWith10Or64( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
		savedPoints.MoveFrom(wayPoints);

		WayPointList resultPoints = WayPointListCache.Get();
		try
		{
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 10 }))
		{
		AddWayNode(wayPoints, 0);
		Expect(wayPoints, 10);
		ParseGroupItem(wayPoints);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 64 }))
		{
		AddWayNode(wayPoints, 1);
		Expect(wayPoints, 64);
		Expect(wayPoints, 143);
		ParseGroupItem(wayPoints);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 118, 132, 143, 148, 225 }))
		{
		AddWayNode(wayPoints, 2);

		ParseClauseVariantA(wayPoints);
		Expect(wayPoints, 143);
		ParseGroupItem(wayPoints);
		// ParseOptionalClause182 keeps its skip path only when 182 comes next, which matches the
		// Expect of 182 that follows.
		ParseOptionalClause182(wayPoints);
		Expect(wayPoints, 182);
		ParseHavingClause(wayPoints);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.MoveFrom(resultPoints);
		}
		finally
		{
		WayPointListCache.Put(resultPoints);
		}
		}
		finally
		{
		WayPointListCache.Put(savedPoints);
		}
		}

		/// <summary>
		/// Branch 1 adds its way node and consumes nothing, so on token 143 this rule is empty and
		/// leaves 143 for the caller's Expect.
		/// </summary>
		protected void ParseClauseVariantA( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
		savedPoints.MoveFrom(wayPoints);

		WayPointList resultPoints = WayPointListCache.Get();
		try
		{
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 118, 132, 148, 225 }))
		{
		AddWayNode(wayPoints, 0);
		ParseOptionalLeading132(wayPoints);
		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.CopyFrom(savedPoints);
		if (CheckLAToken(wayPoints, new int[] { 143 }))
		{
		AddWayNode(wayPoints, 1);
		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.MoveFrom(resultPoints);
		}
		finally
		{
		WayPointListCache.Put(resultPoints);
		}
		}
		finally
		{
		WayPointListCache.Put(savedPoints);
		}
		}

		/// <summary>
		/// Either token 132 alone, or one of 118, 148 and 225 through ParseLiteralAlternatives,
		/// followed by an optional token 188.
		/// </summary>
		protected void ParseOptionalLeading132( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
		savedPoints.MoveFrom(wayPoints);

		WayPointList resultPoints = WayPointListCache.Get();
		try
		{
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 132 }))
		{
		AddWayNode(wayPoints, 0);
		Expect(wayPoints, 132);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 118, 148, 225 }))
		{
		AddWayNode(wayPoints, 1);

		ParseLiteralAlternatives(wayPoints);
		ParseOptionalPairEnd143(wayPoints);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.MoveFrom(resultPoints);
		}
		finally
		{
		WayPointListCache.Put(resultPoints);
		}
		}
		finally
		{
		WayPointListCache.Put(savedPoints);
		}
		}

		/// <summary>
		/// Exactly one of the single tokens 148, 225 and 118, numbered 0, 1 and 2 in that order.
		/// </summary>
		protected void ParseLiteralAlternatives( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
		savedPoints.MoveFrom(wayPoints);

		WayPointList resultPoints = WayPointListCache.Get();
		try
		{
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 148 }))
		{
		AddWayNode(wayPoints, 0);
		Expect(wayPoints, 148);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 225 }))
		{
		AddWayNode(wayPoints, 1);
		Expect(wayPoints, 225);
		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 118 }))
		{
		AddWayNode(wayPoints, 2);
		Expect(wayPoints, 118);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.MoveFrom(resultPoints);
		}
		finally
		{
		WayPointListCache.Put(resultPoints);
		}
		}
		finally
		{
		WayPointListCache.Put(savedPoints);
		}
		}

		/// <summary>
		/// Optional token 188. The skip path is tagged only when 143 comes next, which is the token
		/// ParseAlternativeWith10Or64 expects after ParseClauseVariantA.
		/// </summary>
		protected void ParseOptionalPairEnd143( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		if (CheckLAToken(skipPoints, new int[] { 143 }))
		{
		AddWayNode(skipPoints, 0);
		}
		if (CheckLAToken(wayPoints, new int[] { 188 }))
		{
		AddWayNode(wayPoints, 1);
		Expect(wayPoints, 188);
		}
		wayPoints.AddFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// One ParseOrderByItem and any number of further ones, or nothing; the skip path is tagged
		/// only before token 182.
		/// </summary>
		protected void ParseOptionalClause182( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		if (CheckLAToken(skipPoints, new int[] { 182 }))
		{
		AddWayNode(skipPoints, 0);
		}
		if (CheckLAToken(wayPoints, new int[] { 64, 118, 132, 143, 10, 148, 225 }))
		{
		// After the first item, ParseRepeatedItemsWith182 gathers any further ones.
		AddWayNode(wayPoints, 1); ParseOrderByItem(wayPoints);
		ParseRepeatedItemsWith182(wayPoints);
		}
		wayPoints.AddFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// Like ParseRepeatedConditionItems, except the zero-item path is tagged only when 182
		/// comes next; the points after each item go into skipPoints under way node 0 whatever
		/// follows.
		/// </summary>
		protected void ParseRepeatedItemsWith182( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		if (CheckLAToken(skipPoints, new int[] { 182 }))
		{
		AddWayNode(skipPoints, 0);
		}
		do
		{
		if (CheckLAToken(wayPoints, new int[] { 64, 118, 132, 143, 10, 148, 225 }))
		{
		AddWayNode(wayPoints, 1);
		ParseOrderByItem(wayPoints);

		ListAddWithWayNode(skipPoints, wayPoints, 0);
		}
		} while( wayPoints.Count != 0 );

		wayPoints.MoveFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// Optional token 19, skipped only when the next token is in the 12-token set that also
		/// opens the ParseSelectAlias branch in ParseOptionalLeadingClauses.
		/// </summary>
		protected void ParseOptionalToken19Tail( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		if (CheckLAToken(skipPoints, new int[] { 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
		{
		AddWayNode(skipPoints, 0);
		}
		if (CheckLAToken(wayPoints, new int[] { 19 }))
		{
		AddWayNode(wayPoints, 1);
		Expect(wayPoints, 19);
		}
		wayPoints.AddFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// Optional ParseExpressionList followed by zero or more groups of token 10 and another
		/// ParseExpressionList. For three lists joined by two 10 tokens, the repeated part records
		/// stopping points after zero, one and two groups.
		/// </summary>
		protected void ParseOptionalBranchClause( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		AddWayNode(skipPoints, 0);

		if (CheckLAToken(wayPoints, new int[] { 74, 6, 321, 45, 197, 256, 109, 154, 140, 39, 153, 318, 49, 11, 273, 293, 41, 69, 239, 263, 179, 7, 255, 152, 282, 302, 25, 36, 72, 4, 319, 284, 269, 177, 40, 313, 249, 8, 191, 5, 198, 278, 75, 162, 322, 281, 238, 43, 1, 73, 2, 156, 108, 176, 274, 3, 317, 60, 57, 323, 150, 264, 71, 174, 38, 78, 113, 312, 106, 259, 160, 70 }))
		{
		AddWayNode(wayPoints, 1);
		ParseExpressionList(wayPoints);
		ParseRepeatedTenItems(wayPoints);
		}
		wayPoints.AddFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// Each pass needs token 10 before the next ParseExpressionList. ParseRepeatedTenItemsAlt
		/// has the same steps.
		/// </summary>
		protected void ParseRepeatedTenItems( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		AddWayNode(skipPoints, 0);

		do
		{
		if (CheckLAToken(wayPoints, new int[] { 10 }))
		{
		AddWayNode(wayPoints, 1);
		Expect(wayPoints, 10);ParseExpressionList(wayPoints);

		ListAddWithWayNode(skipPoints, wayPoints, 0);
		}
		} while( wayPoints.Count != 0 );

		wayPoints.MoveFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// Exactly one of the single tokens 5, 6, 7 and 8, with way node indexes 0 to 3 in that
		/// order.
		/// </summary>
		protected void ParseAlternativeFiveToEight( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
		savedPoints.MoveFrom(wayPoints);

		WayPointList resultPoints = WayPointListCache.Get();
		try
		{
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 5 }))
		{
		AddWayNode(wayPoints, 0);
		Expect(wayPoints, 5);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 6 }))
		{
		AddWayNode(wayPoints, 1);
		Expect(wayPoints, 6);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 7 }))
		{
		AddWayNode(wayPoints, 2);
		Expect(wayPoints, 7);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.CopyFrom(savedPoints);

		if (CheckLAToken(wayPoints, new int[] { 8 }))
		{
		AddWayNode(wayPoints, 3);
		Expect(wayPoints, 8);

		resultPoints.AddFrom(wayPoints);
		}
		wayPoints.MoveFrom(resultPoints);
		}
		finally
		{
		WayPointListCache.Put(resultPoints);
		}
		}
		finally
		{
		WayPointListCache.Put(savedPoints);
		}
		}

		protected void ParseRepeatedTenItemsAlt( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		AddWayNode(skipPoints, 0);

		do
		{
		if (CheckLAToken(wayPoints, new int[] { 10 }))
		{
		AddWayNode(wayPoints, 1);
		Expect(wayPoints, 10);

		ParseExpressionList(wayPoints);

		ListAddWithWayNode(skipPoints, wayPoints, 0);
		}
		} while( wayPoints.Count != 0 );

		wayPoints.MoveFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		/// <summary>
		/// Zero or more groups of token 15 followed by ParseSetItem, gathered into skipPoints the
		/// same way as the other loops here.
		/// </summary>
		protected void ParseRepeatedFifteenItems( WayPointList wayPoints )
		{
			if ( wayPoints.Count == 0 )
				return;

		WayPointList skipPoints = WayPointListCache.Get();
		try
		{
		skipPoints.CopyFrom(wayPoints);

		AddWayNode(skipPoints, 0);

		do
		{
		if (CheckLAToken(wayPoints, new int[] { 15 }))
		{
		AddWayNode(wayPoints, 1);
		Expect(wayPoints, 15);
		ParseSetItem(wayPoints);

		ListAddWithWayNode(skipPoints, wayPoints, 0);
		}
		} while( wayPoints.Count != 0 );

		wayPoints.MoveFrom(skipPoints);
		}
		finally
		{
		WayPointListCache.Put(skipPoints);
		}
		}

		#endregion Methods 
}
