/*
 * Works out, for each optional part, choice and repetition in the grammar rules this partial
 * parser class walks, the set of positions the parse can reach. It does this by passing a
 * WayPointList named ends from step to step and rewriting it in place. Every method returns at
 * once when ends is empty; otherwise ends holds, on return, every way point at which the construct
 * can finish. Optional parts keep a copy of the incoming ends as the path that skips them and
 * merge it back at the end. Choices restart each branch from a saved copy of the input and union
 * what the branches reach; repetitions loop until ends is empty and collect an exit after each
 * pass. Scratch lists are borrowed from Helpers.WayPointListCache and handed back in finally
 * blocks, and the WayCalc methods of the class are called to walk nested rules.
 */
namespace CyviNix.SyveVio
{
	internal partial class SybaseParser : BaseParser
	{
		/// <summary>
		/// Hands the scanner and SQL context straight to BaseParser; this class adds no state of
		/// its own.
		/// </summary>
		public SybaseParser(BaseScanner scanner, BaseSQLContext sqlContext) : base(scanner, sqlContext)
		{
		}
		/// <summary>
		/// Optional token 17. The copy in intermediate, marked with way node 0, is the path that
		/// skips the token; ends, marked with way node 1, is the path that consumes it. Merging the
		/// two at the end leaves ends covering both cases.
		/// </summary>
		protected void Opt1(WayPointList ends)
		{
			// With no way points there is nothing to extend, so the method returns before
			// borrowing a list from the cache; every method here starts with this guard.
			if (ends.Count == 0)
			{
				return;
			}
			// This list is borrowed from a pool, so it must be handed back through Put in the
			// finally block however the body exits.
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				// The copy is taken before any step touches ends, so it still holds the positions
				// from before the optional part.
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				// The consuming path is followed only when CheckLAToken accepts token 17 for the
				// current ends.
				if (CheckLAToken(ends, new int[]{17}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 17);
				}
				// Adds the skip path to the consuming path, so callers see both taking and leaving
				// out the optional token.
				ends.AddFrom(intermediate);
			}
			finally
			{
				// Runs on every exit, including exceptions thrown by Expect or by nested calls, so
				// the pooled list is returned even when parsing fails.
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Unlike Opt1, the skip path gets way node 0 only when intermediate passes a lookahead
		/// check for 21 or 33. The consuming path starts at token 18 and goes on through
		/// withClauseWayCalc, with no Expect for 18 at this level.
		/// </summary>
		protected void Opt2(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				if (CheckLAToken(intermediate, new int[]{21, 33}))
				{
					AddWayNode(intermediate, 0);
				}
				if (CheckLAToken(ends, new int[]{18}))
				{
					AddWayNode(ends, 1);
					withClauseWayCalc(ends);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Optional part opened by token 23. The skip path is marked 0 and the consuming path is
		/// marked 1, then handed to orderByClauseWayCalc with no Expect before the call.
		/// </summary>
		protected void Opt3(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{23}))
				{
					AddWayNode(ends, 1);
					orderByClauseWayCalc(ends);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Same shape as Opt3, opened by token 55 and continued in forClauseWayCalc.
		/// </summary>
		protected void Opt4(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{55}))
				{
					AddWayNode(ends, 1);
					forClauseWayCalc(ends);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Same shape as Opt3, opened by token 40 and continued in optionClauseWayCalc.
		/// </summary>
		protected void Opt5(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{40}))
				{
					AddWayNode(ends, 1);
					optionClauseWayCalc(ends);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Same steps as Opt1: optional token 17, with skip node 0 and consume node 1.
		/// </summary>
		protected void Opt6(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{17}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 17);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Zero or more repetitions of token 19 followed by withClauseItemWayCalc. Before the loop,
		/// intermediate holds the zero-pass exit, marked 0. After each pass, ListAddWithWayNode
		/// adds the resulting ends to intermediate as another exit. So three repetitions give exits
		/// after zero, one, two and three passes.
		/// </summary>
		protected void Iter1(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				// The loop ends only once ends is empty, and nothing else in the body shrinks
				// ends. It therefore depends on CheckLAToken, Expect or the nested call leaving
				// ends empty when no further repetition can follow.
				do
				{
					if (CheckLAToken(ends, new int[]{19}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 19);
						withClauseItemWayCalc(ends);
						ListAddWithWayNode(intermediate, ends, 0);
					}
				}
				while (!(ends.Count == 0));
				// The loop condition guarantees ends is empty here; MoveFrom fills it with every
				// exit collected in intermediate.
				ends.MoveFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Repeats an Alt1 choice followed by subQueryExpressionWayCalc. The lookahead set 27, 29,
		/// 30 is exactly the union of the tokens that open Alt1's three branches, so a pass is
		/// entered only when some branch can match.
		/// </summary>
		protected void Iter2(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				do
				{
					if (CheckLAToken(ends, new int[]{27, 29, 30}))
					{
						AddWayNode(ends, 1);
						Alt1(ends);
						subQueryExpressionWayCalc(ends);
						ListAddWithWayNode(intermediate, ends, 0);
					}
				}
				while (!(ends.Count == 0));
				ends.MoveFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Choice among three branches opened by tokens 27, 29 and 30. Each branch restarts from
		/// tmpEnds and adds what it reaches to resultEnds, so matching branches are unioned rather
		/// than exclusive. Branches 1 and 2 are tried only when base.ServerVersion is 9 or more.
		/// For example, with ServerVersion 8 resultEnds can gain ends only from branch 0, and 29 or
		/// 30 yields no path.
		/// </summary>
		protected void Alt1(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList tmpEnds = Helpers.WayPointListCache.Get();
			try
			{
				// Moves the input out of ends into tmpEnds, so the original survives while each
				// branch overwrites ends.
				tmpEnds.MoveFrom(ends);
				WayPointList resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					// Each branch begins from a fresh copy of the input, so the Expect calls in
					// one branch cannot disturb the next.
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{27}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 27);
						// Branch 0 continues through Opt7, which may add token 28 after 27.
						Opt7(ends);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					// Version gate: below 9 this branch is skipped entirely, rather than being
					// tried and failing.
					if (base.ServerVersion >= 9)
					{
						if (CheckLAToken(ends, new int[]{29}))
						{
							AddWayNode(ends, 1);
							Expect(ends, 29);
							resultEnds.AddFrom(ends);
						}
					}
					ends.CopyFrom(tmpEnds);
					if (base.ServerVersion >= 9)
					{
						if (CheckLAToken(ends, new int[]{30}))
						{
							AddWayNode(ends, 2);
							Expect(ends, 30);
							resultEnds.AddFrom(ends);
						}
					}
					// ends takes over the union gathered in resultEnds. The per-branch copies that
					// Expect and the nested steps worked on are dropped.
					ends.MoveFrom(resultEnds);
				}
				finally
				{
					// The nested finally blocks return resultEnds before tmpEnds, in reverse order
					// of borrowing.
					Helpers.WayPointListCache.Put(resultEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpEnds);
			}
		}
		/// <summary>
		/// Optional token 28. Its skip path is marked only when intermediate passes a lookahead
		/// check for 21 or 33, the same test Opt2 applies.
		/// </summary>
		protected void Opt7(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				if (CheckLAToken(intermediate, new int[]{21, 33}))
				{
					AddWayNode(intermediate, 0);
				}
				if (CheckLAToken(ends, new int[]{28}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 28);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Zero or more repetitions of token 19 plus orderByItemWayCalc, with exits collected after
		/// each pass as in Iter1.
		/// </summary>
		protected void Iter3(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				do
				{
					if (CheckLAToken(ends, new int[]{19}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 19);
						orderByItemWayCalc(ends);
						ListAddWithWayNode(intermediate, ends, 0);
					}
				}
				while (!(ends.Count == 0));
				ends.MoveFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Two branches: token 56 alone, or token 57 followed by Alt3 and then Opt8, Opt9 and Opt10
		/// in that fixed order. Each of the three Opt steps can be skipped, so branch 1 accepts any
		/// subset of their 19-led parts, but only in that order. For example, 57, one token from
		/// Alt3, then 19 63 64 skips the first two.
		/// </summary>
		protected void Alt2(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList tmpEnds = Helpers.WayPointListCache.Get();
			try
			{
				tmpEnds.MoveFrom(ends);
				WayPointList resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{56}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 56);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{57}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 57);
						Alt3(ends);
						Opt8(ends);
						Opt9(ends);
						Opt10(ends);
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
				Helpers.WayPointListCache.Put(tmpEnds);
			}
		}
		/// <summary>
		/// One of tokens 58, 59 or 60, each tried as its own branch from the saved input and
		/// numbered 0 to 2 in the way nodes.
		/// </summary>
		protected void Alt3(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList tmpEnds = Helpers.WayPointListCache.Get();
			try
			{
				tmpEnds.MoveFrom(ends);
				WayPointList resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{58}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 58);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{59}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 59);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{60}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 60);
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
				Helpers.WayPointListCache.Put(tmpEnds);
			}
		}
		/// <summary>
		/// Optional pair 19 then 61. Once the lookahead sees 19, token 61 is expected directly
		/// after it, with no other choice at this level.
		/// </summary>
		protected void Opt8(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{19}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 19);
					Expect(ends, 61);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Optional pair 19 then 62, built the same way as Opt8.
		/// </summary>
		protected void Opt9(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{19}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 19);
					Expect(ends, 62);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Optional run of three tokens, 19, 63 and 64, entered only when the lookahead sees 19.
		/// </summary>
		protected void Opt10(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{19}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 19);
					Expect(ends, 63);
					Expect(ends, 64);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Repeats token 19 plus queryHintWayCalc. Unlike the other Iter methods, the zero-pass
		/// exit is marked only when intermediate passes a lookahead check for 22. Exits after later
		/// passes still come from ListAddWithWayNode.
		/// </summary>
		protected void Iter4(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				if (CheckLAToken(intermediate, new int[]{22}))
				{
					AddWayNode(intermediate, 0);
				}
				do
				{
					if (CheckLAToken(ends, new int[]{19}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 19);
						queryHintWayCalc(ends);
						// Each completed pass is added to intermediate as a further exit, while
						// ends carries on into the next pass.
						ListAddWithWayNode(intermediate, ends, 0);
					}
				}
				while (!(ends.Count == 0));
				ends.MoveFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Same steps as Opt3: optional order-by part led by token 23, with skip node 0 and consume
		/// node 1.
		/// </summary>
		protected void Opt11(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{23}))
				{
					AddWayNode(ends, 1);
					orderByClauseWayCalc(ends);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Three branches: token 4, token 5, or any token in the long set. That last branch is
		/// handed to keywordAsIdentifierWayCalc with no Expect at this level.
		/// </summary>
		protected void Alt4(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList tmpEnds = Helpers.WayPointListCache.Get();
			try
			{
				tmpEnds.MoveFrom(ends);
				WayPointList resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{4}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 4);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{5}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 5);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{196, 126, 70, 57, 54, 195, 143, 10, 137, 58, 44, 47, 149, 62, 9, 61, 197, 150, 138, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145}))
					{
						AddWayNode(ends, 2);
						keywordAsIdentifierWayCalc(ends);
						resultEnds.AddFrom(ends);
					}
					// If the lookahead matches none of the three tests, resultEnds gains nothing
					// during this call.
					ends.MoveFrom(resultEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(resultEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmpEnds);
			}
		}
		/// <summary>
		/// Optional choice whose lookahead 26, 25 covers exactly the tokens that open Alt5's two
		/// branches, so Alt5 is entered only when one of them can match.
		/// </summary>
		protected void Opt12(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{26, 25}))
				{
					AddWayNode(ends, 1);
					Alt5(ends);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Token 25 or token 26, each as its own branch from the saved input.
		/// </summary>
		protected void Alt5(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList tmpEnds = Helpers.WayPointListCache.Get();
			try
			{
				tmpEnds.MoveFrom(ends);
				WayPointList resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{25}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 25);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{26}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 26);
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
				Helpers.WayPointListCache.Put(tmpEnds);
			}
		}
		/// <summary>
		/// Either a query specification entered on token 33, or token 21, a nested
		/// queryExpressionWayCalc, then token 22. The second branch calls back into
		/// queryExpressionWayCalc, so each nested 21 … 22 pair in the input adds a level of
		/// recursion.
		/// </summary>
		protected void Alt6(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList tmpEnds = Helpers.WayPointListCache.Get();
			try
			{
				tmpEnds.MoveFrom(ends);
				WayPointList resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{33}))
					{
						// No Expect for 33 here; the branch hands ends to
						// querySpecificationWayCalc once the lookahead matches.
						AddWayNode(ends, 0);
						querySpecificationWayCalc(ends);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{21}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 21);
						queryExpressionWayCalc(ends);
						Expect(ends, 22);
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
				Helpers.WayPointListCache.Put(tmpEnds);
			}
		}
		/// <summary>
		/// Optional part entered on token 129 and continued in fromClauseWayCalc, with no Expect
		/// for 129 at this level.
		/// </summary>
		protected void Opt13(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{129}))
				{
					AddWayNode(ends, 1);
					fromClauseWayCalc(ends);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Optional token 31 followed by expressionLogicalWayCalc, with skip node 0 and consume
		/// node 1.
		/// </summary>
		protected void Opt14(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{31}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 31);
					expressionLogicalWayCalc(ends);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Optional part entered on token 39 and continued in groupByListWayCalc, with no Expect at
		/// this level.
		/// </summary>
		protected void Opt15(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{39}))
				{
					AddWayNode(ends, 1);
					groupByListWayCalc(ends);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Same shape as Opt14, but opened by token 32 instead of 31.
		/// </summary>
		protected void Opt16(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{32}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 32);
					expressionLogicalWayCalc(ends);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Three branches, where branch 0 consumes nothing. It is added to resultEnds
		/// unconditionally, so whenever ends is non-empty Alt7 offers an empty path alongside
		/// tokens 28 and 34.
		/// </summary>
		protected void Alt7(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList tmpEnds = Helpers.WayPointListCache.Get();
			try
			{
				tmpEnds.MoveFrom(ends);
				WayPointList resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tmpEnds);
					// No lookahead test here: the empty branch is always open, which makes the
					// whole choice behave as optional.
					AddWayNode(ends, 0);
					resultEnds.AddFrom(ends);
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{28}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 28);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{34}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 34);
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
				Helpers.WayPointListCache.Put(tmpEnds);
			}
		}
		/// <summary>
		/// Optional choice whose lookahead 36, 35 covers both Alt8 branches.
		/// </summary>
		protected void Opt17(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{36, 35}))
				{
					AddWayNode(ends, 1);
					Alt8(ends);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Token 35 alone, or token 36 followed by expressionWayCalc and the optional run in Opt18.
		/// </summary>
		protected void Alt8(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList tmpEnds = Helpers.WayPointListCache.Get();
			try
			{
				tmpEnds.MoveFrom(ends);
				WayPointList resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{35}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 35);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{36}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 36);
						expressionWayCalc(ends);
						Opt18(ends);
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
				Helpers.WayPointListCache.Put(tmpEnds);
			}
		}
		/// <summary>
		/// Optional run of three tokens, 37, 38 and 1, entered only when the lookahead sees 37.
		/// </summary>
		protected void Opt18(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{37}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 37);
					Expect(ends, 38);
					Expect(ends, 1);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Optional tableSourceWayCalc, tried when the lookahead is in the long set. No token is
		/// expected at this level, so the set only decides whether the table source is attempted.
		/// </summary>
		protected void Opt19(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 88, 58, 44, 47, 149, 62, 5, 9, 52, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 21, 45, 60, 12, 142, 49, 141, 159, 119, 126, 13, 148, 69, 145}))
				{
					AddWayNode(ends, 1);
					tableSourceWayCalc(ends);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Repeats token 65 followed by expressionAndWayCalc, collecting an exit after each pass. A
		/// run of n repetitions therefore yields n + 1 exits, counting the zero-pass one.
		/// </summary>
		protected void Iter5(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				do
				{
					if (CheckLAToken(ends, new int[]{65}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 65);
						expressionAndWayCalc(ends);
						ListAddWithWayNode(intermediate, ends, 0);
					}
				}
				while (!(ends.Count == 0));
				ends.MoveFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Repeats token 19 followed by expressionWayCalc, with exits collected as in Iter1.
		/// </summary>
		protected void Iter6(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				do
				{
					if (CheckLAToken(ends, new int[]{19}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 19);
						expressionWayCalc(ends);
						ListAddWithWayNode(intermediate, ends, 0);
					}
				}
				while (!(ends.Count == 0));
				ends.MoveFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Optional list. The first selectItemWayCalc is guarded by the long lookahead set, and
		/// Iter7 then adds any further items, each led by 19. So the list may hold zero, one or
		/// many items.
		/// </summary>
		protected void Opt20(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				if (CheckLAToken(ends, new int[]{127, 126, 3, 49, 2, 176, 150, 11, 185, 84, 156, 172, 161, 69, 72, 91, 146, 47, 1, 60, 151, 148, 45, 201, 200, 183, 64, 188, 179, 137, 6, 133, 57, 13, 187, 142, 21, 166, 43, 170, 163, 168, 180, 189, 4, 10, 44, 59, 177, 88, 62, 132, 186, 193, 12, 195, 184, 48, 79, 174, 147, 63, 167, 119, 58, 162, 51, 9, 8, 199, 46, 165, 164, 78, 181, 61, 41, 145, 159, 87, 194, 140, 116, 160, 89, 192, 144, 141, 149, 169, 53, 178, 182, 54, 90, 52, 138, 191, 152, 70, 198, 7, 171, 197, 173, 5, 175, 143, 196, 190}))
				{
					AddWayNode(ends, 1);
					selectItemWayCalc(ends);
					Iter7(ends);
				}
				ends.AddFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Repeats token 19 followed by selectItemWayCalc. Called only from Opt20, after the first
		/// item.
		/// </summary>
		protected void Iter7(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				do
				{
					if (CheckLAToken(ends, new int[]{19}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 19);
						selectItemWayCalc(ends);
						ListAddWithWayNode(intermediate, ends, 0);
					}
				}
				while (!(ends.Count == 0));
				ends.MoveFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Twelve branches, numbered 0 to 11 in the way nodes, opened by tokens 41, 23, 43, 44, 45,
		/// 46, 47, 48, 49, 51, 52 and 53. Ten of them pair the opening token with one fixed
		/// follower, while 41 and 44 defer to Alt10 and Alt11. For example, branch 9 expects 51
		/// then 50. Every branch that matches is unioned into resultEnds from the same saved input.
		/// </summary>
		protected void Alt9(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList tmpEnds = Helpers.WayPointListCache.Get();
			try
			{
				tmpEnds.MoveFrom(ends);
				WayPointList resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{41}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 41);
						// After 41, branch 0 takes one of 39, 27 or 42 through Alt10.
						Alt10(ends);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{23}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 23);
						Expect(ends, 39);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{43}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 43);
						Expect(ends, 27);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{44}))
					{
						AddWayNode(ends, 3);
						Expect(ends, 44);
						// After 44, branch 3 takes 27 or 42 through Alt11, which is Alt10's choice
						// without 39.
						Alt11(ends);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{45}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 45);
						Expect(ends, 42);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{46}))
					{
						AddWayNode(ends, 5);
						Expect(ends, 46);
						Expect(ends, 1);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{47}))
					{
						AddWayNode(ends, 6);
						Expect(ends, 47);
						Expect(ends, 23);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{48}))
					{
						AddWayNode(ends, 7);
						Expect(ends, 48);
						Expect(ends, 1);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{49}))
					{
						AddWayNode(ends, 8);
						Expect(ends, 49);
						Expect(ends, 50);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{51}))
					{
						AddWayNode(ends, 9);
						Expect(ends, 51);
						Expect(ends, 50);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{52}))
					{
						AddWayNode(ends, 10);
						Expect(ends, 52);
						Expect(ends, 50);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{53}))
					{
						AddWayNode(ends, 11);
						Expect(ends, 53);
						Expect(ends, 54);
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
				Helpers.WayPointListCache.Put(tmpEnds);
			}
		}
		/// <summary>
		/// Token 39, 27 or 42, each tried as its own branch numbered 0 to 2.
		/// </summary>
		protected void Alt10(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList tmpEnds = Helpers.WayPointListCache.Get();
			try
			{
				tmpEnds.MoveFrom(ends);
				WayPointList resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{39}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 39);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{27}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 27);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{42}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 42);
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
				Helpers.WayPointListCache.Put(tmpEnds);
			}
		}
		/// <summary>
		/// Token 27 or 42, each tried as its own branch numbered 0 to 1.
		/// </summary>
		protected void Alt11(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList tmpEnds = Helpers.WayPointListCache.Get();
			try
			{
				tmpEnds.MoveFrom(ends);
				WayPointList resultEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{27}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 27);
						resultEnds.AddFrom(ends);
					}
					ends.CopyFrom(tmpEnds);
					if (CheckLAToken(ends, new int[]{42}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 42);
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
				Helpers.WayPointListCache.Put(tmpEnds);
			}
		}
		/// <summary>
		/// Same steps as Iter6: zero or more repetitions of token 19 followed by expressionWayCalc.
		/// </summary>
		protected void Iter8(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				do
				{
					if (CheckLAToken(ends, new int[]{19}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 19);
						expressionWayCalc(ends);
						ListAddWithWayNode(intermediate, ends, 0);
					}
				}
				while (!(ends.Count == 0));
				ends.MoveFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
		/// <summary>
		/// Repeats token 66 followed by expressionNotWayCalc, adding an exit after each pass and
		/// the zero-pass exit before the loop.
		/// </summary>
		protected void Iter9(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList intermediate = Helpers.WayPointListCache.Get();
			try
			{
				intermediate.CopyFrom(ends);
				AddWayNode(intermediate, 0);
				do
				{
					if (CheckLAToken(ends, new int[]{66}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 66);
						expressionNotWayCalc(ends);
						ListAddWithWayNode(intermediate, ends, 0);
					}
				}
				while (!(ends.Count == 0));
				ends.MoveFrom(intermediate);
			}
			finally
			{
				Helpers.WayPointListCache.Put(intermediate);
			}
		}
	}
}
