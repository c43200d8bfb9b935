/*
 * Advances a set of parse paths, held in a WayPointList, through small grammar fragments that are
 * chosen by token numbers. Each method takes the live ChildNodes list, leaves the paths that got
 * through the fragment in that same list, and returns at once when the list is empty. Optional
 * fragments copy the incoming paths into a skip list and merge it back afterwards. Alternatives
 * restore the same starting set for every branch and pool the results, so branches that both match
 * all survive. Repetitions collect an exit point after each round. Every temporary list is
 * borrowed from Helpers.WayPointListCache and handed back in a finally block.
 */
using System.ComponentModel.Design;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CyviNix.SyveVio
{
	internal partial class SqlQueryParser2 : BaseParser
	{

		/// <summary>
		/// An optional element. The skip route is a copy of the incoming paths and gets index 0
		/// when the next token is 143, 132, 144 or 145. The taken route needs token 23 and gets
		/// index 1. Both routes end up in ChildNodes, so later tokens decide which one lives on.
		/// </summary>
		protected void ParseOptionalModifiers(WayPointList ChildNodes)
		{
			// An empty set means no path reached this point. Returning here also avoids borrowing
			// a pooled list for nothing.
			if (ChildNodes.Count == 0)
				return;
			// The borrowed list goes back in the finally block even if a nested parse call throws,
			// so the cache is never left short.
			WayPointList skipList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				// The copy is taken before any token is consumed, so the skip route still stands
				// where the optional part would begin.
				skipList_child_nodes.CopyFrom(ChildNodes);
				if (CheckLAToken(skipList_child_nodes, new int[] { 143, 132, 144, 145}))
					AddWayNode(skipList_child_nodes, 0);
				// Example: with token 23 next, the taken route consumes it under index 1. With 143
				// next, only the skip copy gets its index.
				if (CheckLAToken(ChildNodes, new int[] { 23}))
				{
					AddWayNode(ChildNodes, 1);
					Expect(ChildNodes, 23);
				}
				// The routes are joined, not replaced: paths that took the element and paths that
				// skipped it both go back to the caller.
				ChildNodes.AddFrom(skipList_child_nodes);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipList_child_nodes);
			}
		}

		/// <summary>
		/// Two branches. Index 0 needs token 132 or 145 and consumes nothing here. Index 1 needs
		/// 143 or 144, parses ParseSignAlternatives and then requires token 90.
		/// </summary>
		protected void ParseOptionalGroupPair(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList originalList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				// Moving empties ChildNodes, so each branch below starts from a fresh copy of the
				// original set and not from another branch's leftovers.
				originalList_child_nodes.MoveFrom(ChildNodes);
				WayPointList resultList_nodes = Helpers.WayPointListCache.Get();
				try
				{
					// Restoring before every test means the order of the branches does not change
					// which paths survive.
					ChildNodes.CopyFrom(originalList_child_nodes);
					if (CheckLAToken(ChildNodes, new int[] { 132, 145}))
					{
						// This branch only checks the lookahead; the token stays in place for
						// whatever follows.
						AddWayNode(ChildNodes, 0);
						resultList_nodes.AddFrom(ChildNodes);
					}
					ChildNodes.CopyFrom(originalList_child_nodes);
					// The sets {132, 145} and {143, 144} share no token, so at most one branch
					// takes a given path.
					if (CheckLAToken(ChildNodes, new int[] { 143, 144}))
					{
						AddWayNode(ChildNodes, 1);
						ParseSignAlternatives(ChildNodes);
						Expect(ChildNodes, 90);
						resultList_nodes.AddFrom(ChildNodes);
					}
					// ChildNodes receives the pooled outcome of every branch that matched.
					ChildNodes.MoveFrom(resultList_nodes);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultList_nodes);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(originalList_child_nodes);
			}
		}

		/// <summary>
		/// Takes exactly one of two single tokens: 143 under index 0 or 144 under index 1. Each
		/// branch checks for its token and then consumes it.
		/// </summary>
		protected void ParseSignAlternatives(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList originalList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				originalList_child_nodes.MoveFrom(ChildNodes);
				WayPointList resultList_nodes = Helpers.WayPointListCache.Get();
				try
				{
					ChildNodes.CopyFrom(originalList_child_nodes);
					if (CheckLAToken(ChildNodes, new int[] { 143}))
					{
						AddWayNode(ChildNodes, 0);
						Expect(ChildNodes, 143);
						resultList_nodes.AddFrom(ChildNodes);
					}
					ChildNodes.CopyFrom(originalList_child_nodes);
					// Example: with 144 next, the first branch fails its check, and this branch
					// consumes 144 under index 1 and adds those paths to the result.
					if (CheckLAToken(ChildNodes, new int[] { 144}))
					{
						AddWayNode(ChildNodes, 1);
						Expect(ChildNodes, 144);
						resultList_nodes.AddFrom(ChildNodes);
					}
					ChildNodes.MoveFrom(resultList_nodes);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultList_nodes);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(originalList_child_nodes);
			}
		}

		/// <summary>
		/// An optional fixed sequence. The skip route gets index 0 when token 132 comes next. The
		/// taken route starts on 145, then needs 145, 132, 1 and 133 in that order, then
		/// ParseBracketedItem.
		/// </summary>
		protected void ParseBracketedRange(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList skipList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				skipList_child_nodes.CopyFrom(ChildNodes);
				if (CheckLAToken(skipList_child_nodes, new int[] { 132}))
					AddWayNode(skipList_child_nodes, 0);
				// Because the skip check is on 132 and the taken route starts with 145, a bare 132
				// at this point can only mean skipping.
				if (CheckLAToken(ChildNodes, new int[] { 145}))
				{
					AddWayNode(ChildNodes, 1);
					Expect(ChildNodes, 145);
					// Each Expect must follow the one before, so the tokens have to appear in
					// exactly this order.
					Expect(ChildNodes, 132);
					Expect(ChildNodes, 1);
					Expect(ChildNodes, 133);
					ParseBracketedItem(ChildNodes);
				}
				ChildNodes.AddFrom(skipList_child_nodes);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipList_child_nodes);
			}
		}

		/// <summary>
		/// The same optional shape. The skip route gets index 0 on token 132. The taken route needs
		/// 146, then 132, a table reference and a closing 133.
		/// </summary>
		protected void ParseBracketedItem(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList skipList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				skipList_child_nodes.CopyFrom(ChildNodes);
				if (CheckLAToken(skipList_child_nodes, new int[] { 132}))
					AddWayNode(skipList_child_nodes, 0);
				if (CheckLAToken(ChildNodes, new int[] { 146}))
				{
					AddWayNode(ChildNodes, 1);
					Expect(ChildNodes, 146);
					Expect(ChildNodes, 132);
					// The nested table reference may split the paths into several alternatives,
					// and each of them must still reach token 133.
					ParseTableReference2(ChildNodes);
					Expect(ChildNodes, 133);
				}
				ChildNodes.AddFrom(skipList_child_nodes);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipList_child_nodes);
			}
		}

		/// <summary>
		/// Zero or more rounds of token 131 followed by ParseGroupByItems. The exit list starts
		/// with the incoming paths, which get index 0 when 133 comes next, and gains the paths left
		/// after each round.
		/// </summary>
		protected void ParseRepeatedClauseList(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList skipList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				skipList_child_nodes.CopyFrom(ChildNodes);
				if (CheckLAToken(skipList_child_nodes, new int[] { 133}))
					AddWayNode(skipList_child_nodes, 0);
				// The loop ends only when ChildNodes is empty. It relies on CheckLAToken and the
				// nested parse calls dropping paths that cannot continue, while a path that keeps
				// meeting 131 keeps looping.
				do
				{
					if (CheckLAToken(ChildNodes, new int[] { 131}))
					{
						AddWayNode(ChildNodes, 1);
						Expect(ChildNodes, 131);
						ParseGroupByItems(ChildNodes);
						// After each round the paths are handed to the exit list under index 0, so
						// the repetition can stop after any number of items.
						ListAddWithWayNode(skipList_child_nodes, ChildNodes, 0);
					}
				}
				while (ChildNodes.Count != 0);
				// The loop condition guarantees ChildNodes is empty here, so moving the exit list
				// in loses nothing.
				ChildNodes.MoveFrom(skipList_child_nodes);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipList_child_nodes);
			}
		}

		/// <summary>
		/// Three branches. Index 0 consumes nothing and only needs the next token to be in the
		/// large set. Index 1 consumes 118. Index 2 consumes 142 and then an optional 23.
		/// </summary>
		protected void ParseSelectionAlternatives(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList originalList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				originalList_child_nodes.MoveFrom(ChildNodes);
				WayPointList resultList_nodes = Helpers.WayPointListCache.Get();
				try
				{
					ChildNodes.CopyFrom(originalList_child_nodes);
					// This is the same large set that ParseOptionalTerminator uses for its skip
					// check, so branch 0 is an empty alternative guarded by what may follow.
					if (CheckLAToken(ChildNodes, new int[] { 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 278, 139, 248, 146, 258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 243, 217, 257, 185, 230, 266}))
					{
						AddWayNode(ChildNodes, 0);
						resultList_nodes.AddFrom(ChildNodes);
					}
					ChildNodes.CopyFrom(originalList_child_nodes);
					if (CheckLAToken(ChildNodes, new int[] { 118}))
					{
						AddWayNode(ChildNodes, 1);
						Expect(ChildNodes, 118);
						resultList_nodes.AddFrom(ChildNodes);
					}
					ChildNodes.CopyFrom(originalList_child_nodes);
					if (CheckLAToken(ChildNodes, new int[] { 142}))
					{
						// Example: input 142 then 23. This branch consumes 142. In
						// ParseOptionalTerminator only the route that consumes 23 gets its index,
						// because 23 is not in the skip set.
						AddWayNode(ChildNodes, 2);
						Expect(ChildNodes, 142);
						ParseOptionalTerminator(ChildNodes);
						resultList_nodes.AddFrom(ChildNodes);
					}
					ChildNodes.MoveFrom(resultList_nodes);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultList_nodes);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(originalList_child_nodes);
			}
		}

		/// <summary>
		/// An optional token 23. The skip route gets index 0 only when the next token is in the
		/// large set.
		/// </summary>
		protected void ParseOptionalTerminator(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList skipList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				skipList_child_nodes.CopyFrom(ChildNodes);
				if (CheckLAToken(skipList_child_nodes, new int[] { 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 278, 139, 248, 146, 258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 243, 217, 257, 185, 230, 266}))
					AddWayNode(skipList_child_nodes, 0);
				if (CheckLAToken(ChildNodes, new int[] { 23}))
				{
					AddWayNode(ChildNodes, 1);
					Expect(ChildNodes, 23);
				}
				ChildNodes.AddFrom(skipList_child_nodes);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipList_child_nodes);
			}
		}

		/// <summary>
		/// An optional clause. The skip route gets index 0 on token 147. The taken route gets index
		/// 1 on token 90.
		/// </summary>
		protected void ParseOptionalSuffixedClause(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList skipList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				skipList_child_nodes.CopyFrom(ChildNodes);
				if (CheckLAToken(skipList_child_nodes, new int[] { 147}))
					AddWayNode(skipList_child_nodes, 0);
				if (CheckLAToken(ChildNodes, new int[] { 90}))
				{
					AddWayNode(ChildNodes, 1);
					// No token is consumed before this call, so the check above only peeks at 90.
					ParseWayPointClause(ChildNodes);
				}
				ChildNodes.AddFrom(skipList_child_nodes);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipList_child_nodes);
			}
		}

		/// <summary>
		/// Zero or more rounds of token 131 followed by ParseLiteralValue. The zero-round exit gets
		/// index 0 when 149 comes next.
		/// </summary>
		protected void ParseListWithPrefix(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList skipList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				skipList_child_nodes.CopyFrom(ChildNodes);
				if (CheckLAToken(skipList_child_nodes, new int[] { 149}))
					AddWayNode(skipList_child_nodes, 0);
				do
				{
					if (CheckLAToken(ChildNodes, new int[] { 131}))
					{
						AddWayNode(ChildNodes, 1);
						Expect(ChildNodes, 131);
						ParseLiteralValue(ChildNodes);
						// Each finished round adds an exit point, so lists of any length are kept
						// as possible endings.
						ListAddWithWayNode(skipList_child_nodes, ChildNodes, 0);
					}
				}
				while (ChildNodes.Count != 0);
				ChildNodes.MoveFrom(skipList_child_nodes);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipList_child_nodes);
			}
		}

		/// <summary>
		/// Zero or more items, each made of ParseItemList followed by token 170. The zero-round
		/// exit checks the large set that includes 243, while the loop set is the same without 243.
		/// </summary>
		protected void ParseTerminatedItemList(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList skipList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				skipList_child_nodes.CopyFrom(ChildNodes);
				if (CheckLAToken(skipList_child_nodes, new int[] { 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 278, 139, 248, 146, 258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 243, 217, 257, 185, 230, 266}))
					AddWayNode(skipList_child_nodes, 0);
				do
				{
					// Example: with 243 next, no new item starts here, so 243 can only end the
					// list.
					if (CheckLAToken(ChildNodes, new int[] { 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 278, 139, 248, 146, 258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 217, 257, 185, 230, 266}))
					{
						AddWayNode(ChildNodes, 1);
						ParseItemList(ChildNodes);
						// An item counts as an exit point only after its closing 170 has been
						// consumed.
						Expect(ChildNodes, 170);
						ListAddWithWayNode(skipList_child_nodes, ChildNodes, 0);
					}
				}
				while (ChildNodes.Count != 0);
				ChildNodes.MoveFrom(skipList_child_nodes);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipList_child_nodes);
			}
		}

		/// <summary>
		/// Two branches: ParseItemList under index 0 or token 243 under index 1. The first set
		/// leaves out 243, so a 243 always goes to the second branch.
		/// </summary>
		protected void ParseOptionalItemWithKeyword(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList originalList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				originalList_child_nodes.MoveFrom(ChildNodes);
				WayPointList resultList_nodes = Helpers.WayPointListCache.Get();
				try
				{
					ChildNodes.CopyFrom(originalList_child_nodes);
					if (CheckLAToken(ChildNodes, new int[] { 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 278, 139, 248, 146, 258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 217, 257, 185, 230, 266}))
					{
						AddWayNode(ChildNodes, 0);
						ParseItemList(ChildNodes);
						resultList_nodes.AddFrom(ChildNodes);
					}
					ChildNodes.CopyFrom(originalList_child_nodes);
					if (CheckLAToken(ChildNodes, new int[] { 243}))
					{
						AddWayNode(ChildNodes, 1);
						Expect(ChildNodes, 243);
						resultList_nodes.AddFrom(ChildNodes);
					}
					ChildNodes.MoveFrom(resultList_nodes);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultList_nodes);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(originalList_child_nodes);
			}
		}

		/// <summary>
		/// An optional clause whose skip route is always kept. The taken route needs token 244 and
		/// then ParseOptionalPrefix.
		/// </summary>
		protected void ParseKeywordClause(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList skipList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				skipList_child_nodes.CopyFrom(ChildNodes);
				// There is no lookahead check here, so skipping is always offered and the next
				// fragment settles it.
				AddWayNode(skipList_child_nodes, 0);
				if (CheckLAToken(ChildNodes, new int[] { 244}))
				{
					AddWayNode(ChildNodes, 1);
					Expect(ChildNodes, 244);
					ParseOptionalPrefix(ChildNodes);
				}
				ChildNodes.AddFrom(skipList_child_nodes);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipList_child_nodes);
			}
		}

		/// <summary>
		/// An optional fixed group, always skippable: tokens 132, 165 and 133 in that order.
		/// </summary>
		protected void ParseBracketedKeyword(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList skipList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				skipList_child_nodes.CopyFrom(ChildNodes);
				AddWayNode(skipList_child_nodes, 0);
				if (CheckLAToken(ChildNodes, new int[] { 132}))
				{
					AddWayNode(ChildNodes, 1);
					Expect(ChildNodes, 132);
					Expect(ChildNodes, 165);
					Expect(ChildNodes, 133);
				}
				ChildNodes.AddFrom(skipList_child_nodes);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipList_child_nodes);
			}
		}

		/// <summary>
		/// Two branches: ParseTableReference2 under index 0 or ParseItem under index 1. Their token
		/// sets overlap heavily, for example 132, 23 and 165 are in both, so a path can go on
		/// through both and later tokens settle the choice.
		/// </summary>
		protected void ParseAlternativeExpressions(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList originalList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				originalList_child_nodes.MoveFrom(ChildNodes);
				WayPointList resultList_nodes = Helpers.WayPointListCache.Get();
				try
				{
					ChildNodes.CopyFrom(originalList_child_nodes);
					if (CheckLAToken(ChildNodes, new int[] { 272, 221, 20, 267, 16, 19, 8, 273, 183, 23, 15, 165, 275, 17, 285, 269, 255, 247, 252, 260, 174, 230, 258, 177, 171, 69, 246, 117, 287, 3, 265, 284, 182, 276, 185, 103, 95, 132, 240, 209, 248, 220, 160, 30, 216, 110, 147, 254, 280, 4, 245, 7, 238, 250, 186, 46, 9, 50, 184, 119, 146, 243, 256, 259, 12, 2, 270, 157, 135, 217, 13, 193, 268, 163, 279, 278, 92, 288, 253, 199, 161, 115, 277, 263, 266, 172, 14, 10, 225, 139, 60, 219, 283, 286, 175, 264, 261, 271, 249, 251, 6, 274, 257, 80, 154, 11, 18, 70, 166, 262, 1, 5, 82, 178, 68, 282, 281}))
					{
						AddWayNode(ChildNodes, 0);
						ParseTableReference2(ChildNodes);
						resultList_nodes.AddFrom(ChildNodes);
					}
					ChildNodes.CopyFrom(originalList_child_nodes);
					if (CheckLAToken(ChildNodes, new int[] { 221, 20, 267, 16, 8, 273, 183, 166, 146, 17, 269, 255, 15, 252, 275, 230, 258, 177, 171, 69, 246, 117, 3, 265, 165, 182, 276, 185, 103, 95, 132, 209, 248, 220, 160, 216, 110, 4, 280, 260, 245, 7, 174, 250, 186, 46, 9, 184, 19, 243, 256, 259, 12, 2, 270, 247, 135, 217, 262, 193, 157, 279, 278, 92, 253, 199, 23, 161, 13, 115, 277, 263, 266, 172, 14, 10, 225, 139, 219, 175, 264, 261, 271, 249, 251, 6, 119, 274, 257, 238, 154, 11, 18, 254, 272, 1, 5, 82, 178, 268, 240}))
					{
						AddWayNode(ChildNodes, 1);
						ParseItem(ChildNodes);
						resultList_nodes.AddFrom(ChildNodes);
					}
					ChildNodes.MoveFrom(resultList_nodes);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultList_nodes);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(originalList_child_nodes);
			}
		}

		/// <summary>
		/// Two branches. Index 0 is 132, an item, a tail of comma items and a closing 133. Index 1
		/// is an item followed by ParseCommaListRepeat, with no brackets.
		/// </summary>
		protected void ParseParenthesizedList(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList originalList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				originalList_child_nodes.MoveFrom(ChildNodes);
				WayPointList resultList_nodes = Helpers.WayPointListCache.Get();
				try
				{
					ChildNodes.CopyFrom(originalList_child_nodes);
					if (CheckLAToken(ChildNodes, new int[] { 132}))
					{
						AddWayNode(ChildNodes, 0);
						Expect(ChildNodes, 132);
						ParseItem(ChildNodes);
						// Inside the brackets the zero-round exit of the tail needs 133 next,
						// which matches the Expect that follows.
						ParseCommaListTail(ChildNodes);
						Expect(ChildNodes, 133);
						resultList_nodes.AddFrom(ChildNodes);
					}
					ChildNodes.CopyFrom(originalList_child_nodes);
					// Token 132 is also in this set, so an input starting with 132 is tried both
					// as the bracketed list and as a bare list whose first item begins with 132.
					if (CheckLAToken(ChildNodes, new int[] { 221, 20, 267, 16, 8, 273, 183, 166, 146, 17, 269, 255, 15, 252, 275, 230, 258, 177, 171, 69, 246, 117, 3, 265, 165, 182, 276, 185, 103, 95, 132, 209, 248, 220, 160, 216, 110, 4, 280, 260, 245, 7, 174, 250, 186, 46, 9, 184, 19, 243, 256, 259, 12, 2, 270, 247, 135, 217, 262, 193, 157, 279, 278, 92, 253, 199, 23, 161, 13, 115, 277, 263, 266, 172, 14, 10, 225, 139, 219, 175, 264, 261, 271, 249, 251, 6, 119, 274, 257, 238, 154, 11, 18, 254, 272, 1, 5, 82, 178, 268, 240}))
					{
						AddWayNode(ChildNodes, 1);
						ParseItem(ChildNodes);
						ParseCommaListRepeat(ChildNodes);
						resultList_nodes.AddFrom(ChildNodes);
					}
					ChildNodes.MoveFrom(resultList_nodes);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultList_nodes);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(originalList_child_nodes);
			}
		}

		/// <summary>
		/// Zero or more rounds of token 131 followed by ParseItem. The zero-round exit gets index 0
		/// only when 133 comes next.
		/// </summary>
		protected void ParseCommaListTail(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList skipList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				skipList_child_nodes.CopyFrom(ChildNodes);
				if (CheckLAToken(skipList_child_nodes, new int[] { 133}))
					AddWayNode(skipList_child_nodes, 0);
				do
				{
					if (CheckLAToken(ChildNodes, new int[] { 131}))
					{
						AddWayNode(ChildNodes, 1);
						Expect(ChildNodes, 131);
						ParseItem(ChildNodes);
						ListAddWithWayNode(skipList_child_nodes, ChildNodes, 0);
					}
				}
				while (ChildNodes.Count != 0);
				ChildNodes.MoveFrom(skipList_child_nodes);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipList_child_nodes);
			}
		}

		/// <summary>
		/// The same loop as ParseCommaListTail, but the zero-round exit is added with no lookahead
		/// check.
		/// </summary>
		protected void ParseCommaListRepeat(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList skipList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				skipList_child_nodes.CopyFrom(ChildNodes);
				AddWayNode(skipList_child_nodes, 0);
				do
				{
					if (CheckLAToken(ChildNodes, new int[] { 131}))
					{
						AddWayNode(ChildNodes, 1);
						Expect(ChildNodes, 131);
						ParseItem(ChildNodes);
						ListAddWithWayNode(skipList_child_nodes, ChildNodes, 0);
					}
				}
				while (ChildNodes.Count != 0);
				ChildNodes.MoveFrom(skipList_child_nodes);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipList_child_nodes);
			}
		}

		/// <summary>
		/// The same shape as ParseCommaListRepeat, but each round parses ParsePredicate2 after
		/// token 131.
		/// </summary>
		protected void ParseRepeatedCommaItems(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList skipList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				skipList_child_nodes.CopyFrom(ChildNodes);
				AddWayNode(skipList_child_nodes, 0);
				do
				{
					if (CheckLAToken(ChildNodes, new int[] { 131}))
					{
						AddWayNode(ChildNodes, 1);
						Expect(ChildNodes, 131);
						ParsePredicate2(ChildNodes);
						ListAddWithWayNode(skipList_child_nodes, ChildNodes, 0);
					}
				}
				while (ChildNodes.Count != 0);
				ChildNodes.MoveFrom(skipList_child_nodes);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipList_child_nodes);
			}
		}

		/// <summary>
		/// An optional element with an unguarded skip route. The taken route runs
		/// ParseOptionalKeywordSuffix and then ParseFunctionCall.
		/// </summary>
		protected void ParseOptionalAliasedExpression(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList skipList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				skipList_child_nodes.CopyFrom(ChildNodes);
				AddWayNode(skipList_child_nodes, 0);
				// This set is ParseOptionalKeywordSuffix's skip set plus 27. With 27 next, the
				// suffix consumes it under index 1 before the call. With 7 next, the suffix skips,
				// because 7 is in its skip set.
				if (CheckLAToken(ChildNodes, new int[] { 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 27, 275, 259, 246, 247, 245, 278, 139, 248, 146, 258, 7, 221, 15, 252, 184, 95, 267, 19, 135, 261, 8, 217, 257, 185, 230, 266}))
				{
					AddWayNode(ChildNodes, 1);
					ParseOptionalKeywordSuffix(ChildNodes);
					ParseFunctionCall(ChildNodes);
				}
				ChildNodes.AddFrom(skipList_child_nodes);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipList_child_nodes);
			}
		}

		/// <summary>
		/// An optional token 27. The skip route gets index 0 when the next token is in the set,
		/// which holds 7 and 8 but not 27.
		/// </summary>
		protected void ParseOptionalKeywordSuffix(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList skipList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				skipList_child_nodes.CopyFrom(ChildNodes);
				if (CheckLAToken(skipList_child_nodes, new int[] { 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 278, 139, 248, 146, 258, 7, 221, 15, 252, 184, 95, 267, 19, 135, 261, 8, 217, 257, 185, 230, 266}))
					AddWayNode(skipList_child_nodes, 0);
				if (CheckLAToken(ChildNodes, new int[] { 27}))
				{
					AddWayNode(ChildNodes, 1);
					Expect(ChildNodes, 27);
				}
				ChildNodes.AddFrom(skipList_child_nodes);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipList_child_nodes);
			}
		}

		/// <summary>
		/// Two branches: ParseItemList under index 0 or ParseOptionalComment under index 1 on token
		/// 7 or 8. The first set has neither 7 nor 8, so the branches never both match.
		/// </summary>
		protected void ParseOptionalOperatorTail(WayPointList ChildNodes)
		{
			if (ChildNodes.Count == 0)
				return;
			WayPointList originalList_child_nodes = Helpers.WayPointListCache.Get();
			try
			{
				originalList_child_nodes.MoveFrom(ChildNodes);
				WayPointList resultList_nodes = Helpers.WayPointListCache.Get();
				try
				{
					ChildNodes.CopyFrom(originalList_child_nodes);
					if (CheckLAToken(ChildNodes, new int[] { 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 278, 139, 248, 146, 258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 217, 257, 185, 230, 266}))
					{
						AddWayNode(ChildNodes, 0);
						ParseItemList(ChildNodes);
						resultList_nodes.AddFrom(ChildNodes);
					}
					ChildNodes.CopyFrom(originalList_child_nodes);
					if (CheckLAToken(ChildNodes, new int[] { 7, 8}))
					{
						AddWayNode(ChildNodes, 1);
						ParseOptionalComment(ChildNodes);
						resultList_nodes.AddFrom(ChildNodes);
					}
					ChildNodes.MoveFrom(resultList_nodes);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultList_nodes);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(originalList_child_nodes);
			}
		}
	}
}
