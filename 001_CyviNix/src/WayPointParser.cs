internal partial class WayPointParser : CyviNix.SyveVio.BaseParser
{
	/// <summary>
	/// Hands both arguments to BaseParser unchanged. The context comes back later as
	/// base.SQLContext, whose syntax provider ParseOptionalIntoClause163 checks.
	/// </summary>
	public WayPointParser(CyviNix.SyveVio.BaseScanner scanner, CyviNix.SyveVio.BaseSQLContext context) : base(scanner, context)
	{
	}

	/// <summary>
	/// Optional part led by a 308 lookahead. The entries in ways split into two paths: a skip path
	/// kept in saved and marked with way node 0, and a taken path marked with node 1 that goes on
	/// into ParseCommaWayPoints. Both paths end up in ways on return. No Expect(308) is made in
	/// this method.
	/// </summary>
	protected void ParseOptional308Clause(CyviNix.SyveVio.WayPointList ways)
	{
		// An empty list means no parse state is left to extend, so the method returns before
		// borrowing a list from the cache.
		if (ways.Count == 0)
		{
			return;
		}
		// saved is borrowed from WayPointListCache. The finally block hands it back even when
		// Expect or a nested parse throws, so it must not be kept or used after the method
		// returns.
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			// The copy must be taken before any lookahead check. The taken branch below works on
			// ways itself, and without this copy nothing would record the state in which the
			// option is skipped.
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			{
				if (CheckLAToken(ways, new int[] { 308 }))
				{
					AddWayNode(ways, 1);
					ParseCommaWayPoints(ways);
				}
			}
			// Puts the skip-path entries back alongside whatever survived the taken branch, so the
			// caller sees both outcomes in one list.
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Same optional shape as ParseOptional308Clause. Here the taken branch (node 1) only consumes
	/// the single token 307.
	/// </summary>
	protected void ParseOptional307Keyword(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			{
				if (CheckLAToken(ways, new int[] { 307 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 307);
				}
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Zero or more repetitions of token 277, each followed by ParseOptional24AfterPair310Or240 and
	/// then ParseWayPointBase. Node 0 marks each point where the repetition may stop.
	/// </summary>
	protected void ParseRepeated277Items(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			// The only exit from this loop is ways becoming empty. It therefore relies on the
			// lookahead check or the nested calls dropping entries that cannot take one more 277.
			do
			{
				if (CheckLAToken(ways, new int[] { 277 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 277);
					ParseOptional24AfterPair310Or240(ways);
					ParseWayPointBase(ways);
					// After each full repetition, the surviving entries are added to saved tagged
					// with node 0. So saved ends up holding the states after 0, 1, 2 and more
					// repetitions.
					ListAddWithWayNode(saved, ways, 0);
				}
			}
			while (ways.Count != 0);
			// ways is empty by the time the loop exits, so after MoveFrom it holds exactly the
			// collected stop points.
			ways.MoveFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Token 24 is optional here, just as in the other optional methods, but the skip path is
	/// marked differently, as the check below shows.
	/// </summary>
	protected void ParseOptional24AfterPair310Or240(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			{
				// The skip path in saved gets node 0 only when the lookahead is 310 or 240. For
				// any other lookahead, saved is added back without that mark.
				if (CheckLAToken(saved, new int[] { 310, 240 }))
				{
					AddWayNode(saved, 0);
				}
			}
			{
				if (CheckLAToken(ways, new int[] { 24 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 24);
				}
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Zero or more repetitions of 309, each followed by ParseWayPointOperand. Stop points are
	/// collected the same way as in ParseRepeated277Items.
	/// </summary>
	protected void ParseRepeated309Items(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			do
			{
				if (CheckLAToken(ways, new int[] { 309 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 309);
					ParseWayPointOperand(ways);
					ListAddWithWayNode(saved, ways, 0);
				}
			}
			while (ways.Count != 0);
			ways.MoveFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Takes the same steps as ParseOptional308Clause: node 0 for skipping, and node 1 for a 308
	/// lookahead that is handed to ParseCommaWayPoints.
	/// </summary>
	protected void ParseOptional308ClauseAlt(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			{
				if (CheckLAToken(ways, new int[] { 308 }))
				{
					AddWayNode(ways, 1);
					ParseCommaWayPoints(ways);
				}
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional choice. When the lookahead is 98 or 32, node 1 is added and ParseAlternative32Or98
	/// decides between the two tokens.
	/// </summary>
	protected void ParseOptional98Or32Choice(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			{
				if (CheckLAToken(ways, new int[] { 98, 32 }))
				{
					AddWayNode(ways, 1);
					ParseAlternative32Or98(ways);
				}
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Two-way alternative. Each branch starts from the same entry state, and merged collects the
	/// result of every branch whose token matched.
	/// </summary>
	protected void ParseAlternative32Or98(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			// ways is emptied into saved rather than copied, so ways can serve as a scratch list
			// for each branch in turn.
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				ways.CopyFrom(saved);
				{
					if (CheckLAToken(ways, new int[] { 32 }))
					{
						AddWayNode(ways, 0);
						Expect(ways, 32);
						merged.AddFrom(ways);
					}
				}
				// Restoring from saved before the second branch keeps the tokens consumed by the
				// first branch out of it. Both branches may contribute to merged.
				ways.CopyFrom(saved);
				{
					if (CheckLAToken(ways, new int[] { 98 }))
					{
						AddWayNode(ways, 1);
						Expect(ways, 98);
						merged.AddFrom(ways);
					}
				}
				// If neither 32 nor 98 matched, merged is empty and ways comes back empty, which
				// ends these parse states for the caller.
				ways.MoveFrom(merged);
			}
			finally
			{
				// merged was borrowed second and is handed back first, inside the outer try, so
				// saved is still returned if this Put throws.
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Zero or more repetitions of 316, each followed by ParseWayPointSeries, using the same
	/// collection scheme as ParseRepeated277Items.
	/// </summary>
	protected void ParseRepeated316Items(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			do
			{
				if (CheckLAToken(ways, new int[] { 316 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 316);
					ParseWayPointSeries(ways);
					ListAddWithWayNode(saved, ways, 0);
				}
			}
			while (ways.Count != 0);
			ways.MoveFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Two alternatives. Node 0 covers a 240 lookahead parsed by ParseWayPointGroup. Node 1 covers
	/// 310, then ParseWayPointItem, then 311 expected as the closing token.
	/// </summary>
	protected void ParseAlternative240Or310Group(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				ways.CopyFrom(saved);
				{
					if (CheckLAToken(ways, new int[] { 240 }))
					{
						AddWayNode(ways, 0);
						ParseWayPointGroup(ways);
						merged.AddFrom(ways);
					}
				}
				ways.CopyFrom(saved);
				{
					if (CheckLAToken(ways, new int[] { 310 }))
					{
						AddWayNode(ways, 1);
						Expect(ways, 310);
						ParseWayPointItem(ways);
						Expect(ways, 311);
						merged.AddFrom(ways);
					}
				}
				ways.MoveFrom(merged);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Either a clause with a 163 lookahead parsed by ParseSemicolonWayPoint (node 0) or nothing at
	/// all (node 1).
	/// </summary>
	protected void ParseOptionalIntoClause163(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				ways.CopyFrom(saved);
				{
					// When the syntax provider sets DenyIntoClause, the 163 branch is never tried,
					// and only the empty alternative reaches merged.
					if (!base.SQLContext.SyntaxProvider.DenyIntoClause)
					{
						if (CheckLAToken(ways, new int[] { 163 }))
						{
							AddWayNode(ways, 0);
							ParseSemicolonWayPoint(ways);
							merged.AddFrom(ways);
						}
					}
				}
				// The empty alternative is added without any lookahead check, so it is offered
				// whatever token follows.
				ways.CopyFrom(saved);
				AddWayNode(ways, 1);
				merged.AddFrom(ways);
				ways.MoveFrom(merged);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional part: a 129 lookahead leads into ParseBlockWayPoint. Token 129 is not expected in
	/// this method.
	/// </summary>
	protected void ParseOptional129Clause(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			{
				if (CheckLAToken(ways, new int[] { 129 }))
				{
					AddWayNode(ways, 1);
					ParseBlockWayPoint(ways);
				}
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional part: 297 is consumed and then ParseWayPointOption runs. Node 0 is the skip path
	/// and node 1 the taken path.
	/// </summary>
	protected void ParseOptional297Clause(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			{
				if (CheckLAToken(ways, new int[] { 297 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 297);
					ParseWayPointOption(ways);
				}
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional part: a 137 lookahead leads into ParseTermSequence, and the token is not consumed
	/// here.
	/// </summary>
	protected void ParseOptional137Clause(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			{
				if (CheckLAToken(ways, new int[] { 137 }))
				{
					AddWayNode(ways, 1);
					ParseTermSequence(ways);
				}
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional part: 139 is consumed and then ParseWayPointOption runs, in the same shape as
	/// ParseOptional297Clause.
	/// </summary>
	protected void ParseOptional139Clause(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			{
				if (CheckLAToken(ways, new int[] { 139 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 139);
					ParseWayPointOption(ways);
				}
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Four alternatives numbered 0 to 3: empty, 24, 104 and 312. For example, with lookahead 104,
	/// merged receives the branch 0 entries with nothing consumed and the branch 2 entries after
	/// 104.
	/// </summary>
	protected void ParseFourAlternatives(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				ways.CopyFrom(saved);
				// The empty alternative goes in first and needs no lookahead, so merged always
				// starts with the node 0 path.
				AddWayNode(ways, 0);
				merged.AddFrom(ways);
				ways.CopyFrom(saved);
				{
					if (CheckLAToken(ways, new int[] { 24 }))
					{
						AddWayNode(ways, 1);
						Expect(ways, 24);
						merged.AddFrom(ways);
					}
				}
				ways.CopyFrom(saved);
				{
					if (CheckLAToken(ways, new int[] { 104 }))
					{
						AddWayNode(ways, 2);
						Expect(ways, 104);
						merged.AddFrom(ways);
					}
				}
				ways.CopyFrom(saved);
				{
					if (CheckLAToken(ways, new int[] { 312 }))
					{
						AddWayNode(ways, 3);
						Expect(ways, 312);
						merged.AddFrom(ways);
					}
				}
				ways.MoveFrom(merged);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional part: 269 is consumed, then ParseWayPointTerm runs, then ParseOptional215Pair
	/// handles the trailing choice.
	/// </summary>
	protected void ParseOptional269Clause(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			{
				if (CheckLAToken(ways, new int[] { 269 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 269);
					ParseWayPointTerm(ways);
					ParseOptional215Pair(ways);
				}
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Choice between nothing (node 0, added unconditionally) and the single token 215 (node 1).
	/// </summary>
	protected void ParseOptional215Pair(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				ways.CopyFrom(saved);
				AddWayNode(ways, 0);
				merged.AddFrom(ways);
				ways.CopyFrom(saved);
				{
					if (CheckLAToken(ways, new int[] { 215 }))
					{
						AddWayNode(ways, 1);
						Expect(ways, 215);
						merged.AddFrom(ways);
					}
				}
				ways.MoveFrom(merged);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional part. The node 1 path is taken only when the lookahead is one of the seventeen
	/// listed tokens, and it continues in ParseWayPointPair2.
	/// </summary>
	protected void ParseOptionalOneOfSeventeenTokens(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			{
				if (CheckLAToken(ways, new int[] { 12, 87, 171, 3, 16, 17, 11, 191, 19, 233, 310, 18, 14, 13, 54, 4, 15 }))
				{
					AddWayNode(ways, 1);
					ParseWayPointPair2(ways);
				}
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Zero or more repetitions of 309, each followed by ParseWayPointTerm, collected as in
	/// ParseRepeated277Items.
	/// </summary>
	protected void ParseRepeated309ItemsWithEbv(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			do
			{
				if (CheckLAToken(ways, new int[] { 309 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 309);
					ParseWayPointTerm(ways);
					ListAddWithWayNode(saved, ways, 0);
				}
			}
			while (ways.Count != 0);
			ways.MoveFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional part taken only when the lookahead is in the large set below. It then parses one
	/// ParseWayPointFragment, followed by any number of 309-separated fragments via
	/// ParseRepeated309ItemsWithEcf.
	/// </summary>
	protected void ParseOptionalLargeTokenSet(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			{
				if (CheckLAToken(ways, new int[] { 140, 376, 132, 224, 263, 142, 346, 100, 399, 123, 53, 85, 332, 18, 398, 124, 65, 217, 182, 276, 71, 293, 352, 168, 122, 48, 110, 381, 215, 194, 175, 8, 145, 39, 375, 74, 43, 317, 343, 119, 337, 296, 15, 400, 13, 167, 91, 280, 149, 9, 268, 387, 201, 369, 180, 121, 415, 393, 394, 362, 300, 373, 22, 371, 84, 358, 245, 173, 211, 68, 150, 77, 427, 232, 385, 159, 146, 46, 172, 384, 213, 60, 86, 144, 281, 51, 262, 138, 231, 299, 261, 153, 96, 164, 131, 20, 90, 259, 350, 401, 99, 416, 94, 239, 82, 351, 75, 125, 170, 247, 129, 240, 163, 7, 426, 229, 31, 185, 183, 284, 198, 335, 270, 80, 76, 221, 38, 207, 166, 126, 17, 410, 277, 249, 407, 212, 219, 115, 357, 354, 260, 390, 374, 282, 118, 404, 368, 23, 227, 184, 220, 367, 330, 152, 257, 155, 24, 246, 59, 107, 151, 386, 294, 64, 405, 303, 269, 355, 218, 97, 189, 37, 12, 81, 359, 228, 26, 70, 199, 222, 331, 108, 391, 336, 130, 136, 379, 141, 78, 56, 292, 11, 290, 238, 169, 225, 421, 423, 120, 147, 334, 45, 248, 88, 79, 333, 16, 348, 67, 291, 195, 62, 223, 216, 365, 190, 112, 341, 117, 178, 135, 340, 242, 345, 54, 83, 395, 72, 66, 36, 1, 55, 378, 179, 370, 143, 40, 422, 21, 237, 389, 396, 106, 171, 406, 93, 134, 49, 319, 32, 322, 258, 158, 116, 28, 382, 157, 397, 414, 104, 342, 377, 411, 275, 339, 273, 318, 392, 181, 419, 27, 361, 412, 266, 267, 285, 321, 193, 323, 310, 366, 301, 230, 244, 210, 250, 73, 41, 274, 272, 89, 243, 101, 61, 6, 174, 109, 302, 408, 251, 313, 19, 344, 360, 52, 50, 139, 156, 372, 10, 388, 133, 226, 349, 160, 103, 47, 105, 176, 191, 425, 128, 25, 324, 57, 98, 363, 188, 234, 233, 253, 42, 298, 205, 204, 418, 69, 92, 208, 95, 58, 87, 177, 286, 113, 271, 235, 4, 30, 102, 289, 161, 279, 241, 33, 127, 364, 304, 409, 297, 154, 197, 186, 165, 356, 295, 29, 265, 252, 196, 403, 287, 278, 413, 338, 264, 209, 256, 2, 402, 320, 187, 114, 14, 5, 347, 383, 353, 35, 214, 417, 283, 200, 380, 192, 137, 44, 288, 162, 3, 424, 236, 63, 111, 255, 34, 420, 254 }))
				{
					AddWayNode(ways, 1);
					ParseWayPointFragment(ways);
					ParseRepeated309ItemsWithEcf(ways);
				}
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Zero or more repetitions of 309, each followed by ParseWayPointFragment. Stop points gather
	/// in saved under node 0.
	/// </summary>
	protected void ParseRepeated309ItemsWithEcf(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			do
			{
				if (CheckLAToken(ways, new int[] { 309 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 309);
					ParseWayPointFragment(ways);
					ListAddWithWayNode(saved, ways, 0);
				}
			}
			while (ways.Count != 0);
			ways.MoveFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Zero or more repetitions, each made of ParseWayPointLeaf followed by a 428 or 429 choice.
	/// Unlike the other repeat methods, the initial skip entry is tagged only under a lookahead
	/// condition.
	/// </summary>
	protected void ParseRepeatedSixteenTokenSet(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			{
				// The same sixteen-token set guards both the marking of the initial skip entry and
				// every repetition in the loop. Editing one list without the other makes the two
				// checks disagree.
				if (CheckLAToken(saved, new int[] { 18, 17, 191, 3, 14, 13, 12, 54, 11, 87, 19, 233, 4, 16, 15, 171 }))
				{
					AddWayNode(saved, 0);
				}
			}
			do
			{
				if (CheckLAToken(ways, new int[] { 18, 17, 191, 3, 14, 13, 12, 54, 11, 87, 19, 233, 4, 16, 15, 171 }))
				{
					AddWayNode(ways, 1);
					ParseWayPointLeaf(ways);
					ParseAlternative428Or429(ways);
					ListAddWithWayNode(saved, ways, 0);
				}
			}
			while (ways.Count != 0);
			ways.MoveFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Two alternatives: 428 (node 0) or 429 (node 1), in the same scheme as
	/// ParseAlternative32Or98. The result is empty if neither token follows.
	/// </summary>
	protected void ParseAlternative428Or429(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				ways.CopyFrom(saved);
				{
					if (CheckLAToken(ways, new int[] { 428 }))
					{
						AddWayNode(ways, 0);
						Expect(ways, 428);
						merged.AddFrom(ways);
					}
				}
				ways.CopyFrom(saved);
				{
					if (CheckLAToken(ways, new int[] { 429 }))
					{
						AddWayNode(ways, 1);
						Expect(ways, 429);
						merged.AddFrom(ways);
					}
				}
				ways.MoveFrom(merged);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
}
