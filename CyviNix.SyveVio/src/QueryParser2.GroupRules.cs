/*
 * Advances a list of parse states through choice rules, optional suffixes and a chain of nested
 * groups. Each rule saves the incoming states in a pooled WayPointList and tries every branch
 * whose token check passes, each on a fresh copy. It records the branch taken with AddWayNode and
 * merges the surviving states back into the same list, so an ambiguous input keeps every matching
 * path instead of one. Choice rules keep only the states of matched branches, while optional rules
 * merge the taken path with a skipped copy. An empty list is a dead end: every rule returns at
 * once, so a branch that ends empty stops all rules called after it on that list.
 */
using Helpers = CyviNix.SyveVio.Helpers;

using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

partial class QueryParser2 : BaseParser
{
	/// <summary>
	/// Chooses among 22 numbered alternatives, 0 to 21. Every alternative whose check passes is
	/// parsed, not just the first, and their states are merged.
	/// </summary>
	protected void ParseWayPointAlternatives(WayPointList outputList)
	{
		// No live state reached this rule; returning before Get leaves the pool untouched and the
		// list empty for the caller.
		if (outputList.Count == 0)
			return;
		// prevList holds the incoming states for the whole method, and the finally returns it to
		// Helpers.WayPointListCache even when Expect or a nested rule throws.
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		prevList.MoveFrom( outputList );
		// newList gathers the states of matched alternatives. It is taken inside the outer try, so
		// prevList still goes back to the pool if this Get or later work fails.
		WayPointList newList = Helpers.WayPointListCache.Get();
		try
		{
			// Reloading from prevList before each check makes every alternative start from the
			// states the method was called with, not from what an earlier alternative left behind.
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {4} ) )
			{
				// AddWayNode tags the states with the alternative number, so the path taken can be
				// told apart later. Numbers follow source order, from 0 here to 21 at the end.
				AddWayNode( outputList, 0 );
				Expect( outputList, 4 );
				// Matched states are appended in alternative order. An alternative whose check
				// fails adds nothing.
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {5} ) )
			{
				AddWayNode( outputList, 1 );
				Expect( outputList, 5 );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {102} ) )
			{
				AddWayNode( outputList, 2 );
				Expect( outputList, 102 );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {100} ) )
			{
				AddWayNode( outputList, 3 );
				Expect( outputList, 100 );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {101} ) )
			{
				AddWayNode( outputList, 4 );
				Expect( outputList, 101 );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {7} ) )
			{
				AddWayNode( outputList, 5 );
				Expect( outputList, 7 );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {6} ) )
			{
				AddWayNode( outputList, 6 );
				Expect( outputList, 6 );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			// Either of two tokens opens alternative 7, and neither is consumed here;
			// ParseSeparatedItems receives the list as it stands.
			if( CheckLAToken( outputList, new int [] {10, 9} ) )
			{
				AddWayNode( outputList, 7 );
				ParseSeparatedItems( outputList );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			// Tokens 175, 116 and 195 also appear in the long set of alternative 12. With one of
			// them next, both that alternative and 8, 9 or 10 can add states to newList.
			if( CheckLAToken( outputList, new int [] {175} ) )
			{
				AddWayNode( outputList, 8 );
				Expect( outputList, 175 );
				ParseSeparatedItems( outputList );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {116} ) )
			{
				AddWayNode( outputList, 9 );
				Expect( outputList, 116 );
				ParseSeparatedItems( outputList );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {195} ) )
			{
				AddWayNode( outputList, 10 );
				Expect( outputList, 195 );
				ParseSeparatedItems( outputList );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			// Token 35 leads to ParseCommaSeparatedList4 without an Expect here, so that rule sees
			// the 35 itself.
			if( CheckLAToken( outputList, new int [] {35} ) )
			{
				AddWayNode( outputList, 11 );
				ParseCommaSeparatedList4( outputList );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			// The long set also contains 35, which alternative 11 checks for. The && puts
			// CheckLANotToken with {35} in front, so alternative 12 runs only when both calls
			// pass.
			if( CheckLANotToken( outputList, new int [] {35} ) && CheckLAToken( outputList, new int [] {191, 200, 252, 63, 186, 174, 196, 169, 260, 207, 223, 263, 218, 188, 166, 259, 116, 179, 122, 228, 267, 170, 253, 240, 142, 203, 124, 175, 251, 224, 171, 126, 144, 229, 3, 258, 189, 254, 147, 206, 242, 261, 130, 29, 220, 195, 192, 74, 165, 227, 222, 64, 73, 187, 149, 194, 244, 131, 128, 172, 256, 226, 146, 262, 27, 257, 68, 158, 238, 197, 75, 157, 28, 249, 2, 205, 230, 235, 184, 183, 161, 193, 199, 247, 208, 239, 150, 234, 162, 204, 176, 35, 163, 181, 151, 155, 201, 177, 125, 178, 237, 232, 143, 167, 145, 245, 185, 156, 26, 250, 219, 30, 180, 221, 225, 173, 159, 164, 264, 160, 265, 255, 182, 266, 154, 241, 231, 246, 202, 168, 236, 209, 67, 148, 190, 248, 243, 141, 233} ) )
			{
				AddWayNode( outputList, 12 );
				ParseWindowItem( outputList );
				ParseSeparatedItems( outputList );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			// Alternatives 13, 15, 16 and 17 consume their token and then call a suffix rule that
			// may read a bracketed part. Alternatives 14 and 18 to 21 consume a single token.
			if( CheckLAToken( outputList, new int [] {268} ) )
			{
				AddWayNode( outputList, 13 );
				Expect( outputList, 268 );
				ParseIndexSuffix( outputList );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {269} ) )
			{
				AddWayNode( outputList, 14 );
				Expect( outputList, 269 );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {270} ) )
			{
				AddWayNode( outputList, 15 );
				Expect( outputList, 270 );
				ParseRankSuffix( outputList );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {271} ) )
			{
				AddWayNode( outputList, 16 );
				Expect( outputList, 271 );
				ParseLengthSuffix( outputList );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {272} ) )
			{
				AddWayNode( outputList, 17 );
				Expect( outputList, 272 );
				ParseBoundSuffix( outputList );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {273} ) )
			{
				AddWayNode( outputList, 18 );
				Expect( outputList, 273 );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {274} ) )
			{
				AddWayNode( outputList, 19 );
				Expect( outputList, 274 );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {275} ) )
			{
				AddWayNode( outputList, 20 );
				Expect( outputList, 275 );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {276} ) )
			{
				AddWayNode( outputList, 21 );
				Expect( outputList, 276 );
				newList.AddFrom( outputList );
			}
		// Only matched states become the result. If no alternative matched, newList is empty and
		// so is outputList, and every later rule on this list returns at once.
		outputList.MoveFrom( newList );
		}
		finally { Helpers.WayPointListCache.Put( newList ); }
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}

	/// <summary>
	/// Optional suffix: the result holds both the states that skip it, tagged 0, and the states
	/// that read 42, 4 and 43, tagged 1.
	/// </summary>
	protected void ParseIndexSuffix(WayPointList outputList)
	{
		if (outputList.Count == 0)
			return;
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		// prevList is a copy rather than a move because outputList itself carries on into the
		// taken branch, while prevList keeps the skip path.
		prevList.CopyFrom( outputList );
		// Tagging node 0 on the copy before any check records the skip path unconditionally,
		// whether or not the suffix is present.
		AddWayNode( prevList, 0 );
			if( CheckLAToken( outputList, new int [] {42} ) )
		{
				AddWayNode( outputList, 1 );
				// Example: with 42 next, the taken branch expects 42, then 4, then 43 in that
				// order. The node-0 copy is left with the 42 unread.
				Expect( outputList, 42 );
				Expect( outputList, 4 );
				Expect( outputList, 43 );
		}
		// Adding prevList after the branch yields the taken states followed by the skip states.
		outputList.AddFrom( prevList );
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}

	/// <summary>
	/// Same shape and tokens as ParseIndexSuffix: an unconditional node-0 skip copy, plus an
	/// optional 42, 4, 43 branch tagged 1.
	/// </summary>
	protected void ParseRankSuffix(WayPointList outputList)
	{
		if (outputList.Count == 0)
			return;
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		prevList.CopyFrom( outputList );
		AddWayNode( prevList, 0 );
			if( CheckLAToken( outputList, new int [] {42} ) )
		{
				AddWayNode( outputList, 1 );
				Expect( outputList, 42 );
				Expect( outputList, 4 );
				Expect( outputList, 43 );
		}
		outputList.AddFrom( prevList );
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}

	/// <summary>
	/// Same shape and tokens as ParseIndexSuffix; only the caller, alternative 16 of
	/// ParseWayPointAlternatives, differs.
	/// </summary>
	protected void ParseLengthSuffix(WayPointList outputList)
	{
		if (outputList.Count == 0)
			return;
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		prevList.CopyFrom( outputList );
		AddWayNode( prevList, 0 );
			if( CheckLAToken( outputList, new int [] {42} ) )
		{
				AddWayNode( outputList, 1 );
				Expect( outputList, 42 );
				Expect( outputList, 4 );
				Expect( outputList, 43 );
		}
		outputList.AddFrom( prevList );
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}

	/// <summary>
	/// Same shape and tokens as ParseIndexSuffix, reached from alternative 17 of
	/// ParseWayPointAlternatives.
	/// </summary>
	protected void ParseBoundSuffix(WayPointList outputList)
	{
		if (outputList.Count == 0)
			return;
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		prevList.CopyFrom( outputList );
		AddWayNode( prevList, 0 );
			if( CheckLAToken( outputList, new int [] {42} ) )
		{
				AddWayNode( outputList, 1 );
				Expect( outputList, 42 );
				Expect( outputList, 4 );
				Expect( outputList, 43 );
		}
		outputList.AddFrom( prevList );
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}
	/// <summary>
	/// Optional group that reads ParseSecondaryGroup, an identifier operand and a closing 118.
	/// Unlike the suffix rules, the skip copy gets node 0 only when its own check passes.
	/// </summary>
	protected void ParseRepeatedGroup(WayPointList outputList)
	{
		if (outputList.Count == 0)
			return;
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		prevList.CopyFrom( outputList );
			// The set for the skip copy lacks 118, while the branch set below includes it.
			// Example: with 118 next, the branch is entered and tagged 1, but the skip copy gets
			// no node 0 and is still merged back at the end.
			if( CheckLAToken( prevList, new int [] {252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233} ) )
		{
				AddWayNode( prevList, 0 );
		}
			if( CheckLAToken( outputList, new int [] {252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233} ) )
		{
				AddWayNode( outputList, 1 );
				// Order matters: first the nested group, then the operand, then the Expect for 118
				// that closes this level. Each inner group rule that takes its branch also ends
				// with its own Expect for 118.
				ParseSecondaryGroup( outputList );
				ParseIdentifierOperand( outputList );
				Expect( outputList, 118 );
		}
		// The skip copy follows the taken states, so when the group is absent its states carry on
		// past this rule without any Expect.
		outputList.AddFrom( prevList );
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}

	/// <summary>
	/// Second level of the group chain, with the same optional shape as ParseRepeatedGroup. Its
	/// branch runs ParseTertiaryGroup, then ParseTrailingGroup, then a closing 118.
	/// </summary>
	protected void ParseSecondaryGroup(WayPointList outputList)
	{
		if (outputList.Count == 0)
			return;
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		prevList.CopyFrom( outputList );
			if( CheckLAToken( prevList, new int [] {252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233} ) )
		{
				AddWayNode( prevList, 0 );
		}
			if( CheckLAToken( outputList, new int [] {252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233} ) )
		{
				AddWayNode( outputList, 1 );
				ParseTertiaryGroup( outputList );
				ParseTrailingGroup( outputList );
				Expect( outputList, 118 );
		}
		outputList.AddFrom( prevList );
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}

	/// <summary>
	/// Here both checks include 118, so with 118 next the skip copy is tagged 0 and the branch is
	/// entered too. The branch runs ParseNestedGroup, then ParseOptionalGroup2, then Expect 118.
	/// </summary>
	protected void ParseTertiaryGroup(WayPointList outputList)
	{
		if (outputList.Count == 0)
			return;
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		prevList.CopyFrom( outputList );
			if( CheckLAToken( prevList, new int [] {252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233} ) )
		{
				AddWayNode( prevList, 0 );
		}
			if( CheckLAToken( outputList, new int [] {252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233} ) )
		{
				AddWayNode( outputList, 1 );
				ParseNestedGroup( outputList );
				ParseOptionalGroup2( outputList );
				Expect( outputList, 118 );
		}
		outputList.AddFrom( prevList );
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}

	/// <summary>
	/// Innermost optional group of the chain. The branch runs ParseGroupTail and then closes with
	/// 118; both checks include 118, as in ParseTertiaryGroup.
	/// </summary>
	protected void ParseNestedGroup(WayPointList outputList)
	{
		if (outputList.Count == 0)
			return;
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		prevList.CopyFrom( outputList );
			if( CheckLAToken( prevList, new int [] {252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233} ) )
		{
				AddWayNode( prevList, 0 );
		}
			if( CheckLAToken( outputList, new int [] {252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233} ) )
		{
				AddWayNode( outputList, 1 );
				ParseGroupTail( outputList );
				Expect( outputList, 118 );
		}
		outputList.AddFrom( prevList );
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}

	/// <summary>
	/// Two-way choice. Alternative 0 reads an identifier operand. Alternative 1 consumes nothing,
	/// leaving the 118 for the Expect in the calling group rule.
	/// </summary>
	protected void ParseGroupTail(WayPointList outputList)
	{
		if (outputList.Count == 0)
			return;
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		// The incoming states are kept in prevList so each of the two alternatives below restarts
		// from them.
		prevList.MoveFrom( outputList );
		WayPointList newList = Helpers.WayPointListCache.Get();
		try
		{
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233} ) )
			{
				AddWayNode( outputList, 0 );
				ParseIdentifierOperand( outputList );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			// Example: with 118 next, only this branch matches, because the set above lacks 118.
			// Its states gain node 1, and the caller's Expect then consumes the 118.
			if( CheckLAToken( outputList, new int [] {118} ) )
			{
				AddWayNode( outputList, 1 );
				newList.AddFrom( outputList );
			}
		// An empty newList here empties outputList, and the caller's Expect(118) then runs on an
		// empty list.
		outputList.MoveFrom( newList );
		}
		finally { Helpers.WayPointListCache.Put( newList ); }
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}

	/// <summary>
	/// Same two alternatives and token sets as ParseGroupTail; called from ParseTertiaryGroup
	/// before its closing 118.
	/// </summary>
	protected void ParseOptionalGroup2(WayPointList outputList)
	{
		if (outputList.Count == 0)
			return;
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		prevList.MoveFrom( outputList );
		WayPointList newList = Helpers.WayPointListCache.Get();
		try
		{
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233} ) )
			{
				AddWayNode( outputList, 0 );
				ParseIdentifierOperand( outputList );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {118} ) )
			{
				AddWayNode( outputList, 1 );
				newList.AddFrom( outputList );
			}
		outputList.MoveFrom( newList );
		}
		finally { Helpers.WayPointListCache.Put( newList ); }
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}

	/// <summary>
	/// Same two alternatives and token sets as ParseGroupTail; called from ParseSecondaryGroup
	/// ahead of that rule's closing 118.
	/// </summary>
	protected void ParseTrailingGroup(WayPointList outputList)
	{
		if (outputList.Count == 0)
			return;
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		prevList.MoveFrom( outputList );
		WayPointList newList = Helpers.WayPointListCache.Get();
		try
		{
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233} ) )
			{
				AddWayNode( outputList, 0 );
				ParseIdentifierOperand( outputList );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {118} ) )
			{
				AddWayNode( outputList, 1 );
				newList.AddFrom( outputList );
			}
		outputList.MoveFrom( newList );
		}
		finally { Helpers.WayPointListCache.Put( newList ); }
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}
	/// <summary>
	/// Alternative 0 reads a literal for 150, 90 or 89, and alternative 1 reads a function operand.
	/// Token 150 is also in alternative 1's set, so with 150 next both branches run and both sets
	/// of states are kept, literal ones first.
	/// </summary>
	protected void ParseSignedTerm(WayPointList outputList)
	{
		if (outputList.Count == 0)
			return;
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		prevList.MoveFrom( outputList );
		WayPointList newList = Helpers.WayPointListCache.Get();
		try
		{
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {150, 90, 89} ) )
			{
				AddWayNode( outputList, 0 );
				ParseLiteralValue( outputList );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233} ) )
			{
				AddWayNode( outputList, 1 );
				ParseFunctionOperand( outputList );
				newList.AddFrom( outputList );
			}
		outputList.MoveFrom( newList );
		}
		finally { Helpers.WayPointListCache.Put( newList ); }
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}
	/// <summary>
	/// Alternative 0 consumes 83 alone. Alternative 1 runs the operand list, the filter operand and
	/// the optional term with suffix. Its large set contains 83 too, so an 83 next produces states
	/// down both paths.
	/// </summary>
	protected void ParseExpressionTail(WayPointList outputList)
	{
		if (outputList.Count == 0)
			return;
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		prevList.MoveFrom( outputList );
		WayPointList newList = Helpers.WayPointListCache.Get();
		try
		{
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {83} ) )
			{
				AddWayNode( outputList, 0 );
				Expect( outputList, 83 );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {190, 201, 96, 188, 47, 242, 141, 57, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 43, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 160, 193, 119, 124, 241, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 275, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 81, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258} ) )
			{
				AddWayNode( outputList, 1 );
				// These three rules run in sequence on the same list. An empty result from one
				// makes the rest return at once, and that branch then adds nothing to newList.
				ParseOperandList( outputList );
				ParseFilterOperand( outputList );
				ParseOptionalTermAndSuffix( outputList );
				newList.AddFrom( outputList );
			}
		outputList.MoveFrom( newList );
		}
		finally { Helpers.WayPointListCache.Put( newList ); }
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}
	/// <summary>
	/// Optional prefix for the second alternative of ParseExpressionTail. When 81 or 57 passes the
	/// check, the branch is tagged 1 and handed to ParseOptionalKeyword; the skip copy is merged
	/// back in either case.
	/// </summary>
	protected void ParseOperandList(WayPointList outputList)
	{
		if (outputList.Count == 0)
			return;
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		prevList.CopyFrom( outputList );
			// Example: this set lacks 57 and 81, the two tokens that open the branch below. With
			// either next, the skip copy gets no node 0 but is still added at the end.
			if( CheckLAToken( prevList, new int [] {190, 201, 96, 188, 47, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 43, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258} ) )
		{
				AddWayNode( prevList, 0 );
		}
			if( CheckLAToken( outputList, new int [] {81, 57} ) )
		{
				AddWayNode( outputList, 1 );
				ParseOptionalKeyword( outputList );
		}
		outputList.AddFrom( prevList );
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}

	/// <summary>
	/// Chooses token 57 as alternative 0 or 81 as alternative 1 and consumes it. The two checks
	/// share no token.
	/// </summary>
	protected void ParseOptionalKeyword(WayPointList outputList)
	{
		if (outputList.Count == 0)
			return;
		WayPointList prevList = Helpers.WayPointListCache.Get();
		try
		{
		prevList.MoveFrom( outputList );
		WayPointList newList = Helpers.WayPointListCache.Get();
		try
		{
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {57} ) )
			{
				AddWayNode( outputList, 0 );
				Expect( outputList, 57 );
				newList.AddFrom( outputList );
			}
			outputList.CopyFrom( prevList );
			if( CheckLAToken( outputList, new int [] {81} ) )
			{
				AddWayNode( outputList, 1 );
				Expect( outputList, 81 );
				newList.AddFrom( outputList );
			}
		// If neither check passed, newList is empty and outputList ends empty, stopping the rest
		// of ParseExpressionTail's second alternative.
		outputList.MoveFrom( newList );
		}
		finally { Helpers.WayPointListCache.Put( newList ); }
		}
		finally { Helpers.WayPointListCache.Put( prevList ); }
	}
}
}
