/*
 * Implements grammar rules for a recursive-descent parser that moves a whole set of parse
 * positions, the WayPointList, forward together. Each rule returns at once on an empty set,
 * borrows scratch lists from WayPointListCache, and gives them back in finally blocks. The rules
 * take three shapes. An optional part keeps a copy tagged with node 0 as the skip path and appends
 * it to the points that took the part. A repetition feeds the same list through a do-while body
 * and collects each round's survivors into the saved list. An alternation starts every branch that
 * passes its lookahead check from its own copy of the incoming points and merges all results.
 * AddWayNode tags points with the index of the path or branch taken, and CheckLAToken gates each
 * path on a fixed set of token numbers.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class SqlQueryParser2 : BaseParser
{
	/// <summary>
	/// Optional rule. The copy in saved is tagged with node 0 without any check, so skipping the
	/// whole sequence is always kept as an outcome. Points whose lookahead is in the token set are
	/// tagged 1 and run through the join clause, an item and the from list, in that order.
	/// </summary>
	protected void ParseQueryStatement(WayPointList wayPoints)
	{
		// An empty set means no position survived earlier rules. Returning before touching the
		// cache leaves the list empty, and that is what lets the callers' do-while loops finish.
		if (wayPoints.Count == 0)
		{
			return;
		}
		// This is a pooled scratch list, and the finally block must return it through Put even if
		// a nested rule throws.
		WayPointList saved = WayPointListCache.Get();
		try
		{
			// This must be a copy, not a move, because wayPoints is still needed for the taken
			// path below.
			saved.CopyFrom(wayPoints);
			AddWayNode(saved, 0);
			if (CheckLAToken(wayPoints, new int[] {221 ,20 ,92 ,267 ,16 ,273 ,183 ,23 ,146 ,17 ,8 ,255 ,15 ,252 ,275 ,230 ,258 ,177 ,171 ,69 ,246 ,269 ,3 ,265 ,165 ,182 ,276 ,185 ,103 ,95 ,132 ,209 ,248 ,220 ,160 ,216 ,110 ,178 ,4 ,280 ,260 ,245 ,7 ,174 ,250 ,186 ,46 ,9 ,184 ,19 ,243 ,259 ,12 ,2 ,270 ,247 ,135 ,217 ,262 ,193 ,157 ,279 ,278 ,117 ,253 ,199 ,161 ,13 ,115 ,277 ,256 ,266 ,172 ,14 ,10 ,139 ,219 ,175 ,264 ,261 ,271 ,225 ,251 ,6 ,119 ,274 ,257 ,254 ,238 ,154 ,11 ,18 ,166 ,272 ,1 ,5 ,82 ,263 ,249 ,268 ,240}))
			{
				AddWayNode(wayPoints, 1);
				ParseJoinClause(wayPoints);
				ParseItem(wayPoints);
				ParseFromList(wayPoints);
			}
			// Appends the skip path after the taken path, so the caller gets both outcomes in one
			// list.
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional rule whose skip path is gated as well. The copy is tagged 0 only when its lookahead
	/// passes the first token set. The taken path needs the second set, then an item list, then
	/// token 239.
	/// </summary>
	protected void ParseJoinClause(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			// This check runs on saved, not on wayPoints, so it filters the skip path separately
			// from the taken path.
			if (CheckLAToken(saved, new int[] {221 ,20 ,267 ,16 ,8 ,273 ,183 ,166 ,146 ,17 ,269 ,255 ,15 ,252 ,275 ,230 ,258 ,177 ,171 ,69 ,246 ,117 ,3 ,265 ,165 ,182 ,276 ,185 ,103 ,95 ,132 ,209 ,248 ,220 ,160 ,216 ,110 ,4 ,280 ,260 ,245 ,7 ,174 ,250 ,186 ,46 ,9 ,184 ,19 ,243 ,256 ,259 ,12 ,2 ,270 ,247 ,135 ,217 ,262 ,193 ,157 ,279 ,278 ,92 ,253 ,199 ,23 ,161 ,13 ,115 ,277 ,263 ,266 ,172 ,14 ,10 ,225 ,139 ,219 ,175 ,264 ,261 ,271 ,249 ,251 ,6 ,119 ,274 ,257 ,238 ,154 ,11 ,18 ,254 ,272 ,1 ,5 ,82 ,178 ,268 ,240}))
			{
				AddWayNode(saved, 0);
			}
			if (CheckLAToken(wayPoints, new int[] {268 ,254 ,154 ,276 ,274 ,13 ,249 ,14 ,263 ,216 ,160 ,225 ,277 ,280 ,17 ,265 ,209 ,262 ,260 ,255 ,12 ,193 ,271 ,250 ,5 ,279 ,20 ,4 ,220 ,272 ,273 ,16 ,199 ,161 ,219 ,157 ,182 ,256 ,18 ,253 ,186 ,264 ,269 ,183 ,251 ,270 ,275 ,259 ,246 ,247 ,245 ,278 ,139 ,248 ,146 ,258 ,221 ,15 ,252 ,184 ,95 ,267 ,19 ,135 ,261 ,217 ,257 ,185 ,230 ,266}))
			{
				AddWayNode(wayPoints, 1);
				ParseItemList(wayPoints);
				// Token 239 closes the taken path and is expected on whatever points ParseItemList
				// left.
				Expect(wayPoints, 239);
			}
			// Whatever saved holds after its own check is appended, whether or not the taken path
			// matched.
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Repetition of token 131, a table reference and an item, zero or more times.
	/// </summary>
	protected void ParseFromList(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			// Tagging the copy with node 0 before the loop keeps the zero-round outcome.
			AddWayNode(saved, 0);
			// The loop ends only when wayPoints is empty. It depends on CheckLAToken, Expect or
			// the nested rules dropping points that cannot continue, and a list that never shrank
			// would keep it turning.
			do
			{
				if (CheckLAToken(wayPoints, new int[] {131}))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 131);
					ParseTableReference(wayPoints);
					ParseItem(wayPoints);
					// This round's survivors join saved under node 0, the same tag as the
					// zero-round exit, while wayPoints goes round again. After two rounds, saved
					// holds the outcomes for stopping after zero, one or two rounds.
					ListAddWithWayNode(saved, wayPoints, 0);
				}
			}
			while (!(wayPoints.Count == 0));
			// saved now holds every collected outcome and replaces the emptied working list as the
			// result.
			wayPoints.MoveFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Same optional shape as ParseJoinClause: a gated skip path tagged 0 next to a taken path,
	/// which is an item list closed by token 239.
	/// </summary>
	protected void ParseTableReference(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			if (CheckLAToken(saved, new int[] {221 ,20 ,267 ,16 ,8 ,273 ,183 ,166 ,146 ,17 ,269 ,255 ,15 ,252 ,275 ,230 ,258 ,177 ,171 ,69 ,246 ,117 ,3 ,265 ,165 ,182 ,276 ,185 ,103 ,95 ,132 ,209 ,248 ,220 ,160 ,216 ,110 ,4 ,280 ,260 ,245 ,7 ,174 ,250 ,186 ,46 ,9 ,184 ,19 ,243 ,256 ,259 ,12 ,2 ,270 ,247 ,135 ,217 ,262 ,193 ,157 ,279 ,278 ,92 ,253 ,199 ,23 ,161 ,13 ,115 ,277 ,263 ,266 ,172 ,14 ,10 ,225 ,139 ,219 ,175 ,264 ,261 ,271 ,249 ,251 ,6 ,119 ,274 ,257 ,238 ,154 ,11 ,18 ,254 ,272 ,1 ,5 ,82 ,178 ,268 ,240}))
			{
				AddWayNode(saved, 0);
			}
			if (CheckLAToken(wayPoints, new int[] {268 ,254 ,154 ,276 ,274 ,13 ,249 ,14 ,263 ,216 ,160 ,225 ,277 ,280 ,17 ,265 ,209 ,262 ,260 ,255 ,12 ,193 ,271 ,250 ,5 ,279 ,20 ,4 ,220 ,272 ,273 ,16 ,199 ,161 ,219 ,157 ,182 ,256 ,18 ,253 ,186 ,264 ,269 ,183 ,251 ,270 ,275 ,259 ,246 ,247 ,245 ,278 ,139 ,248 ,146 ,258 ,221 ,15 ,252 ,184 ,95 ,267 ,19 ,135 ,261 ,217 ,257 ,185 ,230 ,266}))
			{
				AddWayNode(wayPoints, 1);
				ParseItemList(wayPoints);
				Expect(wayPoints, 239);
			}
			wayPoints.AddFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Zero or more rounds of token 131 followed by an item. The zero-round exit is tagged 0 only
	/// when token 133 is next.
	/// </summary>
	protected void ParseOptionalList(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			if (CheckLAToken(saved, new int[] {133}))
			{
				AddWayNode(saved, 0);
			}
			do
			{
				if (CheckLAToken(wayPoints, new int[] {131}))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 131);
					ParseItem(wayPoints);
					// Each round's survivors are collected into saved as in ParseFromList, and
					// wayPoints carries on into the next round.
					ListAddWithWayNode(saved, wayPoints, 0);
				}
			}
			while (!(wayPoints.Count == 0));
			wayPoints.MoveFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Repetition whose rounds start on 165, 166 or 167, exactly the tokens
	/// ParseComparisonOperator2 accepts. Each operator is followed by a term, and the zero-round
	/// exit is tagged 0.
	/// </summary>
	protected void ParseComparisonChain(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			AddWayNode(saved, 0);
			do
			{
				if (CheckLAToken(wayPoints, new int[] {167 ,165 ,166}))
				{
					AddWayNode(wayPoints, 1);
					ParseComparisonOperator2(wayPoints);
					ParseTerm(wayPoints);
					ListAddWithWayNode(saved, wayPoints, 0);
				}
			}
			while (!(wayPoints.Count == 0));
			wayPoints.MoveFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Alternation over single tokens: 165, 166 and 167 map to branches 0, 1 and 2.
	/// </summary>
	protected void ParseComparisonOperator2(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			// Moved into saved so that wayPoints can be rebuilt from the same starting points
			// before each branch.
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				// Resetting before each branch keeps one branch's progress out of the next.
				// Without it, branch 1 would start where branch 0 stopped.
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {165}))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 165);
					// The results of each matching branch build up in merged.
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {166}))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 166);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {167}))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 167);
					merged.AddFrom(wayPoints);
				}
				// merged, the union of every matching branch, becomes the result.
				wayPoints.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Repetition whose rounds start on 168 or 169, the two tokens ParseAdditiveOperator accepts,
	/// each followed by a factor.
	/// </summary>
	protected void ParseAdditiveChain(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			AddWayNode(saved, 0);
			do
			{
				if (CheckLAToken(wayPoints, new int[] {169, 168}))
				{
					AddWayNode(wayPoints, 1);
					ParseAdditiveOperator(wayPoints);
					ParseFactor(wayPoints);
					ListAddWithWayNode(saved, wayPoints, 0);
				}
			}
			while (!(wayPoints.Count == 0));
			wayPoints.MoveFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Alternation: token 168 is branch 0 and token 169 is branch 1, each from its own copy of the
	/// incoming points.
	/// </summary>
	protected void ParseAdditiveOperator(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {168}))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 168);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {169}))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 169);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Two branches tried from the same points. With 165 or 166 next, branch 0 parses a logical
	/// operand and then a factor. With a token from the large set, branch 1 parses a concatenation.
	/// </summary>
	protected void ParseLogicalTerm(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {165 ,166}))
				{
					AddWayNode(wayPoints, 0);
					ParseLogicalOperand(wayPoints);
					ParseFactor(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {221 ,20 ,267 ,16 ,8 ,273 ,183 ,23 ,146 ,17 ,269 ,255 ,247 ,252 ,275 ,230 ,258 ,177 ,171 ,69 ,246 ,117 ,3 ,265 ,19 ,182 ,276 ,185 ,103 ,95 ,132 ,209 ,248 ,220 ,160 ,216 ,110 ,4 ,280 ,260 ,245 ,7 ,174 ,250 ,186 ,46 ,9 ,184 ,119 ,243 ,256 ,259 ,12 ,2 ,270 ,157 ,135 ,217 ,262 ,193 ,279 ,278 ,92 ,253 ,199 ,161 ,13 ,115 ,277 ,263 ,266 ,172 ,14 ,10 ,225 ,139 ,219 ,175 ,264 ,261 ,271 ,15 ,251 ,6 ,274 ,257 ,238 ,154 ,11 ,18 ,254 ,272 ,1 ,5 ,82 ,178 ,249 ,268 ,240}))
				{
					AddWayNode(wayPoints, 1);
					ParseConcatenation(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Token 166 is branch 0 and token 165 is branch 1, the reverse of their order in
	/// ParseComparisonOperator2.
	/// </summary>
	protected void ParseLogicalOperand(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {166}))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 166);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {165}))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 165);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Zero or more rounds of token 170 followed by a parenthesized expression, with the zero-round
	/// exit tagged 0.
	/// </summary>
	protected void ParseUnaryChain(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			AddWayNode(saved, 0);
			do
			{
				if (CheckLAToken(wayPoints, new int[] {170}))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 170);
					ParseParenthesizedExpression(wayPoints);
					ListAddWithWayNode(saved, wayPoints, 0);
				}
			}
			while (!(wayPoints.Count == 0));
			wayPoints.MoveFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Alternation with 21 branches, tagged 0 to 20, each starting from its own copy of the
	/// incoming points. Several token sets overlap, so one lookahead can run more than one branch.
	/// With 132 next, branches 0, 1 and 5 all run, and every surviving result is merged.
	/// </summary>
	protected void ParsePrimaryExpression(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {132}))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 132);
					ParseItem(wayPoints);
					Expect(wayPoints, 133);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				// Same lookahead as branch 0. Both branches are explored; neither is picked over
				// the other.
				if (CheckLAToken(wayPoints, new int[] {132}))
				{
					AddWayNode(wayPoints, 1);
					ParseAggregate(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {69 ,7 ,119 ,82 ,6 ,220 ,115 ,1 ,199 ,110 ,3 ,8 ,2}))
				{
					AddWayNode(wayPoints, 2);
					ParseDateLiteral(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {268 ,254 ,154 ,276 ,274 ,13 ,249 ,14 ,263 ,216 ,160 ,225 ,277 ,280 ,17 ,265 ,209 ,262 ,260 ,255 ,12 ,193 ,271 ,250 ,5 ,279 ,20 ,4 ,220 ,272 ,273 ,16 ,199 ,161 ,219 ,157 ,182 ,256 ,18 ,253 ,186 ,264 ,269 ,183 ,251 ,270 ,275 ,259 ,246 ,247 ,245 ,278 ,139 ,248 ,146 ,258 ,221 ,15 ,252 ,184 ,95 ,267 ,19 ,135 ,261 ,243 ,217 ,257 ,185 ,230 ,266}))
				{
					AddWayNode(wayPoints, 3);
					ParseColumnReference(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {268 ,254 ,154 ,276 ,274 ,13 ,249 ,14 ,263 ,216 ,160 ,225 ,199 ,280 ,17 ,265 ,117 ,209 ,262 ,277 ,255 ,12 ,193 ,271 ,250 ,5 ,279 ,20 ,4 ,220 ,272 ,273 ,16 ,161 ,219 ,46 ,157 ,178 ,182 ,256 ,18 ,260 ,186 ,264 ,269 ,183 ,251 ,270 ,259 ,275 ,253 ,23 ,246 ,247 ,245 ,278 ,139 ,103 ,248 ,146 ,258 ,221 ,15 ,252 ,184 ,95 ,267 ,19 ,135 ,261 ,217 ,257 ,185 ,230 ,266}))
				{
					AddWayNode(wayPoints, 4);
					ParseParenthesizedExpression(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				// Also gated on 132, like branches 0 and 1, but it parses ParseWayPointOptional
				// between tokens 132 and 133.
				if (CheckLAToken(wayPoints, new int[] {132}))
				{
					AddWayNode(wayPoints, 5);
					Expect(wayPoints, 132);
					ParseWayPointOptional(wayPoints);
					Expect(wayPoints, 133);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {268 ,254 ,154 ,276 ,274 ,13 ,249 ,14 ,263 ,216 ,160 ,225 ,199 ,280 ,17 ,265 ,117 ,209 ,262 ,277 ,255 ,12 ,193 ,271 ,250 ,5 ,279 ,20 ,4 ,220 ,272 ,273 ,16 ,161 ,219 ,46 ,157 ,178 ,182 ,256 ,18 ,260 ,186 ,264 ,269 ,183 ,251 ,270 ,259 ,275 ,253 ,23 ,246 ,247 ,245 ,278 ,139 ,103 ,248 ,146 ,258 ,221 ,15 ,252 ,184 ,95 ,267 ,19 ,135 ,261 ,217 ,257 ,185 ,230 ,266}))
				{
					AddWayNode(wayPoints, 6);
					ParseCollectionExpression(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {268 ,254 ,154 ,276 ,274 ,13 ,249 ,14 ,263 ,216 ,160 ,225 ,199 ,280 ,17 ,265 ,117 ,209 ,262 ,277 ,255 ,12 ,193 ,271 ,250 ,5 ,279 ,20 ,4 ,220 ,272 ,273 ,16 ,161 ,219 ,46 ,157 ,178 ,182 ,256 ,18 ,260 ,186 ,264 ,269 ,183 ,251 ,270 ,259 ,275 ,253 ,23 ,246 ,247 ,245 ,278 ,139 ,103 ,248 ,146 ,258 ,221 ,15 ,252 ,184 ,95 ,267 ,19 ,135 ,261 ,217 ,257 ,185 ,230 ,266}))
				{
					AddWayNode(wayPoints, 7);
					ParseSearchCondition(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {240}))
				{
					AddWayNode(wayPoints, 8);
					ParseSampleClause(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {221}))
				{
					AddWayNode(wayPoints, 9);
					ParseConnectClause(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {238}))
				{
					AddWayNode(wayPoints, 10);
					ParseStartWithClause(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {175}))
				{
					AddWayNode(wayPoints, 11);
					ParseFetchClause(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				// Branches 12 to 14 each consume their single token and nothing more.
				if (CheckLAToken(wayPoints, new int[] {9}))
				{
					AddWayNode(wayPoints, 12);
					Expect(wayPoints, 9);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {10}))
				{
					AddWayNode(wayPoints, 13);
					Expect(wayPoints, 10);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {11}))
				{
					AddWayNode(wayPoints, 14);
					Expect(wayPoints, 11);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				// Branches 15 and 16 consume their token and then an item.
				if (CheckLAToken(wayPoints, new int[] {92}))
				{
					AddWayNode(wayPoints, 15);
					Expect(wayPoints, 92);
					ParseItem(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {171}))
				{
					AddWayNode(wayPoints, 16);
					Expect(wayPoints, 171);
					ParseItem(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {178}))
				{
					AddWayNode(wayPoints, 17);
					ParseLockingClause(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {177}))
				{
					AddWayNode(wayPoints, 18);
					ParseSubqueryClause(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {174}))
				{
					AddWayNode(wayPoints, 19);
					ParseHavingTerm(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {172}))
				{
					AddWayNode(wayPoints, 20);
					ParseModelClause(wayPoints);
					merged.AddFrom(wayPoints);
				}
				// The result is the union of all branches that matched.
				wayPoints.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Two-branch alternation: a declaration when 178, 103, 117, 46 or 23 is next (branch 0), or an
	/// item list when the token is in the large set (branch 1).
	/// </summary>
	protected void ParseTermSuffix(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {178 ,103 ,117 ,46 ,23}))
				{
					AddWayNode(wayPoints, 0);
					ParseDeclaration(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {268 ,254 ,154 ,276 ,274 ,13 ,249 ,14 ,263 ,216 ,160 ,225 ,277 ,280 ,17 ,265 ,209 ,262 ,260 ,255 ,12 ,193 ,271 ,250 ,5 ,279 ,20 ,4 ,220 ,272 ,273 ,16 ,199 ,161 ,219 ,157 ,182 ,256 ,18 ,253 ,186 ,264 ,269 ,183 ,251 ,270 ,275 ,259 ,246 ,247 ,245 ,278 ,139 ,248 ,146 ,258 ,221 ,15 ,252 ,184 ,95 ,267 ,19 ,135 ,261 ,217 ,257 ,185 ,230 ,266}))
				{
					AddWayNode(wayPoints, 1);
					ParseItemList(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Branch 0 takes token 168 alone. Branch 1's set does not contain 168, so with 168 next only
	/// branch 0 runs. Otherwise branch 1 parses an optional leading part and then a unary operator.
	/// </summary>
	protected void ParseSignedTerm(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {168}))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 168);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, new int[] {221 ,20 ,267 ,16 ,273 ,23 ,183 ,238 ,209 ,146 ,17 ,269 ,255 ,15 ,252 ,275 ,230 ,258 ,177 ,171 ,69 ,246 ,117 ,3 ,265 ,165 ,182 ,276 ,185 ,103 ,95 ,132 ,259 ,248 ,220 ,160 ,216 ,110 ,178 ,4 ,280 ,260 ,245 ,7 ,174 ,250 ,186 ,46 ,9 ,184 ,19 ,243 ,2 ,12 ,270 ,247 ,135 ,217 ,262 ,193 ,157 ,279 ,278 ,92 ,253 ,199 ,161 ,13 ,115 ,277 ,256 ,266 ,172 ,14 ,10 ,139 ,219 ,175 ,264 ,261 ,271 ,133 ,225 ,251 ,6 ,119 ,274 ,257 ,254 ,154 ,11 ,18 ,166 ,272 ,1 ,5 ,82 ,263 ,249 ,268 ,8 ,240}))
				{
					AddWayNode(wayPoints, 1);
					// The leading part runs first, on the same points that then go on to the unary
					// operator.
					ParseLeadingOptionalPart(wayPoints);
					ParseUnaryOperator(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
}
