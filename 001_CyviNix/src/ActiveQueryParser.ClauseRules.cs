/*
 * Implements grammar rules for part of a query language, one method per rule, each advancing a
 * whole set of parse positions (a WayPointList) at once rather than a single cursor. A rule
 * receives the way points that reached it and tests them against token numbers with CheckLAToken.
 * It tags the chosen branch with AddWayNode, consumes tokens with Expect and calls the next rules,
 * then leaves in the same list the way points that got through. Each alternative starts from a
 * saved copy of the entry set and the results are merged, so several branches can stay alive
 * together; optional and repeated parts merge the skipped path back in. Scratch lists are borrowed
 * from WayPointListCache and handed back in finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class ActiveQueryParser : BaseParser
{
	/// <summary>
	/// Two-way choice. Branch 0, on token 490, consumes just that token; branch 1, on a large token
	/// set, runs ParseJoinTail and then ParseCaseTail. Each branch works on its own copy of the
	/// entry way points, so an entry that passes both checks yields results in both, and the merged
	/// set comes back in traceSyncList. An empty incoming list means no path reached this rule, so
	/// the method returns at once and the caller still sees an empty list.
	/// </summary>
	protected void ParseSelectClause(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		// trace keeps the entry way points unchanged for the whole method; every branch restarts
		// from a copy of it.
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.MoveFrom(traceSyncList);
			// addTokenSyncList gathers the output of every branch that matched; it is handed back
			// in the inner finally, before trace is returned in the outer one.
			WayPointList addTokenSyncList = WayPointListCache.Get();
			try
			{
				// Reset to the entry set before branch 0, so the check and Expect act only on a
				// fresh copy.
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 490 }))
				{
					AddWayNode(traceSyncList, 0);
					Expect(traceSyncList, 490);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				// Reset again: without this copy, branch 1 would start from what branch 0 left
				// behind instead of from the entry set.
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 240, 410, 287, 536, 373, 213, 239, 7, 108, 503, 270, 175, 228, 106, 310, 455, 538, 529, 452, 526, 535, 422, 540, 533, 549, 548, 524, 244, 369, 130, 45, 437, 2, 520, 378, 423, 364, 327, 495, 60, 534, 105, 93, 518, 516, 517, 522, 57, 528, 42, 3, 527, 521, 550, 494, 457, 379, 492, 15, 66, 281, 409, 543, 539, 250, 156, 317, 496, 161, 531, 112, 510, 547, 196, 76, 257, 13, 544, 277, 211, 530, 280, 144, 451, 545, 5, 104, 551, 504, 1, 278, 6, 397, 525, 434, 523, 114, 226, 552, 302, 532, 183, 222, 546, 515, 154, 519, 8, 474, 107, 4, 485, 501, 493, 537, 486, 23 }))
				{
					AddWayNode(traceSyncList, 1);
					ParseJoinTail(traceSyncList);
					ParseCaseTail(traceSyncList);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				// The collected results of both branches become the method's output; if neither
				// check passed, nothing was collected for it.
				traceSyncList.MoveFrom(addTokenSyncList);
			}
			finally
			{
				// Runs even if a nested rule throws, so the cache gets back every list it lent.
				WayPointListCache.Put(addTokenSyncList);
			}
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Optional part. The entry set is copied into trace as the path that skips it, and the path
	/// that takes it needs token 130 or 23 and goes on into ParseSortDirection, which consumes
	/// exactly one of those two. Both paths are then joined in traceSyncList, so a way point can
	/// come out both having skipped and having taken the part.
	/// </summary>
	protected void ParseJoinTail(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.CopyFrom(traceSyncList);
			// The skip path is tagged with way node 0 only when CheckLAToken accepts trace against
			// the tokens that may follow.
			if (CheckLAToken(trace, new[] { 240, 378, 287, 547, 536, 373, 7, 108, 503, 270, 175, 106, 310, 213, 239, 529, 452, 526, 535, 422, 540, 533, 549, 548, 524, 244, 538, 226, 45, 437, 2, 520, 485, 423, 364, 327, 495, 228, 105, 93, 518, 516, 517, 522, 57, 528, 42, 3, 527, 521, 550, 494, 457, 379, 492, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 531, 112, 510, 369, 196, 76, 257, 13, 544, 277, 211, 530, 280, 144, 451, 545, 5, 104, 551, 410, 504, 1, 278, 6, 397, 525, 434, 523, 114, 552, 302, 532, 183, 222, 546, 515, 154, 519, 8, 474, 107, 4, 455, 501, 493, 537, 486, 60 }))
				AddWayNode(trace, 0); // or empty production
			// Example: a way point facing 23 is tagged 1 here, and branch 0 of ParseSortDirection
			// then consumes the 23.
			if (CheckLAToken(traceSyncList, new[] { 130, 23 }))
			{
				AddWayNode(traceSyncList, 1);
				ParseSortDirection(traceSyncList);
			}
			// trace is added whether or not its follow check passed; that check only decides
			// whether way node 0 was recorded.
			traceSyncList.AddFrom(trace);
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Choice between two single tokens, 23 as branch 0 and 130 as branch 1, each consumed by
	/// Expect on its own copy of the entry set; it uses the same restart-and-merge steps as
	/// ParseSelectClause.
	/// </summary>
	protected void ParseSortDirection(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.MoveFrom(traceSyncList);
			WayPointList addTokenSyncList = WayPointListCache.Get();
			try
			{
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 23 }))
				{
					AddWayNode(traceSyncList, 0);
					Expect(traceSyncList, 23);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 130 }))
				{
					AddWayNode(traceSyncList, 1);
					Expect(traceSyncList, 130);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.MoveFrom(addTokenSyncList);
			}
			finally
			{
				WayPointListCache.Put(addTokenSyncList);
			}
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Optional part whose skip path is tagged 0 when the next token is 486 or 297. When taken on
	/// 505, it expects 505 and then 52, reads one literal, and passes on to ParseGroupList for any
	/// further items. Skip and taken results are joined at the end.
	/// </summary>
	protected void ParseLimitClause(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.CopyFrom(traceSyncList);
			if (CheckLAToken(trace, new[] { 486, 297 }))
				AddWayNode(trace, 0); // or empty production
			if (CheckLAToken(traceSyncList, new[] { 505 }))
			{
				AddWayNode(traceSyncList, 1);
				Expect(traceSyncList, 505);
				Expect(traceSyncList, 52);
				ParseLiteral(traceSyncList);
				ParseGroupList(traceSyncList);
			}
			traceSyncList.AddFrom(trace);
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Repetition of token 10 followed by a literal, zero or more times. trace starts as the
	/// zero-item exit (tagged 0 when 486 or 297 follows). After each pass, ListAddWithWayNode is
	/// given trace together with the way points that just finished an item, so exits after one, two
	/// and more items gather in trace.
	/// </summary>
	protected void ParseGroupList(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.CopyFrom(traceSyncList);
			if (CheckLAToken(trace, new[] { 486, 297 }))
				AddWayNode(trace, 0); // or empty production
			// The loop stops only when traceSyncList is empty, so it depends on the check, Expect
			// and ParseLiteral dropping way points that cannot take another item. Example: with
			// two items ahead, exits after zero, one and two items all end up in trace.
			do
			{
				if (CheckLAToken(traceSyncList, new[] { 10 }))
				{
					AddWayNode(traceSyncList, 1);
					Expect(traceSyncList, 10);
					ParseLiteral(traceSyncList);
					ListAddWithWayNode(trace, traceSyncList, 0);
				}
			} while (traceSyncList.Count != 0);
			// trace, holding every exit, becomes the output; traceSyncList is empty here because
			// the loop can only end that way.
			traceSyncList.MoveFrom(trace);
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Optional part, with the skip path tagged 0 when 486 follows. The taking path is chosen on
	/// 297 but does not consume it here: its way points reach ParseSetClause with 297 still ahead,
	/// then go through ParseHavingClause. Skip and taken results are merged.
	/// </summary>
	protected void ParseWhereClause(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.CopyFrom(traceSyncList);
			if (CheckLAToken(trace, new[] { 486 }))
				AddWayNode(trace, 0); // or empty production
			if (CheckLAToken(traceSyncList, new[] { 297 }))
			{
				AddWayNode(traceSyncList, 1);
				ParseSetClause(traceSyncList);
				ParseHavingClause(traceSyncList);
			}
			traceSyncList.AddFrom(trace);
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Optional part, with the skip path tagged 0 when 486 follows. It is taken on 371 or 506 and
	/// leaves that token for ParseNullsPosition to consume, then continues with
	/// ParseCollateOrAlias; the results of both paths are merged.
	/// </summary>
	protected void ParseHavingClause(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.CopyFrom(traceSyncList);
			if (CheckLAToken(trace, new[] { 486 }))
				AddWayNode(trace, 0); // or empty production
			if (CheckLAToken(traceSyncList, new[] { 371, 506 }))
			{
				AddWayNode(traceSyncList, 1);
				ParseNullsPosition(traceSyncList);
				ParseCollateOrAlias(traceSyncList);
			}
			traceSyncList.AddFrom(trace);
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Choice of a single token, 371 as branch 0 or 506 as branch 1, each consumed on a fresh copy
	/// of the entry set, with the results merged.
	/// </summary>
	protected void ParseNullsPosition(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.MoveFrom(traceSyncList);
			WayPointList addTokenSyncList = WayPointListCache.Get();
			try
			{
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 371 }))
				{
					AddWayNode(traceSyncList, 0);
					Expect(traceSyncList, 371);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 506 }))
				{
					AddWayNode(traceSyncList, 1);
					Expect(traceSyncList, 506);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.MoveFrom(addTokenSyncList);
			}
			finally
			{
				WayPointListCache.Put(addTokenSyncList);
			}
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Two-way choice. Branch 0, on token 45, reads 45, a ParseTopOption, token 26 and a second
	/// ParseTopOption; branch 1 reads a single ParseTopOption. Branch 1's token set also contains
	/// 45, so a way point facing 45 is sent down both branches and both results are kept in the
	/// merged output.
	/// </summary>
	protected void ParseCollateOrAlias(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.MoveFrom(traceSyncList);
			WayPointList addTokenSyncList = WayPointListCache.Get();
			try
			{
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 45 }))
				{
					AddWayNode(traceSyncList, 0);
					Expect(traceSyncList, 45);
					ParseTopOption(traceSyncList);
					Expect(traceSyncList, 26);
					ParseTopOption(traceSyncList);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.CopyFrom(trace);
				// This set also holds 103 and 507, the tokens that ParseTopOption and
				// ParseAliasCandidate branch on.
				if (CheckLAToken(traceSyncList, new[] { 240, 410, 287, 536, 373, 239, 7, 108, 503, 270, 175, 213, 106, 310, 455, 538, 529, 452, 526, 535, 422, 540, 533, 549, 548, 524, 244, 369, 226, 45, 437, 2, 520, 378, 423, 364, 327, 495, 228, 105, 93, 518, 516, 103, 517, 522, 57, 528, 42, 3, 527, 521, 550, 494, 457, 379, 492, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 531, 112, 510, 547, 196, 76, 257, 13, 544, 277, 211, 530, 280, 144, 451, 545, 5, 104, 551, 504, 114, 1, 278, 6, 397, 525, 434, 523, 507, 552, 302, 532, 183, 222, 546, 515, 154, 519, 8, 474, 107, 4, 485, 501, 493, 537, 60 }))
				{
					AddWayNode(traceSyncList, 1);
					ParseTopOption(traceSyncList);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.MoveFrom(addTokenSyncList);
			}
			finally
			{
				WayPointListCache.Put(addTokenSyncList);
			}
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Two forms. Branch 0, on a large token set, reads a literal, 471, a literal, 420 and a
	/// literal, then ParseCaseWhenList for further 471/420 pairs. Branch 1, on 471, reads 471, a
	/// parenthesized part, 420 and a literal, then ParseWhenList, whose items also start with a
	/// parenthesized part. Each branch starts from the saved entry set and their results are
	/// merged.
	/// </summary>
	protected void ParseCaseExpression(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.MoveFrom(traceSyncList);
			WayPointList addTokenSyncList = WayPointListCache.Get();
			try
			{
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 240, 378, 287, 547, 536, 373, 7, 108, 503, 270, 175, 106, 310, 213, 239, 529, 452, 526, 535, 422, 540, 533, 549, 548, 524, 244, 538, 226, 45, 437, 2, 520, 485, 423, 364, 327, 495, 228, 105, 93, 518, 516, 517, 522, 57, 528, 42, 3, 527, 521, 550, 494, 457, 379, 492, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 531, 112, 510, 369, 196, 76, 257, 13, 544, 277, 211, 530, 280, 144, 451, 545, 5, 104, 551, 410, 504, 1, 278, 6, 397, 525, 434, 523, 114, 552, 302, 532, 183, 222, 546, 515, 154, 519, 8, 474, 107, 4, 455, 501, 493, 537, 60 }))
				{
					AddWayNode(traceSyncList, 0);
					ParseLiteral(traceSyncList);
					Expect(traceSyncList, 471);
					ParseLiteral(traceSyncList);
					Expect(traceSyncList, 420);
					ParseLiteral(traceSyncList);
					ParseCaseWhenList(traceSyncList);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 471 }))
				{
					AddWayNode(traceSyncList, 1);
					Expect(traceSyncList, 471);
					ParseParenthesized(traceSyncList);
					Expect(traceSyncList, 420);
					ParseLiteral(traceSyncList);
					ParseWhenList(traceSyncList);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.MoveFrom(addTokenSyncList);
			}
			finally
			{
				WayPointListCache.Put(addTokenSyncList);
			}
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Zero or more items of 471, literal, 420, literal, gathered in trace as in ParseGroupList;
	/// the zero-item exit is tagged 0 when 140 or 143 follows. Here too the loop ends only once
	/// traceSyncList is empty.
	/// </summary>
	protected void ParseCaseWhenList(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.CopyFrom(traceSyncList);
			if (CheckLAToken(trace, new[] { 140, 143 }))
				AddWayNode(trace, 0); // or empty production
			do
			{
				if (CheckLAToken(traceSyncList, new[] { 471 }))
				{
					AddWayNode(traceSyncList, 1);
					Expect(traceSyncList, 471);
					ParseLiteral(traceSyncList);
					Expect(traceSyncList, 420);
					ParseLiteral(traceSyncList);
					ListAddWithWayNode(trace, traceSyncList, 0);
				}
			} while (traceSyncList.Count != 0);
			traceSyncList.MoveFrom(trace);
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Same repetition as ParseCaseWhenList, with the same 140/143 follow tokens, except that each
	/// item's first operand is read by ParseParenthesized instead of ParseLiteral.
	/// </summary>
	protected void ParseWhenList(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.CopyFrom(traceSyncList);
			if (CheckLAToken(trace, new[] { 140, 143 }))
				AddWayNode(trace, 0); // or empty production
			do
			{
				if (CheckLAToken(traceSyncList, new[] { 471 }))
				{
					AddWayNode(traceSyncList, 1);
					Expect(traceSyncList, 471);
					ParseParenthesized(traceSyncList);
					Expect(traceSyncList, 420);
					ParseLiteral(traceSyncList);
					ListAddWithWayNode(trace, traceSyncList, 0);
				}
			} while (traceSyncList.Count != 0);
			traceSyncList.MoveFrom(trace);
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Optional 140 followed by a literal; the skip path is tagged 0 when 143 follows and is merged
	/// with the taken path at the end.
	/// </summary>
	protected void ParseOptionalElse(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.CopyFrom(traceSyncList);
			if (CheckLAToken(trace, new[] { 143 }))
				AddWayNode(trace, 0); // or empty production
			if (CheckLAToken(traceSyncList, new[] { 140 }))
			{
				AddWayNode(traceSyncList, 1);
				Expect(traceSyncList, 140);
				ParseLiteral(traceSyncList);
			}
			traceSyncList.AddFrom(trace);
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Optional 167 followed by a literal, with the skip path tagged 0 when 486 follows; it uses
	/// the same copy-and-merge steps as ParseOptionalElse.
	/// </summary>
	protected void ParseNullableOption(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.CopyFrom(traceSyncList);
			if (CheckLAToken(trace, new[] { 486 }))
				AddWayNode(trace, 0); // or empty production
			if (CheckLAToken(traceSyncList, new[] { 167 }))
			{
				AddWayNode(traceSyncList, 1);
				Expect(traceSyncList, 167);
				ParseLiteral(traceSyncList);
			}
			traceSyncList.AddFrom(trace);
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Two-way choice. Branch 0 needs 103 and reads the pair 103, 368. Branch 1, on a large token
	/// set that includes 507, reads ParseAliasCandidate and then ParseSetOperator2, which reads 508
	/// or 509.
	/// </summary>
	protected void ParseTopOption(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.MoveFrom(traceSyncList);
			WayPointList addTokenSyncList = WayPointListCache.Get();
			try
			{
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 103 }))
				{
					AddWayNode(traceSyncList, 0);
					Expect(traceSyncList, 103);
					Expect(traceSyncList, 368);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 240, 378, 287, 536, 373, 239, 7, 108, 503, 270, 175, 106, 310, 213, 538, 529, 452, 526, 535, 422, 540, 533, 549, 548, 524, 244, 369, 504, 226, 45, 437, 2, 520, 485, 423, 364, 327, 495, 228, 105, 93, 518, 516, 517, 522, 57, 528, 42, 3, 527, 521, 550, 494, 457, 379, 492, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 531, 112, 510, 547, 196, 76, 257, 13, 544, 277, 211, 530, 280, 144, 451, 545, 5, 104, 551, 410, 114, 1, 278, 6, 397, 525, 434, 523, 507, 552, 302, 532, 183, 222, 546, 515, 154, 519, 8, 474, 107, 4, 455, 501, 493, 537, 60 }))
				{
					AddWayNode(traceSyncList, 1);
					ParseAliasCandidate(traceSyncList);
					ParseSetOperator2(traceSyncList);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.MoveFrom(addTokenSyncList);
			}
			finally
			{
				WayPointListCache.Put(addTokenSyncList);
			}
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Either the single token 507 (branch 0) or a literal (branch 1, on a large token set), each
	/// tried on its own copy of the entry set, with the results merged.
	/// </summary>
	protected void ParseAliasCandidate(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.MoveFrom(traceSyncList);
			WayPointList addTokenSyncList = WayPointListCache.Get();
			try
			{
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 507 }))
				{
					AddWayNode(traceSyncList, 0);
					Expect(traceSyncList, 507);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 240, 378, 287, 547, 536, 373, 7, 108, 503, 270, 175, 106, 310, 213, 239, 529, 452, 526, 535, 422, 540, 533, 549, 548, 524, 244, 538, 226, 45, 437, 2, 520, 485, 423, 364, 327, 495, 228, 105, 93, 518, 516, 517, 522, 57, 528, 42, 3, 527, 521, 550, 494, 457, 379, 492, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 531, 112, 510, 369, 196, 76, 257, 13, 544, 277, 211, 530, 280, 144, 451, 545, 5, 104, 551, 410, 504, 1, 278, 6, 397, 525, 434, 523, 114, 552, 302, 532, 183, 222, 546, 515, 154, 519, 8, 474, 107, 4, 455, 501, 493, 537, 60 }))
				{
					AddWayNode(traceSyncList, 1);
					ParseLiteral(traceSyncList);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.MoveFrom(addTokenSyncList);
			}
			finally
			{
				WayPointListCache.Put(addTokenSyncList);
			}
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Choice of one token, 508 as branch 0 or 509 as branch 1, with the usual restart from the
	/// entry set for each.
	/// </summary>
	protected void ParseSetOperator2(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.MoveFrom(traceSyncList);
			WayPointList addTokenSyncList = WayPointListCache.Get();
			try
			{
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 508 }))
				{
					AddWayNode(traceSyncList, 0);
					Expect(traceSyncList, 508);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 509 }))
				{
					AddWayNode(traceSyncList, 1);
					Expect(traceSyncList, 509);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.MoveFrom(addTokenSyncList);
			}
			finally
			{
				WayPointListCache.Put(addTokenSyncList);
			}
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Two-way choice by first token. Branch 0 covers 264, 254, 116, 192, 479 and 375, exactly the
	/// union of the two branch sets in ParseSignedOperand, and hands over to it; branch 1 covers
	/// 424 and 425 and hands over to ParseAdditiveOperator. The two sets share no token, so these
	/// branches do not overlap the way those in ParseCollateOrAlias do.
	/// </summary>
	protected void ParseMultiplicativeOperand(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.MoveFrom(traceSyncList);
			WayPointList addTokenSyncList = WayPointListCache.Get();
			try
			{
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 264, 254, 116, 192, 479, 375 }))
				{
					AddWayNode(traceSyncList, 0);
					ParseSignedOperand(traceSyncList);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 424, 425 }))
				{
					AddWayNode(traceSyncList, 1);
					ParseAdditiveOperator(traceSyncList);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.MoveFrom(addTokenSyncList);
			}
			finally
			{
				WayPointListCache.Put(addTokenSyncList);
			}
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Branch 0, on 264, 254, 116, 192 or 479, defers to ParseKeywordChoice2; branch 1, on 375,
	/// consumes that token directly. Results are merged as in the other choice rules.
	/// </summary>
	protected void ParseSignedOperand(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.MoveFrom(traceSyncList);
			WayPointList addTokenSyncList = WayPointListCache.Get();
			try
			{
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 264, 254, 116, 192, 479 }))
				{
					AddWayNode(traceSyncList, 0);
					ParseKeywordChoice2(traceSyncList);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 375 }))
				{
					AddWayNode(traceSyncList, 1);
					Expect(traceSyncList, 375);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.MoveFrom(addTokenSyncList);
			}
			finally
			{
				WayPointListCache.Put(addTokenSyncList);
			}
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
	/// <summary>
	/// Choice of one token, 424 as branch 0 or 425 as branch 1; this pair is the same set that
	/// branch 1 of ParseMultiplicativeOperand checks before calling here.
	/// </summary>
	protected void ParseAdditiveOperator(WayPointList traceSyncList)
	{
		if (traceSyncList.Count == 0) // skip first
			return;
		WayPointList trace = WayPointListCache.Get();
		try
		{
			trace.MoveFrom(traceSyncList);
			WayPointList addTokenSyncList = WayPointListCache.Get();
			try
			{
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 424 }))
				{
					AddWayNode(traceSyncList, 0);
					Expect(traceSyncList, 424);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.CopyFrom(trace);
				if (CheckLAToken(traceSyncList, new[] { 425 }))
				{
					AddWayNode(traceSyncList, 1);
					Expect(traceSyncList, 425);
					addTokenSyncList.AddFrom(traceSyncList);
				}
				traceSyncList.MoveFrom(addTokenSyncList);
			}
			finally
			{
				WayPointListCache.Put(addTokenSyncList);
			}
		}
		finally
		{
			WayPointListCache.Put(trace);
		}
	}
}
}
