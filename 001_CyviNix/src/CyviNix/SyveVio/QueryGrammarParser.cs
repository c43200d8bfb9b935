/*
 * Parses parts of a query grammar by carrying a WayPointList of live parse positions through each
 * rule instead of a single cursor. Each rule returns at once on an empty list, borrows scratch
 * lists from WayPointListCache, and returns them in finally blocks. Three shapes recur. Choices
 * restart every alternative whose lookahead matches from the same saved start and union the
 * results. Optional parts merge a skipped copy tagged 0 with the taken path tagged 1, and
 * repetitions collect each pass into a holder until the working list runs dry. AddWayNode tags
 * positions with the branch number taken, and CheckLAToken gates branches on token numbers.
 */
using CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	#region class QueryGrammarParser
	
	partial class QueryGrammarParser : BaseParser
	{
		/// <summary>
		/// Hands the scanner and SQL context to BaseParser unchanged.
		/// </summary>
		public QueryGrammarParser(BaseScanner Scanner, BaseSQLContext context)
			: base(Scanner, context)
		{
		}

		/// <summary>
		/// Two alternatives run from the same start. Branch 0 runs only on lookahead 254 or 186 and
		/// parses a statement. Branch 1 has no lookahead test and parses a select list with an
		/// optional 252 suffix. Input opening with 254 or 186 is therefore followed down both
		/// branches, and their results are merged.
		/// </summary>
		protected void ParseLeadingTokenPairGroup(WayPointList ip)
		{
			// An empty list means no parse position reaches this rule, so there is nothing to
			// extend.
			if (ip.Count == 0)
				return;

			// _this_holder keeps the starting positions so each alternative can restart from them
			// with CopyFrom.
			WayPointList _this_holder = WayPointListCache.Get();
			// The nested try/finally blocks hand both pooled lists back to the cache even if a
			// nested parse throws.
			try
			{
				_this_holder.MoveFrom(ip);

				// alltokens_1 gathers the output of every alternative that ran.
				WayPointList alltokens_1 = WayPointListCache.Get();
				try
				{
					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 254, 186 }))
					{
						AddWayNode(ip, 0);
						ParseStatement(ip);
						alltokens_1.AddFrom(ip);
					}

					ip.CopyFrom(_this_holder);
					// No CheckLAToken guards this branch, so it runs for every input.
					AddWayNode(ip, 1);
					ParseSelectList(ip);
					ParseOptionalTokenSuffix(ip);
					alltokens_1.AddFrom(ip);

					// ip ends up holding the union of all alternatives that ran.
					ip.MoveFrom(alltokens_1);
				}
				finally
				{
					WayPointListCache.Put(alltokens_1);
				}
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Optional token 252. The holder is a copy of the input tagged 0 for the suffix being
		/// absent. ip is tagged 1 and expects 252 only when the lookahead shows it, and both sets
		/// are then merged into ip.
		/// </summary>
		protected void ParseOptionalTokenSuffix(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				if (CheckLAToken(ip, new int[] { 252 }))
				{
					AddWayNode(ip, 1);
					Expect(ip, 252);
				}
				
				// Merging the skipped copy back keeps parses without the suffix alive beside those
				// with it.
				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Same steps as ParseOptionalTokenSuffix, token for token.
		/// </summary>
		protected void ParseOptionalTokenSuffixCopy(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				if (CheckLAToken(ip, new int[] { 252 }))
				{
					AddWayNode(ip, 1);
					Expect(ip, 252);
				}

				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Zero or more items, each opened by 158 or 268 and made of ParseJoinKeywordChoice then
		/// ParseSetClause. The holder starts as the zero-item case tagged 0. After each pass,
		/// ListAddWithWayNode adds ip's positions to it with tag 0.
		/// </summary>
		protected void ParseRepeatedJoinItems(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				// The loop stops only when ip has no positions left, so ending it depends on the
				// called rules draining the working list.
				do
				{
					if (CheckLAToken(ip, new int[] { 158, 268 }))
					{
						AddWayNode(ip, 1);
						ParseJoinKeywordChoice(ip);
						ParseSetClause(ip);
						ListAddWithWayNode(_this_holder, ip, 0);
					}
				}
				while (ip.Count != 0);

				// The holder, not ip, carries the result, since ip is empty once the loop ends.
				ip.MoveFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Choice between token 158 as branch 0 and token 268 as branch 1. If neither matches the
		/// lookahead, no branch contributes to alltokens_1.
		/// </summary>
		protected void ParseJoinKeywordChoice(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.MoveFrom(ip);

				WayPointList alltokens_1 = WayPointListCache.Get();
				try
				{
					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 158 }))
					{
						AddWayNode(ip, 0);
						Expect(ip, 158);
						alltokens_1.AddFrom(ip);
					}
					
					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 268 }))
					{
						AddWayNode(ip, 1);
						Expect(ip, 268);
						alltokens_1.AddFrom(ip);
					}

					ip.MoveFrom(alltokens_1);
				}
				finally
				{
					WayPointListCache.Put(alltokens_1);
				}
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Zero or more groups of token 216, an optional 28 modifier and an alias term, collected
		/// as in ParseRepeatedJoinItems.
		/// </summary>
		protected void ParseRepeatedPrefixedClause(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				do
				{
					if (CheckLAToken(ip, new int[] { 216 }))
					{
						AddWayNode(ip, 1);
						Expect(ip, 216);
						ParseOptionalModifierBeforeKeyword(ip);
						ParseAliasTerm(ip);
						ListAddWithWayNode(_this_holder, ip, 0);
					}
				}
				while (ip.Count != 0);

				ip.MoveFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Optional token 28. Unlike the other optional rules, the skipped copy is tagged 0 only
		/// when its lookahead is 254 or 186, and otherwise it is merged back untagged.
		/// </summary>
		protected void ParseOptionalModifierBeforeKeyword(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				if (CheckLAToken(_this_holder, new int[] { 254, 186 }))
				{
					AddWayNode(_this_holder, 0);
				};
				if (CheckLAToken(ip, new int[] { 28 }))
				{
					AddWayNode(ip, 1);
					Expect(ip, 28);
				}

				// The skipped copy is merged whether or not 28 was found.
				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Zero or more groups of token 253 followed by a join list, collected pass by pass into
		/// the holder.
		/// </summary>
		protected void ParseRepeatedItemWith253(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				do
				{
					if (CheckLAToken(ip, new int[] { 253 }))
					{
						AddWayNode(ip, 1);
						Expect(ip, 253);
						ParseJoinList(ip);
						ListAddWithWayNode(_this_holder, ip, 0);
					}
				}
				while (ip.Count != 0);

				ip.MoveFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Optional keyword gated on the same two tokens, 33 and 70, that ParseKeywordPairChoice
		/// tests one at a time.
		/// </summary>
		protected void ParseOptionalAlternativeKeyword(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				if (CheckLAToken(ip, new int[] { 33, 70 }))
				{
					AddWayNode(ip, 1);
					ParseKeywordPairChoice(ip);
				}

				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Two single-token alternatives: 33 as branch 0 and 70 as branch 1.
		/// </summary>
		protected void ParseKeywordPairChoice(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.MoveFrom(ip);

				WayPointList alltokens_1 = WayPointListCache.Get();
				try
				{
					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 33 }))
					{
						AddWayNode(ip, 0);
						Expect(ip, 33);
						alltokens_1.AddFrom(ip);
					}
					
					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 70 }))
					{
						AddWayNode(ip, 1);
						Expect(ip, 70);
						alltokens_1.AddFrom(ip);
					}

					ip.MoveFrom(alltokens_1);
				}
				finally
				{
					WayPointListCache.Put(alltokens_1);
				}
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Zero or more repeats of token 158 followed by an AND expression.
		/// </summary>
		protected void ParseRepeatedJoinTerm(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				do
				{
					if (CheckLAToken(ip, new int[] { 158 }))
					{
						AddWayNode(ip, 1);
						Expect(ip, 158);
						ParseAndExpression(ip);
						ListAddWithWayNode(_this_holder, ip, 0);
					}
				}
				while (ip.Count != 0);

				ip.MoveFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Choice between branch 0, a section body entered on lookahead 186, and branch 1, an
		/// expression list opened by 254 and closed by 255.
		/// </summary>
		protected void ParseBracketedAlternatives(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.MoveFrom(ip);

				WayPointList alltokens_1 = WayPointListCache.Get();
				try
				{
					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 186 }))
					{
						AddWayNode(ip, 0);
						ParseSectionBody(ip);
						alltokens_1.AddFrom(ip);
					}

					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 254 }))
					{
						AddWayNode(ip, 1);
						Expect(ip, 254);
						ParseExpressionList(ip);
						Expect(ip, 255);
						alltokens_1.AddFrom(ip);
					}

					ip.MoveFrom(alltokens_1);
				}
				finally
				{
					WayPointListCache.Put(alltokens_1);
				}
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Optional part gated on 95. No Expect precedes ParseEscapeClause2, so token 95 is not
		/// consumed at this level.
		/// </summary>
		protected void ParseOptionalItem95(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				if (CheckLAToken(ip, new int[] { 95 }))
				{
					AddWayNode(ip, 1);
					ParseEscapeClause2(ip);
				}

				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Optional 233 followed by a simple term. Here the gating token is consumed by Expect
		/// before the term is parsed.
		/// </summary>
		protected void ParseOptionalItem233(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				if (CheckLAToken(ip, new int[] { 233 }))
				{
					AddWayNode(ip, 1);
					Expect(ip, 233);
					ParseSimpleTerm(ip);

				}

				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Optional part gated on 98. Token 98 is not consumed here, so ParseCaseExpression starts
		/// at it.
		/// </summary>
		protected void ParseOptionalItem98(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				if (CheckLAToken(ip, new int[] { 98 }))
				{
					AddWayNode(ip, 1);
					ParseCaseExpression(ip);

				}

				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Optional 99 followed by a simple term, with 99 consumed here.
		/// </summary>
		protected void ParseOptionalItem99(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				if (CheckLAToken(ip, new int[] { 99 }))
				{
					AddWayNode(ip, 1);
					Expect(ip, 99);
					ParseSimpleTerm(ip);
				}

				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Optional part gated on 159, passed on unconsumed to ParseParenthesizedGroup.
		/// </summary>
		protected void ParseOptionalItem159(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				if (CheckLAToken(ip, new int[] { 159 }))
				{
					AddWayNode(ip, 1);
					ParseParenthesizedGroup(ip);
				}

				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Optional part gated on 131, passed on unconsumed to ParseRangeBound.
		/// </summary>
		protected void ParseOptionalItem131(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				if (CheckLAToken(ip, new int[] { 131 }))
				{
					AddWayNode(ip, 1);
					ParseRangeBound(ip);
				}

				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Optional part gated on 165, passed on unconsumed to ParseBetweenClause.
		/// </summary>
		protected void ParseOptionalItem165(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				if (CheckLAToken(ip, new int[] { 165 }))
				{
					AddWayNode(ip, 1);
					ParseBetweenClause(ip);
				}

				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Optional part gated on 134 or 92, with neither token consumed before ParseNullTest.
		/// </summary>
		protected void ParseOptionalTokenPair134(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				if (CheckLAToken(ip, new int[] { 134, 92 }))
				{
					AddWayNode(ip, 1);
					ParseNullTest(ip);
				}

				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Four alternatives: 28, 73 or 74 as branches 0 to 2, plus branch 3, which consumes
		/// nothing. The result therefore always keeps the starting positions tagged 3 for the case
		/// where no keyword is present.
		/// </summary>
		protected void ParseKeywordChoiceWithTrailer(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.MoveFrom(ip);

				WayPointList alltokens_1 = WayPointListCache.Get();
				try
				{
					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 28 }))
					{
						AddWayNode(ip, 0);
						Expect(ip, 28);
						alltokens_1.AddFrom(ip);
					}

					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 73 }))
					{
						AddWayNode(ip, 1);
						Expect(ip, 73);
						alltokens_1.AddFrom(ip);
					}

					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 74 }))
					{
						AddWayNode(ip, 2);
						Expect(ip, 74);
						alltokens_1.AddFrom(ip);
					}

					ip.CopyFrom(_this_holder);

					// Branch 3 has no lookahead test: it is the empty alternative.
					AddWayNode(ip, 3);
					alltokens_1.AddFrom(ip);

					ip.MoveFrom(alltokens_1);
				}
				finally
				{
					WayPointListCache.Put(alltokens_1);
				}
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Zero or more tokens from an eight-token set, each handled by ParseTokenChoiceGroup. The
		/// set lists exactly the eight tokens that ParseTokenChoiceGroup tests one by one.
		/// </summary>
		protected void ParseRepeatedTokenSetItems(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				do
				{
					if (CheckLAToken(ip, new int[] { 261, 199, 100, 260, 259, 201, 204, 200 }))
					{
						AddWayNode(ip, 1);
						ParseTokenChoiceGroup(ip);
						ListAddWithWayNode(_this_holder, ip, 0);
					}
				}
				while (ip.Count != 0);

				ip.MoveFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Eight single-token alternatives, tagged 0 to 7 in the order 100, 204, 201, 199, 259,
		/// 260, 261, 200. A token added here must also join the lookahead set in
		/// ParseRepeatedTokenSetItems, or the repetition never reaches it.
		/// </summary>
		protected void ParseTokenChoiceGroup(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.MoveFrom(ip);

				WayPointList alltokens_1 = WayPointListCache.Get();
				try
				{
					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 100 }))
					{
						AddWayNode(ip, 0);
						Expect(ip, 100);
						alltokens_1.AddFrom(ip);
					}

					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 204 }))
					{
						AddWayNode(ip, 1);
						Expect(ip, 204);
						alltokens_1.AddFrom(ip);
					}
					
					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 201 }))
					{
						AddWayNode(ip, 2);
						Expect(ip, 201);
						alltokens_1.AddFrom(ip);
					}
					
					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 199 }))
					{
						AddWayNode(ip, 3);
						Expect(ip, 199);
						alltokens_1.AddFrom(ip);
					}

					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 259 }))
					{
						AddWayNode(ip, 4);
						Expect(ip, 259);
						alltokens_1.AddFrom(ip);
					}
					
					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 260 }))
					{
						AddWayNode(ip, 5);
						Expect(ip, 260);
						alltokens_1.AddFrom(ip);
					}
					
					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 261 }))
					{
						AddWayNode(ip, 6);
						Expect(ip, 261);
						alltokens_1.AddFrom(ip);
					}
					
					ip.CopyFrom(_this_holder);
					if (CheckLAToken(ip, new int[] { 200 }))
					{
						AddWayNode(ip, 7);
						Expect(ip, 200);
						alltokens_1.AddFrom(ip);
					}
					
					ip.MoveFrom(alltokens_1);
				}
				finally
				{
					WayPointListCache.Put(alltokens_1);
				}
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

		/// <summary>
		/// Optional part gated on 120. ParseIntoClauseChoice re-checks 120 and consumes it itself.
		/// </summary>
		protected void ParseOptionalItem120(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				if (CheckLAToken(ip, new int[] { 120 }))
				{
					AddWayNode(ip, 1);
					ParseIntoClauseChoice(ip);
				}

				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}
		/// <summary>
		/// Two alternatives, both opened by 120 and told apart only by the second token. With 162,
		/// an interval clause, an optional 262 section and ParseTokenWithSubclauses follow. With
		/// 263, only an interval clause follows.
		/// </summary>
		protected void ParseIntoClauseChoice(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.MoveFrom(ip);

				WayPointList alltokens_1 = WayPointListCache.Get();
				try
				{
					ip.CopyFrom(_this_holder);
					// When the syntax provider sets DenyIntoClause, neither branch runs, so this
					// rule adds no positions to alltokens_1.
					if (!SQLContext.SyntaxProvider.DenyIntoClause)
					{
						if (CheckLAToken(ip, new int[] { 120 }))
						{
							AddWayNode(ip, 0);
							Expect(ip, 120);
							Expect(ip, 162);
							ParseIntervalClause(ip);
							ParseOptionalItem262(ip);
							ParseTokenWithSubclauses(ip);
							alltokens_1.AddFrom(ip);
						}
					}

					ip.CopyFrom(_this_holder);
					if (!SQLContext.SyntaxProvider.DenyIntoClause)
					{
						if (CheckLAToken(ip, new int[] { 120 }))
						{
							AddWayNode(ip, 1);
							Expect(ip, 120);
							Expect(ip, 263);
							ParseIntervalClause(ip);
							alltokens_1.AddFrom(ip);
						}
					}

					ip.MoveFrom(alltokens_1);
				}
				finally
				{
					WayPointListCache.Put(alltokens_1);
				}
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}
		/// <summary>
		/// Optional 262 section. After the token come an optional 206 part, an optional 157-or-82
		/// part and ParseTokenThenFromClause, in that order.
		/// </summary>
		protected void ParseOptionalItem262(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				if (CheckLAToken(ip, new int[] { 262 }))
				{
					AddWayNode(ip, 1);
					Expect(ip, 262);
					ParseOptionalItem206Clause(ip);
					ParseOptionalItem157Clause(ip);
					ParseTokenThenFromClause(ip);
				}

				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}
		/// <summary>
		/// Optional part: tokens 206 then 41, followed by an interval clause.
		/// </summary>
		protected void ParseOptionalItem206Clause(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				if (CheckLAToken(ip, new int[] { 206 }))
				{
					AddWayNode(ip, 1);
					Expect(ip, 206);
					Expect(ip, 41);
					ParseIntervalClause(ip);
				}

				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}
		/// <summary>
		/// Gated on 157 or 82. After ParseOptionalPrefixAndSuffix, tokens 82 and 41 are required,
		/// followed by an interval clause.
		/// </summary>
		protected void ParseOptionalItem157Clause(WayPointList ip)
		{
			if (ip.Count == 0)
				return;

			WayPointList _this_holder = WayPointListCache.Get();
			try
			{
				_this_holder.CopyFrom(ip);
				AddWayNode(_this_holder, 0);

				if (CheckLAToken(ip, new int[] { 157, 82 }))
				{
					AddWayNode(ip, 1);
					ParseOptionalPrefixAndSuffix(ip);
					Expect(ip, 82);
					Expect(ip, 41);
					ParseIntervalClause(ip);
				}

				ip.AddFrom(_this_holder);
			}
			finally
			{
				WayPointListCache.Put(_this_holder);
			}
		}

	}

	#endregion class QueryGrammarParser
	
}
