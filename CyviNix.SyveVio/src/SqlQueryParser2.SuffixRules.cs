/*
 * Grammar rules for an SQL query parser that follows many parse paths at once: each method takes a
 * WayPointList of live positions and leaves in that same list the positions reached after its
 * rule. Choice rules move the input aside, replay it into each alternative whose lookahead check
 * passes, and merge every alternative's result. Optional and repeated rules keep a copy of the
 * input for the skip or exit branch and merge it with the taken branch. Every method returns at
 * once on an empty list and borrows its scratch lists from Helpers.WayPointListCache, returning
 * them in finally blocks.
 */
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using CyviNix.SyveVio;

using Helpers = CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser2 : BaseParser
{
	/// <summary>
	/// Choice among 21 alternatives, numbered 0 to 20 by AddWayNode. Their lookahead sets share no
	/// token, so a given lookahead selects at most one branch. Most branches match a single token;
	/// branches 3 to 6 end in ParseUnaryOperand, branch 7 goes to ParseCommaSeparatedList and
	/// branch 14 goes to ParseValueTail.
	/// </summary>
	protected void ParseOperatorSuffix(WayPointList _wpList)
	{
		// With no live paths there is nothing to advance, and returning here also avoids borrowing
		// pooled lists.
		if (_wpList.Count ==  0)
		{
			return;
		}
		// Pooled scratch list; the finally below hands it back even if a nested rule throws.
		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			// Moving rather than copying leaves _wpList empty, so it can be refilled from the
			// backup before each alternative.
			backupList.MoveFrom(_wpList);
			WayPointList workWPList = Helpers.WayPointListCache.Get();
			try
			{
				/* alternative	*/
				_wpList.CopyFrom(backupList);
				// Each alternative restarts from the saved input; without the CopyFrom above, a
				// branch would continue from wherever the previous branch left the paths.
				if (CheckLAToken(_wpList, 2))
				{
					// Records branch number 0 on the paths that take this alternative.
					AddWayNode(_wpList, 0);
					/* match token	*/
					Expect(_wpList, 2);
					// Adds this branch's resulting paths to the union that becomes the method's
					// result.
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 3))
				{
					AddWayNode(_wpList, 1);
					/* match token	*/
					Expect(_wpList, 3);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 180))
				{
					AddWayNode(_wpList, 2);
					/* match token	*/
					Expect(_wpList, 180);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				// A four-token lookahead set with no Expect; the operand rule itself consumes the
				// token.
				if (CheckLAToken(_wpList, 8, 6, 7, 9))
				{
					AddWayNode(_wpList, 3);
					/* rule	*/
					ParseUnaryOperand(_wpList);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				// Branches 4 to 6 have the same shape: match one operator token, then parse a
				// unary operand.
				if (CheckLAToken(_wpList, 82))
				{
					AddWayNode(_wpList, 4);
					/* match token	*/
					Expect(_wpList, 82);
					/* rule	*/
					ParseUnaryOperand(_wpList);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 267))
				{
					AddWayNode(_wpList, 5);
					/* match token	*/
					Expect(_wpList, 267);
					/* rule	*/
					ParseUnaryOperand(_wpList);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 268))
				{
					AddWayNode(_wpList, 6);
					/* match token	*/
					Expect(_wpList, 268);
					/* rule	*/
					ParseUnaryOperand(_wpList);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				// No Expect here, so token 144 is left for ParseCommaSeparatedList to consume.
				if (CheckLAToken(_wpList, 144))
				{
					AddWayNode(_wpList, 7);
					/* rule	*/
					ParseCommaSeparatedList(_wpList);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 278))
				{
					AddWayNode(_wpList, 8);
					/* match token	*/
					Expect(_wpList, 278);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 113))
				{
					AddWayNode(_wpList, 9);
					/* match token	*/
					Expect(_wpList, 113);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 282))
				{
					AddWayNode(_wpList, 10);
					/* match token	*/
					Expect(_wpList, 282);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 73))
				{
					AddWayNode(_wpList, 11);
					/* match token	*/
					Expect(_wpList, 73);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 74))
				{
					AddWayNode(_wpList, 12);
					/* match token	*/
					Expect(_wpList, 74);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 75))
				{
					AddWayNode(_wpList, 13);
					/* match token	*/
					Expect(_wpList, 75);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				// The only branch here that continues into ParseValueTail after its token.
				if (CheckLAToken(_wpList, 78))
				{
					AddWayNode(_wpList, 14);
					/* match token	*/
					Expect(_wpList, 78);
					/* rule	*/
					ParseValueTail(_wpList);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 79))
				{
					AddWayNode(_wpList, 15);
					/* match token	*/
					Expect(_wpList, 79);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 242))
				{
					AddWayNode(_wpList, 16);
					/* match token	*/
					Expect(_wpList, 242);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 263))
				{
					AddWayNode(_wpList, 17);
					/* match token	*/
					Expect(_wpList, 263);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 286))
				{
					AddWayNode(_wpList, 18);
					/* match token	*/
					Expect(_wpList, 286);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 288))
				{
					AddWayNode(_wpList, 19);
					/* match token	*/
					Expect(_wpList, 288);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 77))
				{
					AddWayNode(_wpList, 20);
					/* match token	*/
					Expect(_wpList, 77);
					workWPList.AddFrom(_wpList);
				}

				// The result is the union of all matching branches; if no lookahead check passed,
				// workWPList is empty and every path ends here.
				_wpList.MoveFrom(workWPList);
			}
			finally
			{
				// The inner list goes back to the pool before the outer one, in reverse order of
				// borrowing.
				Helpers.WayPointListCache.Put(workWPList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}

	/// <summary>
	/// Optional prefix made of nested levels: this method, ParseBracketedTermNext,
	/// ParseBracketedTermLevel3 and ParseBracketedTermLevel4. Each level either skips, or calls the
	/// next level and then parses ParseTermCore followed by token 13. The chain therefore accepts
	/// zero to four "term, 13" groups. For example, three groups means this level, Next and Level3
	/// take their branch and Level4 skips.
	/// </summary>
	protected void ParseBracketedTerm(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			// A copy rather than a move, because _wpList must keep the input for the taken branch
			// below.
			backupList.CopyFrom(_wpList);
			// Skip branch (number 0): paths whose lookahead is in this set may leave the rule
			// having consumed nothing.
			if (CheckLAToken(backupList, 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327))
			{
				AddWayNode(backupList, 0);
			}
			
			// Guarded by the same set as the skip branch, so a path passing the check is carried
			// both ways, and both outcomes survive the merge below.
			if (CheckLAToken(_wpList, 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327))
			{
				AddWayNode(_wpList, 1);
				ParseBracketedTermNext(_wpList);
				ParseTermCore(_wpList);
				Expect(_wpList, 13);
			}
			// Merges the skipped paths with those that parsed the bracketed group.
			_wpList.AddFrom(backupList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}
	/// <summary>
	/// Second nesting level; same skip-or-take shape, descending into ParseBracketedTermLevel3.
	/// </summary>
	protected void ParseBracketedTermNext(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.CopyFrom(_wpList);
			if (CheckLAToken(backupList, 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327))
			{
				AddWayNode(backupList, 0);
			}
			
			if (CheckLAToken(_wpList, 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327))
			{
				AddWayNode(_wpList, 1);
				ParseBracketedTermLevel3(_wpList);
				ParseTermCore(_wpList);
				Expect(_wpList, 13);
			}
			_wpList.AddFrom(backupList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}
	/// <summary>
	/// Third level; descends into ParseBracketedTermLevel4.
	/// </summary>
	protected void ParseBracketedTermLevel3(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.CopyFrom(_wpList);
			if (CheckLAToken(backupList, 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327))
			{
				AddWayNode(backupList, 0);
			}
			
			if (CheckLAToken(_wpList, 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327))
			{
				AddWayNode(_wpList, 1);
				ParseBracketedTermLevel4(_wpList);
				ParseTermCore(_wpList);
				Expect(_wpList, 13);
			}
			_wpList.AddFrom(backupList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}
	/// <summary>
	/// Innermost level: the taken branch parses a single term and token 13 with no further nesting,
	/// which caps the chain at four groups.
	/// </summary>
	protected void ParseBracketedTermLevel4(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.CopyFrom(_wpList);
			if (CheckLAToken(backupList, 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327))
			{
				AddWayNode(backupList, 0);
			}
			
			if (CheckLAToken(_wpList, 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327))
			{
				AddWayNode(_wpList, 1);
				ParseTermCore(_wpList);
				Expect(_wpList, 13);
			}
			_wpList.AddFrom(backupList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}
	/// <summary>
	/// Two-way choice. The 31-token set for ParseHavingPart and the 18-token set for ParseValueTail
	/// share no token, so a given lookahead selects at most one of the branches.
	/// </summary>
	protected void ParseComparisonSuffix(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.MoveFrom(_wpList);
			WayPointList workWPList = Helpers.WayPointListCache.Get();
			try
			{
				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 285, 53, 259, 181, 157, 195, 117, 166, 40, 243, 183, 297, 154, 110, 253, 45, 156, 76, 277, 201, 158, 15, 202, 273, 49, 77, 61, 112, 47, 178, 44))
				{
					AddWayNode(_wpList, 0);
					/* rule	*/
					ParseHavingPart(_wpList);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				// The same 18-token set guards ParseTermCore and the bracketed rules elsewhere in
				// this class.
				if (CheckLAToken(_wpList, 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327))
				{
					AddWayNode(_wpList, 1);
					/* rule	*/
					ParseValueTail(_wpList);
					workWPList.AddFrom(_wpList);
				}

				_wpList.MoveFrom(workWPList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(workWPList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}

	/// <summary>
	/// Branch 0 matches token 313 alone. Branch 1 takes an optional alias and then ParseNegation.
	/// </summary>
	protected void ParseArithmeticSuffix(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.MoveFrom(_wpList);
			WayPointList workWPList = Helpers.WayPointListCache.Get();
			try
			{
				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 313))
				{
					AddWayNode(_wpList, 0);
					/* match token	*/
					Expect(_wpList, 313);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				// This set contains alias tokens 95 and 16 together with every token of
				// ParseOptionalAliasSuffix's skip set, so it covers both the alias and the
				// no-alias case.
				if (CheckLAToken(_wpList, 307, 288, 154, 202, 331, 47, 164, 110, 42, 5, 325, 158, 77, 44, 322, 156, 332, 157, 11, 327, 160, 178, 95, 49, 268, 253, 53, 195, 64, 201, 323, 117, 113, 144, 259, 278, 73, 243, 181, 112, 324, 306, 277, 40, 15, 2, 267, 273, 242, 29, 4, 38, 9, 78, 3, 321, 8, 76, 180, 6, 10, 12, 74, 61, 166, 260, 16, 286, 333, 263, 45, 297, 183, 285, 82, 329, 75, 317, 316, 79, 282, 43, 7))
				{
					AddWayNode(_wpList, 1);
					/* rule	*/
					ParseOptionalAliasSuffix(_wpList);
					ParseNegation(_wpList);
					workWPList.AddFrom(_wpList);
				}

				_wpList.MoveFrom(workWPList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(workWPList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}
	/// <summary>
	/// Optional alias. Its skip set matches the set in ParseArithmeticSuffix minus 95 and 16, and
	/// the taken branch needs 95 or 16. The two sets are therefore disjoint, and each path either
	/// skips or takes, never both.
	/// </summary>
	protected void ParseOptionalAliasSuffix(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.CopyFrom(_wpList);
			if (CheckLAToken(backupList, 307, 288, 154, 202, 331, 47, 164, 110, 42, 5, 325, 158, 77, 44, 322, 156, 332, 157, 11, 327, 160, 178, 49, 268, 253, 53, 195, 64, 201, 323, 117, 113, 144, 259, 278, 73, 243, 181, 112, 324, 306, 277, 40, 15, 2, 267, 273, 242, 29, 4, 38, 9, 78, 3, 321, 8, 76, 180, 6, 10, 12, 74, 61, 166, 260, 286, 333, 263, 45, 297, 183, 285, 82, 329, 75, 317, 316, 79, 282, 43, 7))
			{
				AddWayNode(backupList, 0);
			}
			
			// Only 95 or 16 start an alias; ParseAliasKeyword then chooses between them.
			if (CheckLAToken(_wpList, 95, 16))
			{
				AddWayNode(_wpList, 1);
				ParseAliasKeyword(_wpList);
			}
			// Merges paths that skipped the alias with those that parsed one.
			_wpList.AddFrom(backupList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}

	/// <summary>
	/// Two-way token choice: branch 0 matches 16 and branch 1 matches 95.
	/// </summary>
	protected void ParseAliasKeyword(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.MoveFrom(_wpList);
			WayPointList workWPList = Helpers.WayPointListCache.Get();
			try
			{
				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 16))
				{
					AddWayNode(_wpList, 0);
					/* match token	*/
					Expect(_wpList, 16);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 95))
				{
					AddWayNode(_wpList, 1);
					/* match token	*/
					Expect(_wpList, 95);
					workWPList.AddFrom(_wpList);
				}

				_wpList.MoveFrom(workWPList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(workWPList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}

	/// <summary>
	/// Two forms, both built around tokens 294 and 266. Branch 0 is unit, 294, unit, 266, unit,
	/// followed by further clauses. Branch 1 starts at 294, uses ParseCombinedPart in place of the
	/// second unit, and continues with the Alt clause loop.
	/// </summary>
	protected void ParseRangePredicate(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.MoveFrom(_wpList);
			WayPointList workWPList = Helpers.WayPointListCache.Get();
			try
			{
				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 288, 154, 202, 331, 47, 164, 110, 42, 5, 325, 158, 77, 44, 322, 156, 332, 157, 11, 327, 160, 178, 49, 268, 253, 53, 195, 64, 201, 323, 117, 113, 144, 259, 278, 73, 243, 181, 112, 324, 306, 277, 40, 15, 2, 267, 273, 242, 29, 4, 38, 9, 78, 3, 321, 8, 76, 180, 6, 10, 12, 74, 61, 166, 260, 286, 333, 263, 45, 297, 183, 285, 82, 329, 75, 317, 316, 79, 282, 43, 7))
				{
					AddWayNode(_wpList, 0);
					/* rule	*/
					ParseUnit(_wpList);
					/* match token	*/
					Expect(_wpList, 294);
					/* rule	*/
					ParseUnit(_wpList);
					/* match token	*/
					Expect(_wpList, 266);
					/* rule	*/
					ParseUnit(_wpList);
					// Zero or more further "294 unit 266 unit" clauses follow.
					ParseRepeatedRangeClauses(_wpList);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 294))
				{
					AddWayNode(_wpList, 1);
					/* match token	*/
					Expect(_wpList, 294);
					/* rule	*/
					ParseCombinedPart(_wpList);
					/* match token	*/
					Expect(_wpList, 266);
					/* rule	*/
					ParseUnit(_wpList);
					// The repeat loop for this form uses ParseCombinedPart, matching the head of
					// this branch.
					ParseRepeatedRangeClausesAlt(_wpList);
					workWPList.AddFrom(_wpList);
				}

				_wpList.MoveFrom(workWPList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(workWPList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}
	/// <summary>
	/// Loop of zero or more "294 unit 266 unit" clauses. The exit list collects the paths allowed
	/// to stop, either before any clause or after each complete round.
	/// </summary>
	protected void ParseRepeatedRangeClauses(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.CopyFrom(_wpList);
			// Zero-round exit, open only when the lookahead is 102 or 101.
			if (CheckLAToken(backupList, 102, 101))
			{
				AddWayNode(backupList, 0);
			}
			
			// The loop ends only once _wpList is empty, so it relies on the calls in its body
			// dropping paths that cannot start or finish another round.
			do
			{
				if (CheckLAToken(_wpList, 294))
				{
					AddWayNode(_wpList, 1);
					Expect(_wpList, 294);
					ParseUnit(_wpList);
					Expect(_wpList, 266);
					ParseUnit(_wpList);
					// After each full round the surviving paths are added to the exit list with
					// branch 0, so they may also stop here.
					ListAddWithWayNode(backupList, _wpList, 0);
				}
			} while (_wpList.Count != 0);
			// The result is the exit list: every point where the repetition may end.
			_wpList.MoveFrom(backupList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}
	/// <summary>
	/// Same loop as ParseRepeatedRangeClauses, but each round parses ParseCombinedPart between 294
	/// and 266 instead of a unit.
	/// </summary>
	protected void ParseRepeatedRangeClausesAlt(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.CopyFrom(_wpList);
			if (CheckLAToken(backupList, 102, 101))
			{
				AddWayNode(backupList, 0);
			}
			
			do
			{
				if (CheckLAToken(_wpList, 294))
				{
					AddWayNode(_wpList, 1);
					Expect(_wpList, 294);
					ParseCombinedPart(_wpList);
					Expect(_wpList, 266);
					ParseUnit(_wpList);
					ListAddWithWayNode(backupList, _wpList, 0);
				}
			} while (_wpList.Count != 0);
			_wpList.MoveFrom(backupList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}
	/// <summary>
	/// Optional "101 unit". The skip branch is open on lookahead 102 and the taken branch on 101.
	/// </summary>
	protected void ParseNotSuffix(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.CopyFrom(_wpList);
			if (CheckLAToken(backupList, 102))
			{
				AddWayNode(backupList, 0);
			}
			
			if (CheckLAToken(_wpList, 101))
			{
				AddWayNode(_wpList, 1);
				/* match token	*/
				Expect(_wpList, 101);
				/* rule	*/
				ParseUnit(_wpList);
			}
			_wpList.AddFrom(backupList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}
	/// <summary>
	/// Optional "118 unit". Skipping is allowed when the lookahead is 307.
	/// </summary>
	protected void ParseOptionalUnarySuffix(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.CopyFrom(_wpList);
			if (CheckLAToken(backupList, 307))
			{
				AddWayNode(backupList, 0);
			}
			
			if (CheckLAToken(_wpList, 118))
			{
				AddWayNode(_wpList, 1);
				/* match token	*/
				Expect(_wpList, 118);
				/* rule	*/
				ParseUnit(_wpList);
			}
			_wpList.AddFrom(backupList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}
	/// <summary>
	/// Three-way token choice over 323, 324 and 325, numbered 0 to 2.
	/// </summary>
	protected void ParseJoinTypeKeyword(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.MoveFrom(_wpList);
			WayPointList workWPList = Helpers.WayPointListCache.Get();
			try
			{
				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 323))
				{
					AddWayNode(_wpList, 0);
					/* match token	*/
					Expect(_wpList, 323);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 324))
				{
					AddWayNode(_wpList, 1);
					/* match token	*/
					Expect(_wpList, 324);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 325))
				{
					AddWayNode(_wpList, 2);
					/* match token	*/
					Expect(_wpList, 325);
					workWPList.AddFrom(_wpList);
				}

				_wpList.MoveFrom(workWPList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(workWPList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}

	/// <summary>
	/// Optional single token 328; skipping is allowed when the lookahead is 38.
	/// </summary>
	protected void ParseOptionalKeywordSuffix(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.CopyFrom(_wpList);
			if (CheckLAToken(backupList, 38))
			{
				AddWayNode(backupList, 0);
			}
			
			if (CheckLAToken(_wpList, 328))
			{
				AddWayNode(_wpList, 1);
				/* match token	*/
				Expect(_wpList, 328);
			}
			_wpList.AddFrom(backupList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}

	/// <summary>
	/// Every token in branch 1's 18-token set also appears in branch 0's set. A path with such a
	/// lookahead is therefore tried both as ParseBracketedTarget and as ParseTermCore, and both
	/// results are kept.
	/// </summary>
	protected void ParseSelectItemSuffix(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.MoveFrom(_wpList);
			WayPointList workWPList = Helpers.WayPointListCache.Get();
			try
			{
				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 285, 64, 4, 53, 259, 181, 329, 157, 195, 117, 323, 166, 40, 260, 29, 243, 160, 183, 113, 325, 297, 154, 110, 38, 253, 45, 156, 76, 277, 201, 327, 158, 15, 202, 333, 273, 49, 331, 77, 61, 112, 5, 47, 178, 324, 164, 44, 278, 332))
				{
					AddWayNode(_wpList, 0);
					/* rule	*/
					ParseBracketedTarget(_wpList);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327))
				{
					AddWayNode(_wpList, 1);
					/* rule	*/
					ParseTermCore(_wpList);
					workWPList.AddFrom(_wpList);
				}

				_wpList.MoveFrom(workWPList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(workWPList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}

	/// <summary>
	/// Branch 0's six tokens lead to ParseComparisonStart and branch 1's tokens 269 or 270 lead to
	/// ParsePredicateStart. The sets do not overlap.
	/// </summary>
	protected void ParseValueKeywordChoice(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.MoveFrom(_wpList);
			WayPointList workWPList = Helpers.WayPointListCache.Get();
			try
			{
				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 239, 132, 169, 302, 165, 83))
				{
					AddWayNode(_wpList, 0);
					/* rule	*/
					ParseComparisonStart(_wpList);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 269, 270))
				{
					AddWayNode(_wpList, 1);
					/* rule	*/
					ParsePredicateStart(_wpList);
					workWPList.AddFrom(_wpList);
				}

				_wpList.MoveFrom(workWPList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(workWPList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}
	/// <summary>
	/// Branch 0 sends five tokens to ParseRangeStart. Branch 1 matches 239 alone.
	/// </summary>
	protected void ParseSubValueChoice(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.MoveFrom(_wpList);
			WayPointList workWPList = Helpers.WayPointListCache.Get();
			try
			{
				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 169, 302, 83, 132, 165))
				{
					AddWayNode(_wpList, 0);
					/* rule	*/
					ParseRangeStart(_wpList);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 239))
				{
					AddWayNode(_wpList, 1);
					/* match token	*/
					Expect(_wpList, 239);
					workWPList.AddFrom(_wpList);
				}

				_wpList.MoveFrom(workWPList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(workWPList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}

	/// <summary>
	/// Two-way token choice: 269 is branch 0 and 270 is branch 1.
	/// </summary>
	protected void ParseSignKeywordChoice(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.MoveFrom(_wpList);
			WayPointList workWPList = Helpers.WayPointListCache.Get();
			try
			{
				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 269))
				{
					AddWayNode(_wpList, 0);
					/* match token	*/
					Expect(_wpList, 269);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 270))
				{
					AddWayNode(_wpList, 1);
					/* match token	*/
					Expect(_wpList, 270);
					workWPList.AddFrom(_wpList);
				}

				_wpList.MoveFrom(workWPList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(workWPList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}
	/// <summary>
	/// Five-way token choice. Its tokens are the same five that send ParseSubValueChoice into
	/// ParseRangeStart.
	/// </summary>
	protected void ParseKeywordChoiceList(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.MoveFrom(_wpList);
			WayPointList workWPList = Helpers.WayPointListCache.Get();
			try
			{
				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 302))
				{
					AddWayNode(_wpList, 0);
					/* match token	*/
					Expect(_wpList, 302);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 169))
				{
					AddWayNode(_wpList, 1);
					/* match token	*/
					Expect(_wpList, 169);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 83))
				{
					AddWayNode(_wpList, 2);
					/* match token	*/
					Expect(_wpList, 83);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 132))
				{
					AddWayNode(_wpList, 3);
					/* match token	*/
					Expect(_wpList, 132);
					workWPList.AddFrom(_wpList);
				}

				/* alternative	*/
				_wpList.CopyFrom(backupList);
				if (CheckLAToken(_wpList, 165))
				{
					AddWayNode(_wpList, 4);
					/* match token	*/
					Expect(_wpList, 165);
					workWPList.AddFrom(_wpList);
				}

				_wpList.MoveFrom(workWPList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(workWPList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}

	/// <summary>
	/// Zero or more "term 13" groups, as an open loop instead of the four fixed levels of
	/// ParseBracketedTerm. Exit and continue share the same 18-token set.
	/// </summary>
	protected void ParseRepeatedOperandList(WayPointList _wpList)
	{
		if (_wpList.Count ==  0)
		{
			return;
		}

		WayPointList backupList = Helpers.WayPointListCache.Get();
		try
		{
			backupList.CopyFrom(_wpList);
			// Zero-round exit under the same lookahead set that also starts another round.
			if (CheckLAToken(backupList, 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327))
			{
				AddWayNode(backupList, 0);
			}
			
			// As in the range loops, termination depends on the body emptying _wpList.
			do
			{
				if (CheckLAToken(_wpList, 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327))
				{
					AddWayNode(_wpList, 1);
					ParseTermCore(_wpList);
					Expect(_wpList, 13);
					ListAddWithWayNode(backupList, _wpList, 0);
				}
			} while (_wpList.Count != 0);
			// Returns every path that may end the repetition, including those that parsed no
			// group.
			_wpList.MoveFrom(backupList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(backupList);
		}
	}
}
}
