/*
 * Oracle parser grammar helpers that move a set of parallel parse positions (a WayPointList)
 * through optional parts, repetitions and alternatives of join and table-source syntax. Each
 * method takes the current ends and tags paths with a branch index through AddWayNode. It uses
 * CheckLAToken lookahead to pick which branches apply and calls the *WayCalc rules and Expect to
 * consume input. Opt methods merge a skip copy with the taken path, Iter methods loop and collect
 * exit points, and Alt methods run each alternative from a saved copy and merge what they produce.
 * Scratch lists are borrowed from Helpers.WayPointListCache and handed back in finally blocks.
 */
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	internal partial class OracleParser : BaseParser
	{
		/// <summary>
		/// Optional identifier followed by token 233. The skip path and the taken path are guarded
		/// by the same token set, so when the lookahead is in that set both are kept side by side
		/// in ends and later tokens decide between them.
		/// </summary>
		protected void Opt75(WayPointList ends)
		{
			// With no live positions nothing can be parsed; returning early also avoids borrowing
			// a list from the cache.
			if (ends.Count == 0)
				return;

			// tail holds the positions for the case where the optional part is skipped; it is
			// returned in finally so an exception from a rule call still gives it back.
			var tail = Helpers.WayPointListCache.Get();
			try
			{
				// Copy rather than move, since ends itself goes on into the optional part.
				tail.CopyFrom(ends);

				if (CheckLAToken(tail, new[] { 260, 246, 263, 268, 266, 18, 241, 19, 255, 216, 269, 177, 160, 16, 257, 95, 137, 247, 17, 207, 4, 242, 236, 176, 133, 5, 264, 265, 159, 211, 14, 248, 12, 156, 190, 245, 210, 256, 261, 178, 243, 221, 267, 251, 238, 212, 237, 270, 252, 240, 15, 250, 239, 20, 244, 179, 254, 259, 200, 253, 13, 249, 175, 262, 258 }))
					{ AddWayNode(tail, 0); }
				if (CheckLAToken(ends, new[] { 260, 246, 263, 268, 266, 18, 241, 19, 255, 216, 269, 177, 160, 16, 257, 95, 137, 247, 17, 207, 4, 242, 236, 176, 133, 5, 264, 265, 159, 211, 14, 248, 12, 156, 190, 245, 210, 256, 261, 178, 243, 221, 267, 251, 238, 212, 237, 270, 252, 240, 15, 250, 239, 20, 244, 179, 254, 259, 200, 253, 13, 249, 175, 262, 258 }))
				{ 
					// Branch 1 marks the path that takes the optional part, while branch 0 on tail
					// marks the skip.
					AddWayNode(ends, 1);
					identifierWayCalc(ends);
					Expect(ends, 233);
			}

				// Merging tail back leaves both outcomes in ends: positions after the identifier
				// and 233, plus positions that skipped them.
				ends.AddFrom(tail);
			}
			finally
			{
				// After Put the list can be handed out again, so tail must not be touched past
				// this point.
				Helpers.WayPointListCache.Put(tail);
			}
			
		}

		/// <summary>
		/// Optional token 235 followed by a qualified name; the skip path is tagged without a
		/// lookahead check, so it survives whatever token comes next.
		/// </summary>
		protected void Opt76(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);

				AddWayNode(tail, 0);

				if (CheckLAToken(ends, new[] { 235 }))
				{ 
					AddWayNode(ends, 1);
					Expect(ends, 235);
					qualifiedNameWayCalc(ends);
				}

				ends.AddFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
			
		}

		/// <summary>
		/// Zero or more joined tables. tail gathers every place the repetition can stop: the start,
		/// for zero items, and the position after each item, all tagged with branch 0.
		/// </summary>
		protected void Iter22(WayPointList ends)
		{
			if(ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);
				// Tagging the copy before the loop records the zero-item exit.
				AddWayNode(tail, 0);
				
				// The loop stops only once ends is empty, so it relies on CheckLAToken or
				// joinedTableWayCalc dropping positions that cannot go on; each pass reads one
				// more item. Two joined tables in a row leave three exits in tail: after zero, one
				// and two items.
				do
				{
					if (CheckLAToken(ends, new[] { 225, 223, 222, 226, 227, 129, 224 }))
					{
						AddWayNode(ends, 1);
						joinedTableWayCalc(ends);
						// The position after this item joins the exit set with branch 0, while
						// ends keeps going to try another item.
						ListAddWithWayNode(tail, ends, 0);
					}
				} while (ends.Count != 0);

				// ends has been drained by the loop, so it takes over the gathered exits from
				// tail.
				ends.MoveFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
			
		}

		/// <summary>
		/// Choice between a table source wrapped in tokens 130 and 131, and a simple sub table
		/// source with an optional alias. Token 130 is in both lookahead sets, so for that token
		/// both branches run and their ends are merged.
		/// </summary>
		protected void Alt67(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			// ends1 keeps the incoming positions so every alternative starts from the same place.
			var ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				// resultEnds gathers the outcome of each alternative that matched; the nested try
				// makes sure both borrowed lists go back to the cache.
				var resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					// Each alternative works on a fresh copy because the rule calls advance ends
					// in place.
					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 130 }))
					{ 
						AddWayNode(ends, 0);
						Expect(ends, 130);
						tableSourceWayCalc(ends);
						Expect(ends, 131);
						// AddFrom rather than MoveFrom, since ends is overwritten for the next
						// alternative right after.
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 260, 246, 263, 268, 266, 18, 241, 19, 255, 216, 269, 177, 160, 16, 257, 95, 137, 247, 17, 207, 4, 242, 236, 176, 133, 5, 264, 265, 159, 211, 14, 248, 12, 156, 190, 245, 210, 256, 261, 130, 178, 243, 221, 267, 251, 238, 212, 237, 270, 252, 240, 15, 250, 111, 239, 20, 244, 179, 254, 259, 200, 215, 253, 13, 249, 175, 262, 258 }))
					{ 
						AddWayNode(ends, 1);
						subTableSourceSimpleWayCalc(ends);
						Opt77(ends);
						resultEnds.AddFrom(ends);
					}

					// The merged outcomes of the matched alternatives are handed back to the
					// caller in ends.
					ends.MoveFrom(resultEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional alias object after a simple sub table source; the skip path is always tagged,
		/// so a table source without an alias still leaves a position.
		/// </summary>
		protected void Opt77(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);

				AddWayNode(tail, 0);

				if (CheckLAToken(ends, new[] { 260, 246, 263, 268, 266, 18, 241, 19, 255, 216, 257, 269, 177, 265, 16, 259, 95, 137, 247, 17, 207, 27, 242, 236, 176, 133, 5, 264, 256, 159, 211, 14, 248, 160, 12, 156, 190, 245, 210, 4, 261, 178, 243, 221, 267, 251, 238, 212, 237, 270, 252, 240, 15, 250, 239, 20, 244, 179, 254, 200, 253, 13, 249, 175, 262, 258 }))
				{ 
					AddWayNode(ends, 1);
					aliasObjectWayCalc(ends);
			}

				ends.AddFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		/// <summary>
		/// Three join continuations: token 129 then a sub table source; 222 and 223 then a sub
		/// table source; or a kind from Alt69, 223, a sub table source, an optional join list, 86
		/// and a logical expression. The last two are offered only when ServerVersion is above 8,
		/// so at 8 only the 129 form can match, while at 9 all three can.
		/// </summary>
		protected void Alt68(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				var resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 129 }))
					{ 
						AddWayNode(ends, 0);
						Expect(ends, 129);
						subTableSourceWayCalc(ends);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					// With ServerVersion 8 or lower this branch adds nothing to resultEnds.
					if (ServerVersion > 8) 
					{
						if (CheckLAToken(ends, new[] { 222 }))
						{ 
							AddWayNode(ends, 1);
							Expect(ends, 222);
							Expect(ends, 223);
							subTableSourceWayCalc(ends);
							resultEnds.AddFrom(ends);
						}
					}

					ends.CopyFrom(ends1);

					
					// Same version gate as branch 1, here joined with the lookahead check in one
					// condition.
					if (ServerVersion > 8 && CheckLAToken(ends, new[] { 225, 223, 226, 227, 224 }))
					{ 
						AddWayNode(ends, 2);
						Alt69(ends);
						Expect(ends, 223);
						subTableSourceWayCalc(ends);
						Opt79(ends);
						Expect(ends, 86);
						expressionLogicalWayCalc(ends);
						resultEnds.AddFrom(ends);
					}

					ends.MoveFrom(resultEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Kind before token 223: token 224, a form from Alt70 with optional 228, or nothing. The
		/// empty branch 2 consumes no token and is tagged only when 223 is next, which is the token
		/// Alt68 expects right after this choice.
		/// </summary>
		protected void Alt69(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				var resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 224 }))
					{ 
						AddWayNode(ends, 0);
						Expect(ends, 224);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 225, 226, 227 }))
					{ 
						AddWayNode(ends, 1);
						Alt70(ends);
						Opt78(ends);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 223 }))
					{ 
						AddWayNode(ends, 2);
						resultEnds.AddFrom(ends);
					}

					ends.MoveFrom(resultEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Single-token choice among 225, 226 and 227, tagged with branches 0, 1 and 2 in that
		/// order.
		/// </summary>
		protected void Alt70(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				var resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 225 }))
					{ 
						AddWayNode(ends, 0);
						Expect(ends, 225);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 226 }))
					{ 
						AddWayNode(ends, 1);
						Expect(ends, 226);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 227 }))
					{ 
						AddWayNode(ends, 2);
						Expect(ends, 227);
						resultEnds.AddFrom(ends);
					}

					ends.MoveFrom(resultEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional token 228. The skip path is tagged only when 223 follows, the token Alt68
		/// expects next; if neither 223 nor 228 is ahead, neither branch gets a tag.
		/// </summary>
		protected void Opt78(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);

				if (CheckLAToken(tail, new[] { 223 }))
					{ AddWayNode(tail, 0); }

				if (CheckLAToken(ends, new[] { 228 }))
				{ 
					AddWayNode(ends, 1);
					Expect(ends, 228);
			}

				ends.AddFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		/// <summary>
		/// Optional run of joined tables before token 86. The skip is tagged only when 86 is next;
		/// the taken path reads one joined table and lets Iter23 read any more.
		/// </summary>
		protected void Opt79(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);

				if (CheckLAToken(tail, new[] { 86 }))
					{ AddWayNode(tail, 0); }

				if (CheckLAToken(ends, new[] { 225, 223, 222, 226, 227, 129, 224 }))
				{ 
					AddWayNode(ends, 1);
					joinedTableWayCalc(ends);
					Iter23(ends);
				}

				ends.AddFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		/// <summary>
		/// Further joined tables after the first, built like Iter22, except the zero-item exit is
		/// tagged only when 86 is next, matching the 86 that Alt68 expects after the list.
		/// </summary>
		protected void Iter23(WayPointList ends)
		{
			if(ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);
				if (CheckLAToken(tail, new[] { 86 }))
					{ AddWayNode(tail, 0); }
				
				do
				{
					// Each pass reads one joined table; the loop stops once ends is empty.
					if (CheckLAToken(ends, new[] { 225, 223, 222, 226, 227, 129, 224 }))
					{
						AddWayNode(ends, 1);
						joinedTableWayCalc(ends);
						ListAddWithWayNode(tail, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		/// <summary>
		/// Five table-reference forms, branches 0 to 4: a db object with a parameter list inside
		/// 130 and 131; token 215 with a db object inside 130 and 131 and optional partition and
		/// sample clauses; a plain db object with the same optional clauses; token 111 with a db
		/// object and optional parameters inside 130 and 131; a subselect inside 130 and 131 with
		/// an optional restriction.
		/// </summary>
		protected void Alt71(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				var resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);

					
					// Branches 0 and 2 share this lookahead set, so a db object start runs both;
					// they part at the 130 that branch 0 expects after the name.
					if (CheckLAToken(ends, new[] { 260, 246, 263, 268, 266, 18, 241, 19, 255, 216, 269, 177, 160, 16, 257, 95, 137, 247, 17, 207, 4, 242, 236, 176, 133, 5, 264, 265, 159, 211, 14, 248, 12, 156, 190, 245, 210, 256, 261, 178, 243, 221, 267, 251, 238, 212, 237, 270, 252, 240, 15, 250, 239, 20, 244, 179, 254, 259, 200, 253, 13, 249, 175, 262, 258 }))
					{ 
						AddWayNode(ends, 0);
						dbObjectWayCalc(ends);
						Expect(ends, 130);
						functionParametersListWayCalc(ends);
						Expect(ends, 131);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 215 }))
					{ 
						AddWayNode(ends, 1);
						Expect(ends, 215);
						Expect(ends, 130);
						dbObjectWayCalc(ends);
						Expect(ends, 131);
						Opt80(ends);
						Opt81(ends);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 260, 246, 263, 268, 266, 18, 241, 19, 255, 216, 269, 177, 160, 16, 257, 95, 137, 247, 17, 207, 4, 242, 236, 176, 133, 5, 264, 265, 159, 211, 14, 248, 12, 156, 190, 245, 210, 256, 261, 178, 243, 221, 267, 251, 238, 212, 237, 270, 252, 240, 15, 250, 239, 20, 244, 179, 254, 259, 200, 253, 13, 249, 175, 262, 258 }))
					{ 
						AddWayNode(ends, 2);
						dbObjectWayCalc(ends);
						Opt82(ends);
						Opt83(ends);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					// Token 111 appears only in this branch's set, so this lookahead selects
					// branch 3 alone.
					if (CheckLAToken(ends, new[] { 111 }))
					{ 
						AddWayNode(ends, 3);
						Expect(ends, 111);
						Expect(ends, 130);
						dbObjectWayCalc(ends);
						Opt84(ends);
						Expect(ends, 131);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					// A leading 130 starts a subselect here, unlike branch 0, where 130 follows
					// the db object.
					if (CheckLAToken(ends, new[] { 130 }))
					{ 
						AddWayNode(ends, 4);
						Expect(ends, 130);
						subSelectStatementWayCalc(ends);
						Opt85(ends);
						Expect(ends, 131);
						resultEnds.AddFrom(ends);
					}

					ends.MoveFrom(resultEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional partition clause, entered when 218 or 151 is next; the skip path is always
		/// tagged.
		/// </summary>
		protected void Opt80(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);

				AddWayNode(tail, 0);

				if (CheckLAToken(ends, new[] { 218, 151 }))
				{ 
					AddWayNode(ends, 1);
					partitionClauseWayCalc(ends);
			}

				ends.AddFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		/// <summary>
		/// Optional sample clause, entered when 219 is next; the skip path is always tagged.
		/// </summary>
		protected void Opt81(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);

				AddWayNode(tail, 0);

				if (CheckLAToken(ends, new[] { 219 }))
				{ 
					AddWayNode(ends, 1);
					sampleClauseWayCalc(ends);
			}

				ends.AddFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		/// <summary>
		/// Same content as Opt80, used after the plain db object of Alt71 branch 2.
		/// </summary>
		protected void Opt82(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);

				AddWayNode(tail, 0);

				if (CheckLAToken(ends, new[] { 218, 151 }))
				{ 
					AddWayNode(ends, 1);
					partitionClauseWayCalc(ends);
			}

				ends.AddFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		/// <summary>
		/// Same content as Opt81, used after Opt82 in Alt71 branch 2.
		/// </summary>
		protected void Opt83(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);

				AddWayNode(tail, 0);

				if (CheckLAToken(ends, new[] { 219 }))
				{ 
					AddWayNode(ends, 1);
					sampleClauseWayCalc(ends);
			}

				ends.AddFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		/// <summary>
		/// Optional parameter list inside 130 and 131, within Alt71 branch 3; the skip is tagged
		/// only when the closing 131 is next.
		/// </summary>
		protected void Opt84(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);

				if (CheckLAToken(tail, new[] { 131 }))
					{ AddWayNode(tail, 0); }

				if (CheckLAToken(ends, new[] { 130 }))
				{ 
					AddWayNode(ends, 1);
					Expect(ends, 130);
					functionParametersListWayCalc(ends);
					Expect(ends, 131);
				}

				ends.AddFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		/// <summary>
		/// Optional subquery restriction, entered when 127 is next, before the closing 131 of Alt71
		/// branch 4; the skip is tagged only when 131 is next.
		/// </summary>
		protected void Opt85(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);

				if (CheckLAToken(tail, new[] { 131 }))
					{ AddWayNode(tail, 0); }

				if (CheckLAToken(ends, new[] { 127 }))
				{ 
					AddWayNode(ends, 1);
					subQueryRestrictionWayCalc(ends);
				}

				ends.AddFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		/// <summary>
		/// Optional token 27; the skip path is tagged only when the next token is in the given set.
		/// </summary>
		protected void Opt86(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);

				if (CheckLAToken(tail, new[] { 260, 246, 263, 268, 266, 18, 241, 19, 255, 216, 269, 177, 160, 16, 257, 95, 137, 247, 17, 207, 4, 242, 236, 176, 133, 5, 264, 265, 159, 211, 14, 248, 12, 156, 190, 245, 210, 256, 261, 178, 243, 221, 267, 251, 238, 212, 237, 270, 252, 240, 15, 250, 239, 20, 244, 179, 254, 259, 200, 253, 13, 249, 175, 262, 258 }))
					{ AddWayNode(tail, 0); }
				if (CheckLAToken(ends, new[] { 27 }))
				{ 
					AddWayNode(ends, 1);
					Expect(ends, 27);
			}

				ends.AddFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		/// <summary>
		/// Optional list of expressions separated by 129: one expression, then Iter24 for the rest;
		/// the skip path is always tagged.
		/// </summary>
		protected void Opt87(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);

				AddWayNode(tail, 0);

				if (CheckLAToken(ends, new[] { 239, 133, 259, 159, 265, 178, 6, 95, 3, 15, 160, 69, 247, 20, 244, 267, 262, 250, 230, 238, 261, 46, 257, 200, 12, 268, 175, 10, 254, 130, 163, 240, 7, 216, 2, 103, 5, 177, 137, 237, 234, 242, 210, 9, 179, 241, 229, 156, 251, 17, 115, 221, 212, 1, 13, 18, 207, 248, 176, 270, 11, 245, 164, 168, 211, 117, 269, 255, 258, 19, 82, 252, 14, 256, 253, 263, 4, 243, 23, 171, 266, 249, 16, 190, 246, 264, 110, 236, 119, 92, 260, 170 }))
				{ 
					AddWayNode(ends, 1);
					expressionWayCalc(ends);
					Iter24(ends);
			}

				ends.AddFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		/// <summary>
		/// Repeats token 129 followed by an expression. For input 129 x 129 y, tail ends with three
		/// exits: before the first 129, after x and after y.
		/// </summary>
		protected void Iter24(WayPointList ends)
		{
			if(ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);
				AddWayNode(tail, 0);
				
				do
				{
					if (CheckLAToken(ends, new[] { 129 }))
					{
						AddWayNode(ends, 1);
						Expect(ends, 129);
						expressionWayCalc(ends);
						// The position after each separator and expression pair joins the exits
						// with branch 0.
						ListAddWithWayNode(tail, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		/// <summary>
		/// Choice of token 151 as branch 0 or 218 as branch 1.
		/// </summary>
		protected void Alt72(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				var resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 151 }))
					{ 
						AddWayNode(ends, 0);
						Expect(ends, 151);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 218 }))
					{ 
						AddWayNode(ends, 1);
						Expect(ends, 218);
						resultEnds.AddFrom(ends);
					}

					ends.MoveFrom(resultEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional token 220, with the skip path tagged only when 130 is next.
		/// </summary>
		protected void Opt88(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.CopyFrom(ends);

				if (CheckLAToken(tail, new[] { 130 }))
					{ AddWayNode(tail, 0); }
				if (CheckLAToken(ends, new[] { 220 }))
				{ 
					AddWayNode(ends, 1);
					Expect(ends, 220);
			}

				ends.AddFrom(tail);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		/// <summary>
		/// Choice of token 2 as branch 0 or token 1 as branch 1.
		/// </summary>
		protected void Alt73(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				var resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 2 }))
					{ 
						AddWayNode(ends, 0);
						Expect(ends, 2);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 1 }))
					{ 
						AddWayNode(ends, 1);
						Expect(ends, 1);
						resultEnds.AddFrom(ends);
					}

					ends.MoveFrom(resultEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// From ServerVersion 10 on, offers 221 followed by Alt75 inside 130 and 131. The empty
		/// branch 1 is added without a lookahead check, so every incoming position also goes on
		/// unchanged; at ServerVersion 9 only that empty branch remains.
		/// </summary>
		protected void Alt74(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				var resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);

					
					if (ServerVersion >= 10) 
					{
						if (CheckLAToken(ends, new[] { 221 }))
						{ 
							AddWayNode(ends, 0);
							Expect(ends, 221);
							Expect(ends, 130);
							Alt75(ends);
							Expect(ends, 131);
							resultEnds.AddFrom(ends);
						}
					}

					ends.CopyFrom(ends1);

					
					// Unguarded empty alternative: it consumes nothing and is kept whatever token
					// follows.
					AddWayNode(ends, 1);
					resultEnds.AddFrom(ends);

					ends.MoveFrom(resultEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Same two-way choice as Alt73, token 2 or 1, used inside the 221 group of Alt74.
		/// </summary>
		protected void Alt75(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				var resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 2 }))
					{ 
						AddWayNode(ends, 0);
						Expect(ends, 2);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 1 }))
					{ 
						AddWayNode(ends, 1);
						Expect(ends, 1);
						resultEnds.AddFrom(ends);
					}

					ends.MoveFrom(resultEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Single-token choice among 23, 46, 103, 117 and 171, tagged with branches 0 to 4 in that
		/// order.
		/// </summary>
		protected void Alt76(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			var ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				var resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 23 }))
					{ 
						AddWayNode(ends, 0);
						Expect(ends, 23);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 46 }))
					{ 
						AddWayNode(ends, 1);
						Expect(ends, 46);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 103 }))
					{ 
						AddWayNode(ends, 2);
						Expect(ends, 103);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 117 }))
					{ 
						AddWayNode(ends, 3);
						Expect(ends, 117);
						resultEnds.AddFrom(ends);
					}

					ends.CopyFrom(ends1);

					
					if (CheckLAToken(ends, new[] { 171 }))
					{ 
						AddWayNode(ends, 4);
						Expect(ends, 171);
						resultEnds.AddFrom(ends);
					}

					// Positions whose next token matches none of the five branches contribute
					// nothing to resultEnds.
					ends.MoveFrom(resultEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}
	} // class
} // namespace
