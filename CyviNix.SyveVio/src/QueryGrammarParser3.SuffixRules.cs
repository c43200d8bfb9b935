/*
 * Grammar rules that advance a whole set of candidate parse paths at once, not one token position.
 * Each method takes a WayPointList and returns at once when it is empty. It leaves in the list
 * only the paths that survive the rule, with AddWayNode tagging them by the branch index passed to
 * it. Optional rules union a copied "skip" set with the consuming set, choice rules run each
 * branch on a fresh copy of the saved input and merge the results, and repetition rules loop until
 * no path is left. Scratch lists come from WayPointListCache and go back to it in finally blocks,
 * even when parsing throws.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser3 : BaseParser
{
	protected void ParsePrefixedTerm(WayPointList ways)
	{
		// An empty list means no live path, so there is nothing to check or advance.
		if (ways.Count == 0)
			return;

		// Pooled scratch list; the finally block below must return it on every exit path.
		var backup = WayPointListCache.Get();
		try
		{
		// The copy lets the skip branch survive on its own, whatever the consuming branch does to
		// ways.
		backup.CopyFrom(ways);

		// CheckLAToken drops paths whose lookahead is not listed, so only paths at 155 keep the
		// empty branch, tagged 0.
		if (CheckLAToken(backup, new int[] { 155 }))
			AddWayNode(backup, 0);

		// Paths at any token of this start set are tagged 1 and go on to consume one atom.
		if (CheckLAToken(ways, new int[] { 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294 }))
		{
			AddWayNode(ways, 1);
			ParseWayPointAtom(ways);
		}

		// The result is the union, so a path at 155 comes back unconsumed as branch 0 and a path
		// at an atom start comes back past the atom as branch 1.
		ways.AddFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Three-way choice: an empty branch, the single token 118, or 146 followed by an optional 23.
	/// </summary>
	protected void ParseTrailingSuffix(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		// MoveFrom hands every incoming path to backup, so each branch below can start from the
		// same saved state through CopyFrom.
		backup.MoveFrom(ways);
		// Second pooled list, with its own try block, so both lists are returned even if a branch
		// throws.
		var merged = WayPointListCache.Get();
		try
		{
		ways.CopyFrom(backup);
		// Branch 0 consumes nothing and is taken only when the next token is one of these four.
		if (CheckLAToken(ways, new int[] { 149, 132, 148, 147 }))
		{
			AddWayNode(ways, 0);
			merged.AddFrom(ways);
		}

		ways.CopyFrom(backup);
		if (CheckLAToken(ways, new int[] { 118 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 118);
			merged.AddFrom(ways);
		}

		ways.CopyFrom(backup);
		if (CheckLAToken(ways, new int[] { 146 }))
		{
			AddWayNode(ways, 2);
			Expect(ways, 146);
			// After 146, the tail may read 23 or leave the path as it is.
			ParseOptionalSemicolonTail(ways);

			merged.AddFrom(ways);
		}

		// A path that matched no branch was filtered out of every copy, so it is missing from
		// merged and from the result.
		ways.MoveFrom(merged);
	}
	finally
	{
		WayPointListCache.Put(merged);
	}
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Optional 23; the skip check uses the same four tokens that ParseTrailingSuffix accepts for
	/// its empty branch.
	/// </summary>
	protected void ParseOptionalSemicolonTail(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.CopyFrom(ways);

		if (CheckLAToken(backup, new int[] { 149, 132, 148, 147 }))
			AddWayNode(backup, 0);

		if (CheckLAToken(ways, new int[] { 23 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 23);
		}

		ways.AddFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Two-way choice: nothing when the lookahead is 132 or 149, or a sign token followed by a
	/// required 90.
	/// </summary>
	protected void ParseIndexedSuffix(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		// All paths move into backup, and ways is rebuilt from it before each branch.
		backup.MoveFrom(ways);
		var merged = WayPointListCache.Get();
		try
		{
		ways.CopyFrom(backup);
		if (CheckLAToken(ways, new int[] { 132, 149 }))
		{
			AddWayNode(ways, 0);
			merged.AddFrom(ways);
		}

		ways.CopyFrom(backup);
		if (CheckLAToken(ways, new int[] { 148, 147 }))
		{
			AddWayNode(ways, 1);
			// The sign choice consumes 147 or 148, and token 90 must come next.
			ParseSignChoice(ways);
			Expect(ways, 90);
			merged.AddFrom(ways);
		}

		ways.MoveFrom(merged);
	}
	finally
	{
		WayPointListCache.Put(merged);
	}
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Example: with one incoming path at 147 and one at 148, the first branch keeps only the 147
	/// path and the second keeps only the 148 path, so merged ends with both, each past its token
	/// and tagged 0 or 1.
	/// </summary>
	protected void ParseSignChoice(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.MoveFrom(ways);
		var merged = WayPointListCache.Get();
		try
		{
		ways.CopyFrom(backup);
		if (CheckLAToken(ways, new int[] { 147 }))
		{
			AddWayNode(ways, 0);
			Expect(ways, 147);
			merged.AddFrom(ways);
		}

		ways.CopyFrom(backup);
		if (CheckLAToken(ways, new int[] { 148 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 148);
			merged.AddFrom(ways);
		}

		ways.MoveFrom(merged);
	}
	finally
	{
		WayPointListCache.Put(merged);
	}
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Optional fixed sequence 149 132 2 133 followed by an optional ParseParenthesizedCall; the
	/// skip branch needs lookahead 132.
	/// </summary>
	protected void ParseBracketedList(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.CopyFrom(ways);

		if (CheckLAToken(backup, new int[] { 132 }))
			AddWayNode(backup, 0);

		if (CheckLAToken(ways, new int[] { 149 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 149);
			Expect(ways, 132);
			Expect(ways, 2);
			Expect(ways, 133);
			ParseParenthesizedCall(ways);
		}

		ways.AddFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Optional sequence 150 132, a ParseWayPointSpec body, then 133; the skip branch needs
	/// lookahead 132.
	/// </summary>
	protected void ParseParenthesizedCall(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.CopyFrom(ways);

		if (CheckLAToken(backup, new int[] { 132 }))
			AddWayNode(backup, 0);

		if (CheckLAToken(ways, new int[] { 150 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 150);
			Expect(ways, 132);
			ParseWayPointSpec(ways);
			Expect(ways, 133);
		}

		ways.AddFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Zero or more repetitions of 131 followed by a table reference; paths with no repetition
	/// survive only if their lookahead is 133.
	/// </summary>
	protected void ParseRepeatedComma(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.CopyFrom(ways);

		if (CheckLAToken(backup, new int[] { 133 }))
			AddWayNode(backup, 0);

		// The loop ends only once ways is empty: a lookahead other than 131 makes CheckLAToken
		// leave nothing, so every path stops here at some point.
		do
		{
		if (CheckLAToken(ways, new int[] { 131 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 131);
			ParseTableReference2(ways);

			// Each completed repetition is also stored in backup, tagged 0, so backup collects the
			// results after one, two or more elements.
			ListAddWithWayNode(backup, ways, 0);
		}

		}
		while (ways.Count != 0);

		// Example: for the input 131 x 131 y, backup ends holding the paths after zero (if at
		// 133), one and two references, and that whole set replaces ways.
		ways.MoveFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Same three-branch shape as ParseTrailingSuffix, but the empty branch is chosen on the long
	/// start set, here including 279, and branch 2 ends with ParseOptionalTerminator.
	/// </summary>
	protected void ParseAlternativeSuffix(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.MoveFrom(ways);
		var merged = WayPointListCache.Get();
		try
		{
		ways.CopyFrom(backup);
		if (CheckLAToken(ways, new int[] { 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 279, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294 }))
		{
			AddWayNode(ways, 0);
			merged.AddFrom(ways);
		}

		ways.CopyFrom(backup);
		if (CheckLAToken(ways, new int[] { 118 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 118);
			merged.AddFrom(ways);
		}

		ways.CopyFrom(backup);
		if (CheckLAToken(ways, new int[] { 146 }))
		{
			AddWayNode(ways, 2);
			Expect(ways, 146);
			ParseOptionalTerminator(ways);
			merged.AddFrom(ways);
		}

		ways.MoveFrom(merged);
	}
	finally
	{
		WayPointListCache.Put(merged);
	}
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Optional 23; its skip set equals the start set of ParseAlternativeSuffix's empty branch,
	/// including 279.
	/// </summary>
	protected void ParseOptionalTerminator(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.CopyFrom(ways);

		if (CheckLAToken(backup, new int[] { 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 279, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294 }))
			AddWayNode(backup, 0);

		if (CheckLAToken(ways, new int[] { 23 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 23);
		}

		ways.AddFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Optional qualifier; token 90 is only checked, not consumed, so ParseWayPointQualifier
	/// receives paths still at 90. The empty branch needs lookahead 151.
	/// </summary>
	protected void ParseNegatedPrefix(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.CopyFrom(ways);

		if (CheckLAToken(backup, new int[] { 151 }))
			AddWayNode(backup, 0);

		if (CheckLAToken(ways, new int[] { 90 }))
		{
			AddWayNode(ways, 1);
			ParseWayPointQualifier(ways);
		}

		ways.AddFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Same loop as ParseRepeatedComma, but each element is a join target and paths with no
	/// repetition need lookahead 153.
	/// </summary>
	protected void ParseRepeatedList(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.CopyFrom(ways);

		if (CheckLAToken(backup, new int[] { 153 }))
			AddWayNode(backup, 0);

		do
		{
		if (CheckLAToken(ways, new int[] { 131 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 131);
			ParseJoinTarget(ways);

			ListAddWithWayNode(backup, ways, 0);
		}

		}
		while (ways.Count != 0);

		ways.MoveFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Zero or more pairs of an atom followed by 180, with no separator, so the loop repeats while
	/// any path still starts an atom.
	/// </summary>
	protected void ParseRepeatedAssignment(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.CopyFrom(ways);

		// Unlike the loop's start set, this exit set also contains 279, so a path at 279 can end
		// the list but cannot start another pair.
		if (CheckLAToken(backup, new int[] { 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 279, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294 }))
			AddWayNode(backup, 0);

		do
		{
		if (CheckLAToken(ways, new int[] { 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294 }))
		{
			AddWayNode(ways, 1);
			ParseWayPointAtom(ways);
			Expect(ways, 180);

			ListAddWithWayNode(backup, ways, 0);
		}

		}
		while (ways.Count != 0);

		ways.MoveFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Choice between an atom and the single token 279; the atom start set here lacks 279, so the
	/// two branches never share a lookahead.
	/// </summary>
	protected void ParseSuffixOrKeyword(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.MoveFrom(ways);
		var merged = WayPointListCache.Get();
		try
		{
		ways.CopyFrom(backup);
		if (CheckLAToken(ways, new int[] { 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294 }))
		{
			AddWayNode(ways, 0);
			ParseWayPointAtom(ways);
			merged.AddFrom(ways);
		}

		ways.CopyFrom(backup);
		if (CheckLAToken(ways, new int[] { 279 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 279);
			merged.AddFrom(ways);
		}

		ways.MoveFrom(merged);
	}
	finally
	{
		WayPointListCache.Put(merged);
	}
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Optional 280 followed by ParseOrderDirection2. The empty branch is added with no lookahead
	/// check, so every incoming path also survives unchanged.
	/// </summary>
	protected void ParseRequiredPrefix(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.CopyFrom(ways);

		AddWayNode(backup, 0);

		if (CheckLAToken(ways, new int[] { 280 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 280);
			ParseOrderDirection2(ways);
		}

		ways.AddFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Optional fixed sequence 132 175 133; as in ParseRequiredPrefix, the skip branch is
	/// unconditional.
	/// </summary>
	protected void ParseEmptyBrackets(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.CopyFrom(ways);

		AddWayNode(backup, 0);

		if (CheckLAToken(ways, new int[] { 132 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 132);
			Expect(ways, 175);
			Expect(ways, 133);
		}

		ways.AddFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Choice between ParseWayPointSpec and ParseWayPointOperand. The two start sets overlap (154
	/// is in both), so one input path can be carried into both branches and give two results in
	/// merged.
	/// </summary>
	protected void ParseExpressionOrCall(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.MoveFrom(ways);
		var merged = WayPointListCache.Get();
		try
		{
		ways.CopyFrom(backup);
		if (CheckLAToken(ways, new int[] { 154, 171, 300, 9, 196, 309, 8, 279, 316, 323, 310, 214, 328, 298, 15, 95, 284, 158, 283, 60, 18, 115, 286, 274, 202, 92, 117, 12, 6, 192, 167, 80, 138, 46, 291, 110, 217, 257, 30, 41, 261, 5, 255, 187, 19, 312, 132, 301, 288, 224, 327, 11, 13, 191, 198, 10, 302, 314, 307, 2, 296, 213, 200, 176, 215, 226, 282, 256, 50, 222, 248, 311, 295, 144, 7, 303, 181, 318, 172, 119, 308, 315, 140, 17, 23, 223, 281, 212, 3, 189, 306, 320, 195, 218, 20, 82, 206, 299, 290, 326, 190, 313, 238, 305, 188, 68, 325, 321, 322, 151, 143, 264, 69, 14, 16, 150, 186, 184, 174, 185, 164, 289, 324, 319, 165, 194, 193, 297, 285, 103, 201, 4, 266, 175, 304, 294, 211, 317, 173, 70, 276, 293, 161, 287, 292, 225 }))
		{
			AddWayNode(ways, 0);
			ParseWayPointSpec(ways);
			merged.AddFrom(ways);
		}

		ways.CopyFrom(backup);
		if (CheckLAToken(ways, new int[] { 200, 310, 226, 11, 185, 255, 140, 313, 282, 318, 222, 9, 300, 138, 4, 290, 16, 283, 188, 311, 299, 261, 213, 69, 309, 286, 164, 202, 291, 281, 225, 314, 196, 158, 154, 173, 320, 238, 20, 224, 257, 95, 293, 285, 302, 307, 191, 316, 117, 304, 193, 248, 165, 190, 256, 288, 194, 150, 19, 223, 312, 175, 298, 306, 46, 18, 301, 5, 292, 7, 187, 132, 82, 184, 295, 264, 176, 172, 201, 192, 144, 92, 110, 315, 181, 276, 317, 274, 212, 14, 319, 115, 195, 305, 103, 6, 17, 308, 23, 189, 119, 279, 211, 174, 284, 287, 2, 186, 218, 12, 3, 217, 13, 289, 15, 8, 297, 10, 161, 296, 215, 143, 41, 198, 206, 266, 303, 214, 171, 294 }))
		{
			AddWayNode(ways, 1);
			ParseWayPointOperand(ways);
			merged.AddFrom(ways);
		}

		ways.MoveFrom(merged);
	}
	finally
	{
		WayPointListCache.Put(merged);
	}
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Branch 0 reads 132, a list of operands and 133; branch 1 reads a list of operands without
	/// the 132/133 pair. Since 132 is also in branch 1's start set, a path at 132 tries both.
	/// </summary>
	protected void ParseParenthesizedArgs(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.MoveFrom(ways);
		var merged = WayPointListCache.Get();
		try
		{
		ways.CopyFrom(backup);
		if (CheckLAToken(ways, new int[] { 132 }))
		{
			AddWayNode(ways, 0);
			Expect(ways, 132);
			ParseWayPointOperand(ways);
			ParseRepeatedArgument(ways);
			Expect(ways, 133);
			merged.AddFrom(ways);
		}

		ways.CopyFrom(backup);
		if (CheckLAToken(ways, new int[] { 200, 310, 226, 11, 185, 255, 140, 313, 282, 318, 222, 9, 300, 138, 4, 290, 16, 283, 188, 311, 299, 261, 213, 69, 309, 286, 164, 202, 291, 281, 225, 314, 196, 158, 154, 173, 320, 238, 20, 224, 257, 95, 293, 285, 302, 307, 191, 316, 117, 304, 193, 248, 165, 190, 256, 288, 194, 150, 19, 223, 312, 175, 298, 306, 46, 18, 301, 5, 292, 7, 187, 132, 82, 184, 295, 264, 176, 172, 201, 192, 144, 92, 110, 315, 181, 276, 317, 274, 212, 14, 319, 115, 195, 305, 103, 6, 17, 308, 23, 189, 119, 279, 211, 174, 284, 287, 2, 186, 218, 12, 3, 217, 13, 289, 15, 8, 297, 10, 161, 296, 215, 143, 41, 198, 206, 266, 303, 214, 171, 294 }))
		{
			AddWayNode(ways, 1);
			ParseWayPointOperand(ways);
			ParseTrailingArguments(ways);
			merged.AddFrom(ways);
		}

		ways.MoveFrom(merged);
	}
	finally
	{
		WayPointListCache.Put(merged);
	}
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Repeats 131 followed by an operand. Paths with no repetition survive only at 133, the token
	/// ParseParenthesizedArgs expects right after.
	/// </summary>
	protected void ParseRepeatedArgument(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.CopyFrom(ways);

		if (CheckLAToken(backup, new int[] { 133 }))
			AddWayNode(backup, 0);

		do
		{
		if (CheckLAToken(ways, new int[] { 131 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 131);
			ParseWayPointOperand(ways);

			ListAddWithWayNode(backup, ways, 0);
		}

		}
		while (ways.Count != 0);

		ways.MoveFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Same loop as ParseRepeatedArgument, but the zero-repetition path is kept without any
	/// lookahead check.
	/// </summary>
	protected void ParseTrailingArguments(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.CopyFrom(ways);

		AddWayNode(backup, 0);

		do
		{
		if (CheckLAToken(ways, new int[] { 131 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 131);
			ParseWayPointOperand(ways);

			ListAddWithWayNode(backup, ways, 0);
		}

		}
		while (ways.Count != 0);

		ways.MoveFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Repeats 131 followed by a ParseFirstGroupPart element; the zero-repetition path is always
	/// kept.
	/// </summary>
	protected void ParseRepeatedValue(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.CopyFrom(ways);

		AddWayNode(backup, 0);

		do
		{
		if (CheckLAToken(ways, new int[] { 131 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 131);
			ParseFirstGroupPart(ways);

			ListAddWithWayNode(backup, ways, 0);
		}

		}
		while (ways.Count != 0);

		ways.MoveFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Optional sequence of an optional 27 and a head. The start set is the atom start set plus 27,
	/// because ParseOptionalKeyword may begin with 27 and otherwise passes through. The empty
	/// branch is unconditional.
	/// </summary>
	protected void ParseOptionalSubexpression(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.CopyFrom(ways);

		AddWayNode(backup, 0);

		if (CheckLAToken(ways, new int[] { 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 27, 171, 294 }))
		{
			AddWayNode(ways, 1);
			ParseOptionalKeyword(ways);
			ParseWayPointHead(ways);
		}

		ways.AddFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}

	/// <summary>
	/// Optional 27. Its skip set is the start set from ParseOptionalSubexpression without 27, so
	/// after the skip a path is still at a token the head may start with.
	/// </summary>
	protected void ParseOptionalKeyword(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		var backup = WayPointListCache.Get();
		try
		{
		backup.CopyFrom(ways);

		if (CheckLAToken(backup, new int[] { 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294 }))
			AddWayNode(backup, 0);

		if (CheckLAToken(ways, new int[] { 27 }))
		{
			AddWayNode(ways, 1);
			Expect(ways, 27);
		}

		ways.AddFrom(backup);
	}
	finally
	{
		WayPointListCache.Put(backup);
	}
	}
}
}
