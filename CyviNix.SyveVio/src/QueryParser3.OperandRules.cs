/*
 * Implements grammar rules for operands, predicates and statement forms. Each rule is a method
 * that advances a whole set of parse positions (a WayPointList) instead of a single cursor.
 * Alternation rules park the incoming set in start, rerun each alternative from it when
 * CheckLAToken accepts that alternative's lookahead set, tag the path with AddWayNode and the
 * branch index, and gather survivors in result, so several branches can stay alive at once.
 * Optional parts keep a skipped copy tagged 0 beside the taken path tagged 1 and merge the two
 * afterwards; repetitions loop until no way is left. Scratch lists come from WayPointListCache and
 * go back in finally blocks, so every Get is paired with a Put even when a nested parse throws.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryParser3 : BaseParser
{
	/// <summary>
	/// Two alternatives: branch 0 runs ParseTerm for ways whose lookahead is in the long set, and
	/// branch 1 records a node for token 174 with no Expect after it, so that token is not consumed
	/// in this method.
	/// </summary>
	protected void ParseBitwiseOperand( WayPointList ways )
	{
		// With no live ways there is nothing to extend, and returning here also skips the cache
		// Get and Put.
		if ( ways.Count == 0 )
		{
			return;
		}
		// start is pooled scratch space; the Put in the outer finally returns it whether or not a
		// nested parse throws.
		WayPointList start = WayPointListCache.Get();
		try
		{
			// The incoming ways are parked in start so that each alternative below can be replayed
			// from the same positions.
			start.MoveFrom(ways);
			WayPointList result = WayPointListCache.Get();
			try
			{
				// ways is reloaded from start before every alternative; without this, the second
				// alternative would begin from positions already advanced by the first.
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 } ))
				{
					AddWayNode( ways, 0 );
					ParseTerm( ways );
					// result only accumulates. Alternatives are not exclusive, so ways from
					// several branches can sit in result side by side.
					result.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 174 } ))
				{
					AddWayNode( ways, 1 );
					result.AddFrom(ways);
				}
				// The caller gets back only what the branches produced, pooled in result; start is
				// no longer needed.
				ways.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Same token sets and branch layout as ParseBitwiseOperand: a term under branch 0, or branch 1
	/// on token 174 with nothing consumed here.
	/// </summary>
	protected void ParseShiftOperand( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(ways);
			WayPointList result = WayPointListCache.Get();
			try
			{
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 } ))
				{
					AddWayNode( ways, 0 );
					ParseTerm( ways );
					result.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 174 } ))
				{
					AddWayNode( ways, 1 );
					result.AddFrom(ways);
				}
				ways.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Three alternatives: a term, or one of the single tokens 175 or 176. Each single token is
	/// consumed by Expect after its branch node is recorded.
	/// </summary>
	protected void ParseComparisonOperand( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(ways);
			WayPointList result = WayPointListCache.Get();
			try
			{
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 } ))
				{
					AddWayNode( ways, 0 );
					ParseTerm( ways );
					result.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 175 } ))
				{
					AddWayNode( ways, 1 );
					Expect( ways, 175 );
					result.AddFrom(ways);
				}
				// Resetting from start again matters here too, because branch 1 has just run
				// Expect on ways.
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 176 } ))
				{
					AddWayNode( ways, 2 );
					Expect( ways, 176 );
					result.AddFrom(ways);
				}
				ways.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Branch 0 consumes token 90 alone. Branch 1 accepts a much wider lookahead set and runs
	/// ParseTermSuffix and then ParseHavingPart, in that order.
	/// </summary>
	protected void ParseParenthesizedExpression( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(ways);
			WayPointList result = WayPointListCache.Get();
			try
			{
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 90 } ))
				{
					AddWayNode( ways, 0 );
					Expect( ways, 90 );
					result.AddFrom(ways);
				}
				ways.CopyFrom(start);
				// This set includes 34 and 40, the tokens ParseTermSuffix reacts to, so ways that
				// open a bracket pair reach this branch.
				if ( CheckLAToken( ways, new int[] { 63, 134, 105, 167, 75, 49, 94, 6, 204, 131, 40, 174, 52, 85, 65, 34, 67, 158, 176, 7, 214, 166, 210, 177, 153, 5, 148, 14, 99, 160, 211, 206, 207, 179, 9, 147, 70, 157, 57, 159, 100, 141, 55, 165, 28, 190, 175, 161, 180, 178, 11, 183, 59, 187, 27, 3, 12, 194, 2, 152, 101, 93, 4, 53, 199, 98, 212, 197, 171, 54, 193, 76, 191, 103, 64, 185, 202, 15, 192, 203, 13, 8, 188, 205, 209, 186, 162, 200, 84, 60, 216, 10, 213, 215, 208, 69, 68, 195, 142, 181, 196, 184, 66, 16, 106, 198, 156, 47, 163, 50, 51, 155, 201, 189, 164, 78, 17, 182, 58 } ))
				{
					AddWayNode( ways, 1 );
					ParseTermSuffix( ways );
					ParseHavingPart( ways );
					result.AddFrom(ways);
				}
				ways.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// An optional bracket pair. Ways that may go without it are copied into skipped and tagged 0;
	/// ways with 34 or 40 ahead are tagged 1 and parsed through ParseBracketPair; both groups are
	/// merged at the end.
	/// </summary>
	protected void ParseTermSuffix( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			// This is a copy and not a move, because ways itself must still be tested against the
			// optional part's own lookahead.
			skipped.CopyFrom(ways);
			// The skip set contains neither 34 nor 40, so a lookahead that opens the bracket pair
			// never also counts as skipping it.
			if ( CheckLAToken( skipped, new int[] { 63, 134, 105, 167, 75, 49, 94, 6, 204, 131, 159, 174, 52, 85, 65, 9, 67, 158, 183, 7, 214, 166, 210, 177, 153, 5, 148, 14, 99, 160, 211, 206, 207, 179, 147, 70, 157, 57, 100, 141, 55, 165, 190, 175, 161, 180, 178, 11, 184, 59, 187, 27, 3, 12, 194, 2, 152, 101, 93, 4, 53, 199, 98, 212, 197, 171, 54, 193, 76, 191, 28, 64, 185, 202, 15, 192, 203, 13, 8, 188, 205, 209, 186, 162, 200, 84, 60, 216, 10, 213, 215, 208, 69, 68, 195, 142, 176, 181, 196, 103, 66, 16, 106, 198, 156, 47, 163, 50, 51, 155, 201, 189, 164, 78, 17, 182, 58 } ))
			{
				AddWayNode( skipped, 0 );
			}
			if ( CheckLAToken( ways, new int[] { 34, 40 } ))
			{
				AddWayNode( ways, 1 );
				ParseBracketPair( ways );
			}
			// Appending skipped puts both outcomes, taken and skipped, into the one list the
			// caller receives.
			ways.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Accepts a single token: 34 under branch 0 or 40 under branch 1.
	/// </summary>
	protected void ParseBracketPair( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(ways);
			WayPointList result = WayPointListCache.Get();
			try
			{
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 34 } ))
				{
					AddWayNode( ways, 0 );
					Expect( ways, 34 );
					result.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 40 } ))
				{
					AddWayNode( ways, 1 );
					Expect( ways, 40 );
					result.AddFrom(ways);
				}
				ways.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// An optional fixed sequence, taken on token 95: 95, 45, 27, a ParseListClause, then 28.
	/// Lookahead 96 lets a way skip the whole sequence.
	/// </summary>
	protected void ParseCallWithArguments( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(ways);
			if ( CheckLAToken( skipped, new int[] { 96 } ))
			{
				AddWayNode( skipped, 0 );
			}
			if ( CheckLAToken( ways, new int[] { 95 } ))
			{
				AddWayNode( ways, 1 );
				Expect( ways, 95 );
				Expect( ways, 45 );
				Expect( ways, 27 );
				// The list clause sits between the 27 and 28 tokens; a way that fails inside it
				// does not reach the closing Expect.
				ParseListClause( ways );
				Expect( ways, 28 );
			}
			ways.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// An optional part opened by 97: it expects 97 and 30, then a value, then any further
	/// comma-led values from ParseCommaSeparatedList. Ways with 29 or 28 ahead may skip it.
	/// </summary>
	protected void ParseSubscriptChain( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(ways);
			if ( CheckLAToken( skipped, new int[] { 29, 28 } ))
			{
				AddWayNode( skipped, 0 );
			}
			if ( CheckLAToken( ways, new int[] { 97 } ))
			{
				AddWayNode( ways, 1 );
				Expect( ways, 97 );
				Expect( ways, 30 );
				ParseValue( ways );
				ParseCommaSeparatedList( ways );
			}
			ways.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Zero or more repetitions of token 25 followed by a value. skipped starts with the ways
	/// allowed to stop at once, and ListAddWithWayNode feeds it the ways after each finished
	/// repetition, so every repetition count stays a candidate.
	/// </summary>
	protected void ParseCommaSeparatedList( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(ways);
			if ( CheckLAToken( skipped, new int[] { 29, 28 } ))
			{
				AddWayNode( skipped, 0 );
			}
			// Each pass tries one more repetition on the ways still alive. The loop stops only
			// once ways is empty, so it relies on the checks and parse calls leaving no way behind
			// when no further 25 follows. For input with two comma-value pairs, the body completes
			// twice and skipped is fed after each pass.
			do
			{
				if ( CheckLAToken( ways, new int[] { 25 } ))
				{
					AddWayNode( ways, 1 );
					Expect( ways, 25 );
					ParseValue( ways );
					ListAddWithWayNode( skipped, ways, 0 );
				}
			}
			while ( ways.Count != 0 );
			// The collected exit points replace the now-empty ways for the caller.
			ways.MoveFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// An optional ParseListClause entered on lookahead 29, with no Expect before the call; ways
	/// with 28 ahead may skip it.
	/// </summary>
	protected void ParseParenthesizedSuffix( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(ways);
			if ( CheckLAToken( skipped, new int[] { 28 } ))
			{
				AddWayNode( skipped, 0 );
			}
			if ( CheckLAToken( ways, new int[] { 29 } ))
			{
				AddWayNode( ways, 1 );
				ParseListClause( ways );
			}
			ways.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Two forms of the predicate. Branch 0 starts with a value: value, 172, value, 168, value,
	/// then more ranges from ParseBetweenRanges. Branch 1 starts at 172 itself, takes its first
	/// bound from ParseCombinedItem, then 168, a value and ParseBetweenRangesAlternate.
	/// </summary>
	protected void ParseBetweenPredicate( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(ways);
			WayPointList result = WayPointListCache.Get();
			try
			{
				ways.CopyFrom(start);
				// This set does not contain 172, so a way with 172 ahead can only take branch 1.
				if ( CheckLAToken( ways, new int[] { 63, 134, 105, 167, 75, 49, 94, 6, 204, 131, 159, 174, 52, 85, 65, 9, 67, 158, 183, 7, 214, 166, 210, 177, 153, 5, 148, 14, 99, 160, 211, 206, 207, 179, 147, 70, 157, 57, 100, 141, 55, 165, 190, 175, 161, 180, 178, 11, 184, 59, 187, 27, 3, 12, 194, 2, 152, 101, 93, 4, 53, 199, 98, 212, 197, 171, 54, 193, 76, 191, 64, 185, 202, 15, 192, 203, 13, 8, 188, 205, 209, 186, 162, 200, 84, 60, 216, 10, 213, 215, 208, 69, 68, 195, 142, 176, 181, 196, 103, 66, 16, 106, 198, 156, 47, 163, 50, 51, 155, 201, 189, 164, 78, 17, 182, 58 } ))
				{
					AddWayNode( ways, 0 );
					ParseValue( ways );
					Expect( ways, 172 );
					ParseValue( ways );
					Expect( ways, 168 );
					ParseValue( ways );
					// The ranges loop runs only on ways that got through all three values and both
					// tokens above.
					ParseBetweenRanges( ways );
					result.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 172 } ))
				{
					AddWayNode( ways, 1 );
					Expect( ways, 172 );
					ParseCombinedItem( ways );
					Expect( ways, 168 );
					ParseValue( ways );
					ParseBetweenRangesAlternate( ways );
					result.AddFrom(ways);
				}
				ways.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Zero or more further groups of 172, value, 168, value. Ways with 173 or 169 ahead may stop,
	/// and each finished group is added to skipped as another exit point.
	/// </summary>
	protected void ParseBetweenRanges( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(ways);
			if ( CheckLAToken( skipped, new int[] { 173, 169 } ))
			{
				AddWayNode( skipped, 0 );
			}
			do
			{
				if ( CheckLAToken( ways, new int[] { 172 } ))
				{
					AddWayNode( ways, 1 );
					Expect( ways, 172 );
					ParseValue( ways );
					Expect( ways, 168 );
					ParseValue( ways );
					ListAddWithWayNode( skipped, ways, 0 );
				}
			}
			while ( ways.Count != 0 );
			ways.MoveFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// The same loop as ParseBetweenRanges with the same stop tokens 173 and 169, except that the
	/// first bound of each group comes from ParseCombinedItem instead of ParseValue.
	/// </summary>
	protected void ParseBetweenRangesAlternate( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(ways);
			if ( CheckLAToken( skipped, new int[] { 173, 169 } ))
			{
				AddWayNode( skipped, 0 );
			}
			do
			{
				if ( CheckLAToken( ways, new int[] { 172 } ))
				{
					AddWayNode( ways, 1 );
					Expect( ways, 172 );
					ParseCombinedItem( ways );
					Expect( ways, 168 );
					ParseValue( ways );
					ListAddWithWayNode( skipped, ways, 0 );
				}
			}
			while ( ways.Count != 0 );
			ways.MoveFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// An optional token 169 followed by a value; lookahead 173 allows the tail to be skipped.
	/// </summary>
	protected void ParseLogicalOrTail( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(ways);
			if ( CheckLAToken( skipped, new int[] { 173 } ))
			{
				AddWayNode( skipped, 0 );
			}
			if ( CheckLAToken( ways, new int[] { 169 } ))
			{
				AddWayNode( ways, 1 );
				Expect( ways, 169 );
				ParseValue( ways );
			}
			ways.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Same shape as ParseLogicalOrTail, but the skip lookahead is 170 instead of 173.
	/// </summary>
	protected void ParseLogicalAndTail( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(ways);
			if ( CheckLAToken( skipped, new int[] { 170 } ))
			{
				AddWayNode( skipped, 0 );
			}
			if ( CheckLAToken( ways, new int[] { 169 } ))
			{
				AddWayNode( ways, 1 );
				Expect( ways, 169 );
				ParseValue( ways );
			}
			ways.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// An optional pair, token 25 then token 2, taken on 25; ways with 28 ahead may skip it.
	/// </summary>
	protected void ParseDotTypedName( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(ways);
			if ( CheckLAToken( skipped, new int[] { 28 } ))
			{
				AddWayNode( skipped, 0 );
			}
			if ( CheckLAToken( ways, new int[] { 25 } ))
			{
				AddWayNode( ways, 1 );
				Expect( ways, 25 );
				Expect( ways, 2 );
			}
			ways.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Exactly one of the tokens 99, 100 or 101, recorded as branch 0, 1 or 2 respectively.
	/// </summary>
	protected void ParseJoinKeyword( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(ways);
			WayPointList result = WayPointListCache.Get();
			try
			{
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 99 } ))
				{
					AddWayNode( ways, 0 );
					Expect( ways, 99 );
					result.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 100 } ))
				{
					AddWayNode( ways, 1 );
					Expect( ways, 100 );
					result.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 101 } ))
				{
					AddWayNode( ways, 2 );
					Expect( ways, 101 );
					result.AddFrom(ways);
				}
				ways.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// An optional single token 104; lookahead 105 lets a way skip it.
	/// </summary>
	protected void ParseNullTest( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(ways);
			if ( CheckLAToken( skipped, new int[] { 105 } ))
			{
				AddWayNode( skipped, 0 );
			}
			if ( CheckLAToken( ways, new int[] { 104 } ))
			{
				AddWayNode( ways, 1 );
				Expect( ways, 104 );
			}
			ways.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Both alternatives test the same lookahead set, so every way that passes runs through
	/// ParseHavingClause as branch 0 and through ParseTerm as branch 1. result keeps the survivors
	/// of both, and later tokens decide between them. With one incoming way, result can hold ways
	/// from both branches if both parses leave it alive.
	/// </summary>
	protected void ParseSelectItem( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(ways);
			WayPointList result = WayPointListCache.Get();
			try
			{
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 } ))
				{
					AddWayNode( ways, 0 );
					ParseHavingClause( ways );
					result.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 } ))
				{
					AddWayNode( ways, 1 );
					ParseTerm( ways );
					result.AddFrom(ways);
				}
				ways.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// A repetition of a term followed by token 174. The skip check and the loop test use the same
	/// set, so a way can both stop here and start another term, and both outcomes are kept.
	/// </summary>
	protected void ParseExpressionChain( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(ways);
			if ( CheckLAToken( skipped, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 } ))
			{
				AddWayNode( skipped, 0 );
			}
			do
			{
				if ( CheckLAToken( ways, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 } ))
				{
					AddWayNode( ways, 1 );
					ParseTerm( ways );
					// Each term must be closed by 174 before its ways count as an exit point in
					// skipped.
					Expect( ways, 174 );
					ListAddWithWayNode( skipped, ways, 0 );
				}
			}
			while ( ways.Count != 0 );
			ways.MoveFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Either a query (branch 0) or a statement kind (branch 1). The two sets share tokens 134,
	/// 131, 63 and 69, so ways with those lookaheads run both parses.
	/// </summary>
	protected void ParseStatementBody( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(ways);
			WayPointList result = WayPointListCache.Get();
			try
			{
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 } ))
				{
					AddWayNode( ways, 0 );
					ParseQuery( ways );
					result.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 139, 138, 109, 121, 137, 134, 128, 108, 131, 135, 132, 118, 130, 117, 112, 140, 125, 120, 111, 107, 129, 114, 123, 63, 122, 110, 127, 133, 115, 119, 116, 113, 69, 126 } ))
				{
					AddWayNode( ways, 1 );
					ParseStatementKind( ways );
					result.AddFrom(ways);
				}
				ways.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Three statement forms: branch 0 is ParseArithmeticOperator alone, branch 1 is
	/// ParseLiteralOrPrefix then ParseParenthesizedGroup, and branch 2 is ParseSortDirection2 then
	/// ParseParenthesizedList.
	/// </summary>
	protected void ParseStatementKind( WayPointList ways )
	{
		if ( ways.Count == 0 )
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(ways);
			WayPointList result = WayPointListCache.Get();
			try
			{
				ways.CopyFrom(start);
				if ( CheckLAToken( ways, new int[] { 127, 113, 110, 109, 116, 123, 63, 118, 114, 115, 128, 125, 119, 121, 111, 107, 122, 129, 117, 126, 112, 120, 108 } ))
				{
					AddWayNode( ways, 0 );
					ParseArithmeticOperator( ways );
					result.AddFrom(ways);
				}
				ways.CopyFrom(start);
				// Token 120 appears in both this set and branch 0's set, so a way with 120 ahead
				// follows both branches.
				if ( CheckLAToken( ways, new int[] { 131, 132, 120, 135, 134, 69, 130, 133, 137 } ))
				{
					AddWayNode( ways, 1 );
					ParseLiteralOrPrefix( ways );
					ParseParenthesizedGroup( ways );
					result.AddFrom(ways);
				}
				ways.CopyFrom(start);
				// Branch 2's set shares no token with the other two sets, so lookaheads 138, 139
				// and 140 lead here alone.
				if ( CheckLAToken( ways, new int[] { 138, 139, 140 } ))
				{
					AddWayNode( ways, 2 );
					ParseSortDirection2( ways );
					ParseParenthesizedList( ways );
					result.AddFrom(ways);
				}
				ways.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
}
}
