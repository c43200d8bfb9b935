/*
 * Parses optional, repeated and alternative grammar pieces by passing one WayPointList of
 * candidate parse positions through small methods that act on it in place. Every method returns at
 * once on an empty list, borrows scratch lists from WayPointListCache and gives them back in
 * finally blocks. Optional pieces copy the input aside as the skip path, try the token branch on
 * the original, then merge both. Repeated pieces loop until the list is drained. Alternatives
 * restore the saved input before each branch and gather what every branch leaves behind.
 */
using System;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
using System.Windows.Forms;


namespace CyviNix.SyveVio
{
	internal partial class ActiveQueryParser: BaseParser
	{
		public ActiveQueryParser(BaseScanner scanner, BaseSQLContext context):base(scanner, context)
		{
		}

		/// <summary>
		/// Optional token 484: the copy is tagged as branch 0 (skipped) and the original as branch
		/// 1 (taken). Both sets of entries end up in x.
		/// </summary>
		protected void ParseOptional484(WayPointList x)
		{
			// An empty list means no candidate path reached this point, so there is nothing to
			// extend and no cache list is borrowed.
			if (x.Count == 0) return;
			// The borrowed list goes back to the cache in the finally block, so it is returned
			// even when Expect or a nested parse throws.
			WayPointList localList = WayPointListCache.Get();
			try
			{
				// The copy is taken before anything consumes 484, so the skip path keeps the
				// entries as they were on entry.
				localList.CopyFrom(x);
				AddWayNode(localList, 0);
				if (CheckLAToken( x, new Int32[]{ 484 }))
				{
					AddWayNode(x, 1);
					Expect( x, 484);
				}
				// The result is the entries that went through the taken branch plus the copied
				// skip entries, in that order.
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Here the skip copy is tagged only when its lookahead is 485, 376 or 377. The copy is
		/// merged back at the end either way, while branch 1 reads an identifier list after 475.
		/// </summary>
		protected void ParseOptional485ThenOptional475(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				// This guard is checked on the copy, not on x, so it only decides whether the skip
				// path gets its branch-0 tag.
				if (CheckLAToken( localList, new Int32[]{ 485, 376, 377 }))
				{
					AddWayNode(localList, 0);
				}
				if (CheckLAToken( x, new Int32[]{ 475 }))
				{
					AddWayNode(x, 1);
					ParseIdentifierList(x);
				}
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Optional set clause chosen by lookahead 297. This method does not Expect 297 itself; x
		/// goes straight to ParseSetClause.
		/// </summary>
		protected void ParseOptional297(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				AddWayNode(localList, 0);
				if (CheckLAToken( x, new Int32[]{ 297 }))
				{
					AddWayNode(x, 1);
					ParseSetClause(x);
				}
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Same steps as ParseOptional484: the skip copy is tagged 0, and on lookahead 484 the
		/// token is expected under tag 1.
		/// </summary>
		protected void ParseOptionalExpect484(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				AddWayNode(localList, 0);
				if (CheckLAToken( x, new Int32[]{ 484 }))
				{
					AddWayNode(x, 1);
					Expect( x, 484);
				}
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// The skip path is tagged only when the lookahead is one of 21 tokens, while branch 1
		/// consumes 330.
		/// </summary>
		protected void ParseOptionalSet330(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				// These 21 tokens are exactly 3, 4 and 5 plus the 18 tokens that open branch 2 of
				// ParseAlternatives3_4_5Group.
				if (CheckLAToken( localList, new Int32[]{ 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3 }))
				{
					AddWayNode(localList, 0);
				}
				if (CheckLAToken( x, new Int32[]{ 330 }))
				{
					AddWayNode(x, 1);
					Expect( x, 330);
				}
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Zero or more repetitions of token 10 followed by a table reference. Branch 0 on the copy
		/// is the exit taken before any repetition.
		/// </summary>
		protected void ParseRepeatedTerm10(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				// The tag is set before the loop, so the copy stands for the zero-repetition case
				// even if no 10 follows.
				AddWayNode(localList, 0);
				do 
				{
					if (CheckLAToken( x, new Int32[]{ 10 }))
					{
						AddWayNode(x, 1);
						Expect( x, 10);
						ParseTableReference(x);
						// Each finished round is gathered into localList under tag 0. After two
						// rounds it holds the entry state plus the states after one and after two
						// repetitions.
						ListAddWithWayNode(localList, x, 0);
					}
				}
				while(x.Count != 0);
				// The gathered entries take the place of x's contents.
				x.MoveFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Repeats a group that starts with one of 151, 253, 210 or 448, goes on to an optional 23
		/// and ends with an expression head. Rounds are gathered as in ParseRepeatedTerm10.
		/// </summary>
		protected void ParseRepeatedAlternatives(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				AddWayNode(localList, 0);
				do 
				{
					if (CheckLAToken( x, new Int32[]{ 151, 253, 210, 448 }))
					{
						AddWayNode(x, 1);
						ParseAlternatives448_151_253_210(x);
						ParseOptional23Set(x);
						ParseExpressionHead(x);
						ListAddWithWayNode(localList, x, 0);
					}
				}
				while(x.Count != 0);
				x.MoveFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Four-way choice between single tokens 448, 151, 253 and 210, tagged 0 to 3 in that
		/// order.
		/// </summary>
		protected void ParseAlternatives448_151_253_210(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				// The input is moved aside so that every branch can start again from the same
				// saved entries.
				localList.MoveFrom(x);
				WayPointList localWPList = WayPointListCache.Get();
				try
				{
					// x is restored before each branch because the previous branch's Expect has
					// changed it.
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 448 }))
					{
						AddWayNode(x, 0);
						Expect( x, 448);
						localWPList.AddFrom(x);
					}
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 151 }))
					{
						AddWayNode(x, 1);
						Expect( x, 151);
						localWPList.AddFrom(x);
					}
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 253 }))
					{
						AddWayNode(x, 2);
						Expect( x, 253);
						localWPList.AddFrom(x);
					}
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 210 }))
					{
						AddWayNode(x, 3);
						Expect( x, 210);
						localWPList.AddFrom(x);
					}
					// x ends with only the entries the branches added to localWPList. If no branch
					// matched, nothing was added there.
					x.MoveFrom(localWPList);
				}
				finally
				{
					WayPointListCache.Put(localWPList);
				}
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Optional 23, with the skip path tagged only for lookahead 485, 376 or 377, the same
		/// guard as ParseOptional485ThenOptional475.
		/// </summary>
		protected void ParseOptional23Set(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				if (CheckLAToken( localList, new Int32[]{ 485, 376, 377 }))
				{
					AddWayNode(localList, 0);
				}
				if (CheckLAToken( x, new Int32[]{ 23 }))
				{
					AddWayNode(x, 1);
					Expect( x, 23);
				}
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Like ParseRepeatedTerm10, but each round after 10 parses an operand list.
		/// </summary>
		protected void ParseRepeatedTerm10Any(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				AddWayNode(localList, 0);
				do 
				{
					if (CheckLAToken( x, new Int32[]{ 10 }))
					{
						AddWayNode(x, 1);
						Expect( x, 10);
						ParseOperandList(x);
						ListAddWithWayNode(localList, x, 0);
					}
				}
				while(x.Count != 0);
				x.MoveFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Optional value list in brackets: 485, values, then 486. The skip copy is tagged only
		/// when the lookahead is 30.
		/// </summary>
		protected void ParseOptional30Then485(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				if (CheckLAToken( localList, new Int32[]{ 30 }))
				{
					AddWayNode(localList, 0);
				}
				if (CheckLAToken( x, new Int32[]{ 485 }))
				{
					AddWayNode(x, 1);
					Expect( x, 485);
					ParseValueList(x);
					Expect( x, 486);
				}
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Like ParseRepeatedTerm10, but each round after 10 parses a source tail.
		/// </summary>
		protected void ParseRepeatedTerm10Value(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				AddWayNode(localList, 0);
				do 
				{
					if (CheckLAToken( x, new Int32[]{ 10 }))
					{
						AddWayNode(x, 1);
						Expect( x, 10);
						ParseSourceTail(x);
						ListAddWithWayNode(localList, x, 0);
					}
				}
				while(x.Count != 0);
				x.MoveFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Four alternatives: tokens 3 and 4 alone, a delegated choice over 18 tokens, or the fixed
		/// sequence 5, 445, 6.
		/// </summary>
		protected void ParseAlternatives3_4_5Group(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.MoveFrom(x);
				WayPointList localWPList = WayPointListCache.Get();
				try
				{
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 3 }))
					{
						AddWayNode(x, 0);
						Expect( x, 3);
						localWPList.AddFrom(x);
					}
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 4 }))
					{
						AddWayNode(x, 1);
						Expect( x, 4);
						localWPList.AddFrom(x);
					}
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 535, 534, 533, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 42, 525, 410 }))
					{
						AddWayNode(x, 2);
						// Branch 2 consumes nothing here. Its 18-token check only selects it
						// before x is handed over.
						ParseWayPointAlternatives(x);
						localWPList.AddFrom(x);
					}
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 5 }))
					{
						AddWayNode(x, 3);
						Expect( x, 5);
						// Branch 3 needs all three tokens in order, for example the input 5 445 6
						// passes while 5 6 fails at this Expect.
						Expect( x, 445);
						Expect( x, 6);
						localWPList.AddFrom(x);
					}
					x.MoveFrom(localWPList);
				}
				finally
				{
					WayPointListCache.Put(localWPList);
				}
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Same steps as ParseOptional297: lookahead 297 selects ParseSetClause, and the skip copy
		/// is tagged 0.
		/// </summary>
		protected void ParseOptional297Alt(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				AddWayNode(localList, 0);
				if (CheckLAToken( x, new Int32[]{ 297 }))
				{
					AddWayNode(x, 1);
					ParseSetClause(x);
				}
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Optional choice between 31 and 126. The lookahead set equals the union of the two branch
		/// tokens, so the nested method always has at least one branch that can match.
		/// </summary>
		protected void ParseOptional126Or31(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				AddWayNode(localList, 0);
				if (CheckLAToken( x, new Int32[]{ 126, 31 }))
				{
					AddWayNode(x, 1);
					ParseAlternatives31_126(x);
				}
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Two-way choice: 31 tagged 0, 126 tagged 1. Each branch starts again from the saved
		/// entries.
		/// </summary>
		protected void ParseAlternatives31_126(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.MoveFrom(x);
				WayPointList localWPList = WayPointListCache.Get();
				try
				{
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 31 }))
					{
						AddWayNode(x, 0);
						Expect( x, 31);
						localWPList.AddFrom(x);
					}
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 126 }))
					{
						AddWayNode(x, 1);
						Expect( x, 126);
						localWPList.AddFrom(x);
					}
					x.MoveFrom(localWPList);
				}
				finally
				{
					WayPointListCache.Put(localWPList);
				}
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Optional 487 followed by a required choice of 165 or 488.
		/// </summary>
		protected void ParseOptional487(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				AddWayNode(localList, 0);
				if (CheckLAToken( x, new Int32[]{ 487 }))
				{
					AddWayNode(x, 1);
					Expect( x, 487);
					ParseAlternatives165_488(x);
				}
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Two-way choice: 165 tagged 0, 488 tagged 1.
		/// </summary>
		protected void ParseAlternatives165_488(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.MoveFrom(x);
				WayPointList localWPList = WayPointListCache.Get();
				try
				{
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 165 }))
					{
						AddWayNode(x, 0);
						Expect( x, 165);
						localWPList.AddFrom(x);
					}
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 488 }))
					{
						AddWayNode(x, 1);
						Expect( x, 488);
						localWPList.AddFrom(x);
					}
					x.MoveFrom(localWPList);
				}
				finally
				{
					WayPointListCache.Put(localWPList);
				}
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Either a condition chain opened by 376 or 377 (tag 0), or a column list enclosed by 485
		/// and 486 (tag 1).
		/// </summary>
		protected void ParseAlternatives376_377_485(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.MoveFrom(x);
				WayPointList localWPList = WayPointListCache.Get();
				try
				{
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 376, 377 }))
					{
						AddWayNode(x, 0);
						// No token is expected here; the lookahead only selects
						// ParseConditionChain.
						ParseConditionChain(x);
						localWPList.AddFrom(x);
					}
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 485 }))
					{
						AddWayNode(x, 1);
						Expect( x, 485);
						ParseColumnList(x);
						Expect( x, 486);
						localWPList.AddFrom(x);
					}
					x.MoveFrom(localWPList);
				}
				finally
				{
					WayPointListCache.Put(localWPList);
				}
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Optional tail chosen by lookahead 172. This method does not Expect 172; x goes straight
		/// to ParseCastTail.
		/// </summary>
		protected void ParseOptional172(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				AddWayNode(localList, 0);
				if (CheckLAToken( x, new Int32[]{ 172 }))
				{
					AddWayNode(x, 1);
					ParseCastTail(x);
				}
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Optional 472 followed by a parenthesized part.
		/// </summary>
		protected void ParseOptional472(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				AddWayNode(localList, 0);
				if (CheckLAToken( x, new Int32[]{ 472 }))
				{
					AddWayNode(x, 1);
					Expect( x, 472);
					ParseParenthesized(x);
				}
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Optional in clause chosen by lookahead 181 and passed unexpected to ParseInClause.
		/// </summary>
		protected void ParseOptional181(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				AddWayNode(localList, 0);
				if (CheckLAToken( x, new Int32[]{ 181 }))
				{
					AddWayNode(x, 1);
					ParseInClause(x);
				}
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Optional 190 followed by a parenthesized part.
		/// </summary>
		protected void ParseOptional190(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				AddWayNode(localList, 0);
				if (CheckLAToken( x, new Int32[]{ 190 }))
				{
					AddWayNode(x, 1);
					Expect( x, 190);
					ParseParenthesized(x);
				}
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Optional 321 followed by a parenthesized part.
		/// </summary>
		protected void ParseOptional321(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				AddWayNode(localList, 0);
				if (CheckLAToken( x, new Int32[]{ 321 }))
				{
					AddWayNode(x, 1);
					Expect( x, 321);
					ParseParenthesized(x);
				}
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Two-way choice: 377 tagged 0, 376 tagged 1.
		/// </summary>
		protected void ParseAlternatives377_376(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.MoveFrom(x);
				WayPointList localWPList = WayPointListCache.Get();
				try
				{
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 377 }))
					{
						AddWayNode(x, 0);
						Expect( x, 377);
						localWPList.AddFrom(x);
					}
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 376 }))
					{
						AddWayNode(x, 1);
						Expect( x, 376);
						localWPList.AddFrom(x);
					}
					x.MoveFrom(localWPList);
				}
				finally
				{
					WayPointListCache.Put(localWPList);
				}
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Three alternatives where branch 0 consumes nothing, so the restored input always
		/// survives with tag 0. With one entry and lookahead 23, the result holds that entry
		/// untouched plus one entry after 23.
		/// </summary>
		protected void ParseAlternatives23_130(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.MoveFrom(x);
				WayPointList localWPList = WayPointListCache.Get();
				try
				{
					x.CopyFrom(localList);
					// There is no lookahead check here, so this empty branch is always taken.
					AddWayNode(x, 0);
					localWPList.AddFrom(x);
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 23 }))
					{
						AddWayNode(x, 1);
						Expect( x, 23);
						localWPList.AddFrom(x);
					}
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 130 }))
					{
						AddWayNode(x, 2);
						Expect( x, 130);
						localWPList.AddFrom(x);
					}
					x.MoveFrom(localWPList);
				}
				finally
				{
					WayPointListCache.Put(localWPList);
				}
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Optional 428 followed by a literal, an optional 306 and an optional limit pair, in that
		/// order.
		/// </summary>
		protected void ParseOptional428(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.CopyFrom(x);
				AddWayNode(localList, 0);
				if (CheckLAToken( x, new Int32[]{ 428 }))
				{
					AddWayNode(x, 1);
					Expect( x, 428);
					ParseLiteral(x);
					ParseAlternatives306(x);
					ParseOptionalLimitPair(x);
				}
				x.AddFrom(localList);
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}

		/// <summary>
		/// Optional 306 written as two alternatives: an always-taken empty branch tagged 0 and the
		/// token tagged 1, so entries both with and without 306 consumed come out.
		/// </summary>
		protected void ParseAlternatives306(WayPointList x)
		{
			if (x.Count == 0) return;
			WayPointList localList = WayPointListCache.Get();
			try
			{
				localList.MoveFrom(x);
				WayPointList localWPList = WayPointListCache.Get();
				try
				{
					x.CopyFrom(localList);
					// Tag 0 marks the path where 306 is absent. It is added without a lookahead
					// check, so it is always present.
					AddWayNode(x, 0);
					localWPList.AddFrom(x);
					x.CopyFrom(localList);
					if (CheckLAToken( x, new Int32[]{ 306 }))
					{
						AddWayNode(x, 1);
						Expect( x, 306);
						localWPList.AddFrom(x);
					}
					x.MoveFrom(localWPList);
				}
				finally
				{
					WayPointListCache.Put(localWPList);
				}
			}
			finally
			{
				WayPointListCache.Put(localList);
			}
		}
	}
}
