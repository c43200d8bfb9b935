/*
 * Runs lookahead-driven grammar rules for comparison, arithmetic, bitwise, logical and join-type
 * fragments, where every rule advances a whole WayPointList of parse positions instead of a single
 * cursor. Each rule returns at once on an empty list, tests the lookahead with CheckLAToken,
 * records the branch taken with AddWayNode and consumes input through Expect or nested rule calls.
 * Choice rules save the incoming set, restore it before each branch and merge what every branch
 * produces. Optional rules keep a copy as the skip path and add it back at the end, and repeat
 * rules loop until Way runs empty, collecting each round's results. Scratch lists come from
 * WayPointListCache and go back in finally blocks, and the shared fStrictLogicalExpressions field
 * switches off one branch in ParseOrExpression and in ParseNotExpression.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser2 : BaseParser
{
	/// <summary>
	/// Chooses between two branches: on 59, 61, 62 or 60, branch 0 continues into
	/// ParseAdditiveTail, which splits those same tokens into 59 versus 60 to 62. On 58, branch 1
	/// records its node and consumes nothing.
	/// </summary>
	protected void ParseComparisonTail(WayPointList Way)
	{
		// An empty Way means no parse position is still alive, so the rule does no work and takes
		// no pooled lists.
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			// Moves the incoming way points aside so that TmpList holds the one starting set that
			// every branch restarts from.
			TmpList.MoveFrom(Way);

			WayPointList TmpWay = WayPointListCache.Get();
			try
			{
				// Way must be restored from TmpList before each branch because a branch's
				// AddWayNode and parse calls change Way. Without the reset, branch 1 would test
				// from the point where branch 0 stopped.
				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 59, 61, 62, 60 }))
				{
					AddWayNode(Way, 0);
					ParseAdditiveTail(Way);
					// Results are gathered in TmpWay so the next CopyFrom can overwrite Way
					// without losing them. The branches are not exclusive, so a way point that
					// matches both keeps both outcomes.
					TmpWay.AddFrom(Way);
				}

				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 58 }))
				{
					AddWayNode(Way, 1);
					TmpWay.AddFrom(Way);
				}

				// Way gets back only what the matched branches produced. When no branch matched,
				// TmpWay has nothing to return.
				Way.MoveFrom(TmpWay);
			}
			finally
			{
				// The pooled lists go back in finally, so an exception from Expect or a nested
				// rule still returns them. Neither list may be used after Put.
				WayPointListCache.Put(TmpWay);
			}
		}
		finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// Branch 0 consumes a lone 59. Branch 1 takes 60, 61 or 62, exactly the tokens
	/// ParseRelationalOperator accepts, and then lets ParseTypeSuffix add an optional trailer.
	/// </summary>
	protected void ParseAdditiveTail(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.MoveFrom(Way);

			WayPointList TmpWay = WayPointListCache.Get();
			try
			{
				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 59 }))
				{
					AddWayNode(Way, 0);
					Expect(Way, 59);
					TmpWay.AddFrom(Way);
				}

				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 62, 61, 60 }))
				{
					AddWayNode(Way, 1);
					ParseRelationalOperator(Way);
					ParseTypeSuffix(Way);
					TmpWay.AddFrom(Way);
				}

				Way.MoveFrom(TmpWay);
			}
			finally
			{
				WayPointListCache.Put(TmpWay);
			}
		}
		finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// Has three single-token branches for 60, 61 and 62, numbered 0 to 2 in that order. Each
	/// branch checks its token with CheckLAToken before Expect consumes it.
	/// </summary>
	protected void ParseRelationalOperator(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.MoveFrom(Way);

			WayPointList TmpWay = WayPointListCache.Get();
			try
			{
				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 60 }))
				{
					AddWayNode(Way, 0);
					Expect(Way, 60);
					TmpWay.AddFrom(Way);
				}

				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 61 }))
				{
					AddWayNode(Way, 1);
					Expect(Way, 61);
					TmpWay.AddFrom(Way);
				}

				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 62 }))
				{
					AddWayNode(Way, 2);
					Expect(Way, 62);
					TmpWay.AddFrom(Way);
				}

				Way.MoveFrom(TmpWay);
			}
			finally
			{
				WayPointListCache.Put(TmpWay);
			}
		}
		finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// Works as an optional rule, not a choice. The incoming set is copied rather than moved,
	/// because Way itself carries on as the branch that consumes 63 while TmpList keeps the path
	/// that skips it.
	/// </summary>
	protected void ParseTypeSuffix(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.CopyFrom(Way);

			// The skip path gets node 0 only when the lookahead is 58. This check runs on TmpList
			// and leaves Way's points untouched.
			if (CheckLAToken(TmpList, new int[] { 58 }))
				AddWayNode(TmpList, 0);

			if (CheckLAToken(Way, new int[] { 63 }))
			{
				AddWayNode(Way, 1);
				Expect(Way, 63);
			}

			// Way ends with the points that took 63 plus those from the skip copy.
			Way.AddFrom(TmpList);
		}
		finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// Has the same optional shape as ParseTypeSuffix. A lookahead of 64 marks the skip path, while
	/// 61, 59, 32, 57, 62, 60 or 58 starts a ParseStringLiteral followed by ParseBitwiseChain.
	/// </summary>
	protected void ParseBitwiseTail(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.CopyFrom(Way);

			if (CheckLAToken(TmpList, new int[] { 64 }))
				AddWayNode(TmpList, 0);

			if (CheckLAToken(Way, new int[] { 61, 59, 32, 57, 62, 60, 58 }))
			{
				AddWayNode(Way, 1);
				ParseStringLiteral(Way);
				ParseBitwiseChain(Way);
			}

			Way.AddFrom(TmpList);
		}
		finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// Repeat rule: TmpList collects finished positions from the optional skip on 64 and from every
	/// round of the loop, and at the end it replaces Way.
	/// </summary>
	protected void ParseBitwiseChain(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.CopyFrom(Way);

			if (CheckLAToken(TmpList, new int[] { 64 }))
				AddWayNode(TmpList, 0);

			// Each round parses one ParseStringLiteral, started by the same seven tokens as in
			// ParseBitwiseTail, and adds the survivors to TmpList with node 0 through
			// ListAddWithWayNode. The loop exits only when Way holds no way points.
			do
			{
				if (CheckLAToken(Way, new int[] { 61, 59, 32, 57, 62, 60, 58 }))
				{
					AddWayNode(Way, 1);
					ParseStringLiteral(Way);
					ListAddWithWayNode(TmpList, Way, 0);
				}
			}
			while (Way.Count != 0);

			// Way receives the skip-path positions and the positions from every round together.
			Way.MoveFrom(TmpList);
		}
		finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// Handles an optional 55. The skip copy is tagged only when the lookahead is in the long token
	/// set, and points that see 55 consume it on Way.
	/// </summary>
	protected void ParseUnaryPrefix(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.CopyFrom(Way);

			if (CheckLAToken(TmpList, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
				AddWayNode(TmpList, 0);

			if (CheckLAToken(Way, new int[] { 55 }))
			{
				AddWayNode(Way, 1);
				Expect(Way, 55);
			}

			Way.AddFrom(TmpList);
		}
		finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// Unlike ParseTypeSuffix, this rule tags the skip path with no test, so every incoming point
	/// may also end here without consuming anything. Points whose lookahead is in the large set go
	/// on to ParseValueExpression and then ParseMultiplicativeChain.
	/// </summary>
	protected void ParseMultiplicativeTail2(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.CopyFrom(Way);
			AddWayNode(TmpList, 0);

			if (CheckLAToken(Way, new int[] { 145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129 }))
			{
				AddWayNode(Way, 1);
				ParseValueExpression(Way);
				ParseMultiplicativeChain(Way);
			}
			Way.AddFrom(TmpList);
		}
		finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// Parses zero or more repetitions of 32 followed by ParseValueExpression. Node 0 on TmpList is
	/// the path with no repetitions, and the results of each round join it.
	/// </summary>
	protected void ParseMultiplicativeChain(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.CopyFrom(Way);
			AddWayNode(TmpList, 0);

			do
			{
				if (CheckLAToken(Way, new int[] { 32 }))
				{
					AddWayNode(Way, 1);
					Expect(Way, 32);
					ParseValueExpression(Way);
					ListAddWithWayNode(TmpList, Way, 0);
				}
			}
			while (Way.Count != 0);
			Way.MoveFrom(TmpList);
		}
		finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// Has the same repeat shape as ParseMultiplicativeChain, with 66 as the separator and
	/// ParseSchemaPart as the item. For input of the form 66 X 66 Y, the loop body runs twice, and
	/// the positions after X and after Y both join the zero-repetition path in TmpList.
	/// </summary>
	protected void ParseConcatChain(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.CopyFrom(Way);
			AddWayNode(TmpList, 0);

			do
			{
				if (CheckLAToken(Way, new int[] { 66 }))
				{
					AddWayNode(Way, 1);
					Expect(Way, 66);
					ParseSchemaPart(Way);
					ListAddWithWayNode(TmpList, Way, 0);
				}
			}
			while (Way.Count != 0);
			Way.MoveFrom(TmpList);
		}
		finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// Branch 0 needs CheckLA2NotToken to pass with 22, 23 and 24 and a lookahead of 67, which
	/// Expect consumes before ParseSchemaPart. Branch 1 goes to ParseTableAlias.
	/// </summary>
	protected void ParseNotPredicate(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.MoveFrom(Way);

			WayPointList TmpWay = WayPointListCache.Get();
			try
			{
				Way.CopyFrom(TmpList);
				// Because the checks are nested, failing CheckLA2NotToken skips branch 0 for these
				// points without tagging any node.
				if (CheckLA2NotToken(Way, new int[] { 22, 23, 24 }))
				{
					if (CheckLAToken(Way, new int[] { 67 }))
					{
						AddWayNode(Way, 0);
						Expect(Way, 67);
						ParseSchemaPart(Way);
						TmpWay.AddFrom(Way);
					}
				}

				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129 }))
				{
					AddWayNode(Way, 1);
					ParseTableAlias(Way);
					TmpWay.AddFrom(Way);
				}
				Way.MoveFrom(TmpWay);
			} finally
			{
				WayPointListCache.Put(TmpWay);
			}
		} finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// Branch 0, which is 11 followed by ParseAndTail, exists only while fStrictLogicalExpressions
	/// is false. Branch 1 runs ParseSearchCondition and then ParseOrTail.
	/// </summary>
	protected void ParseOrExpression(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.MoveFrom(Way);

			WayPointList TmpWay = WayPointListCache.Get();
			try
			{
				Way.CopyFrom(TmpList);
				// When the flag is set, no way point can take the 11-led branch here, whatever the
				// lookahead.
				if (!fStrictLogicalExpressions)
				{
					if (CheckLAToken(Way, new int[] { 11 }))
					{
						AddWayNode(Way, 0);
						Expect(Way, 11);
						ParseAndTail(Way);
						TmpWay.AddFrom(Way);
					}
				}

				Way.CopyFrom(TmpList);
				// The large set below also contains 11, so this CheckLANotToken guard on 11 is the
				// only thing that can separate branch 1 from branch 0.
				if (CheckLANotToken(Way, new int[] { 11 }))
				{
					if (CheckLAToken(Way, new int[] { 145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129 }))
					{
						AddWayNode(Way, 1);
						ParseSearchCondition(Way);
						ParseOrTail(Way);
						TmpWay.AddFrom(Way);
					}
				}

				Way.MoveFrom(TmpWay);
			}
			finally
			{
				WayPointListCache.Put(TmpWay);
			}
		} finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// The large set leads to ParseTableAlias. 83, 41 or 82, the three tokens ParseJoinType accepts
	/// one at a time, lead to ParseUnionOperands.
	/// </summary>
	protected void ParseAndTail(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.MoveFrom(Way);

			WayPointList TmpWay = WayPointListCache.Get();
			try
			{
				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129 }))
				{
					AddWayNode(Way, 0);
					ParseTableAlias(Way);
					TmpWay.AddFrom(Way);
				}

				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 83, 41, 82 }))
				{
					AddWayNode(Way, 1);
					ParseUnionOperands(Way);
					TmpWay.AddFrom(Way);
				}
				Way.MoveFrom(TmpWay);
			}
			finally
			{
				WayPointListCache.Put(TmpWay);
			}
		} finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// Handles an optional 11. Node 0 on the copy is always the path that stops before 11, while a
	/// point that sees 11 consumes it and continues into ParseOrChainTail.
	/// </summary>
	protected void ParseOrTail(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.CopyFrom(Way);
			AddWayNode(TmpList, 0);

			if (CheckLAToken(Way, new int[] { 11 }))
			{
				AddWayNode(Way, 1);
				Expect(Way, 11);
				ParseOrChainTail(Way);
			}
			Way.AddFrom(TmpList);
		} finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// Has the same two branches and token sets as ParseAndTail, and is reached here after an 11 in
	/// ParseOrTail.
	/// </summary>
	protected void ParseOrChainTail(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.MoveFrom(Way);

			WayPointList TmpWay = WayPointListCache.Get();
			try
			{
				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129 }))
				{
					AddWayNode(Way, 0);
					ParseTableAlias(Way);
					TmpWay.AddFrom(Way);
				}

				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 83, 41, 82 }))
				{
					AddWayNode(Way, 1);
					ParseUnionOperands(Way);
					TmpWay.AddFrom(Way);
				}
				Way.MoveFrom(TmpWay);
			}
			finally
			{
				WayPointListCache.Put(TmpWay);
			}
		} finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// Branches are numbered by position: 41 is node 0, 82 is node 1 and 83 is node 2. Reordering
	/// the checks therefore changes what AddWayNode records.
	/// </summary>
	protected void ParseJoinType(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.MoveFrom(Way);

			WayPointList TmpWay = WayPointListCache.Get();
			try
			{
				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 41 }))
				{
					AddWayNode(Way, 0);
					Expect(Way, 41);
					TmpWay.AddFrom(Way);
				}

				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 82 }))
				{
					AddWayNode(Way, 1);
					Expect(Way, 82);
					TmpWay.AddFrom(Way);
				}

				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 83 }))
				{
					AddWayNode(Way, 2);
					Expect(Way, 83);
					TmpWay.AddFrom(Way);
				}

				Way.MoveFrom(TmpWay);
			}
			finally
			{
				WayPointListCache.Put(TmpWay);
			}
		} finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// The large set leads to ParseValueExpression as node 0. 42 or 50 lead to ParseJoinClause as
	/// node 1.
	/// </summary>
	protected void ParseFactorTail(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.MoveFrom(Way);

			WayPointList TmpWay = WayPointListCache.Get();
			try
			{
				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129 }))
				{
					AddWayNode(Way, 0);
					ParseValueExpression(Way);
					TmpWay.AddFrom(Way);
				}

				Way.CopyFrom(TmpList);
				if (CheckLAToken(Way, new int[] { 42, 50 }))
				{
					AddWayNode(Way, 1);
					ParseJoinClause(Way);
					TmpWay.AddFrom(Way);
				}
				Way.MoveFrom(TmpWay);
			}
			finally
			{
				WayPointListCache.Put(TmpWay);
			}
		} finally
		{
			WayPointListCache.Put(TmpList);
		}
	}

	/// <summary>
	/// Mirrors ParseOrExpression using 12 and 13. Only while fStrictLogicalExpressions is false do
	/// they start branch 0, which is ParseAlternativeKeywordPair then ParseExpressionGroupChoice.
	/// Branch 1 runs ParseCollation and ParseOptionalKeywordPair whatever the flag.
	/// </summary>
	protected void ParseNotExpression(WayPointList Way)
	{
		if (Way.Count == 0)
			return;

		WayPointList TmpList = WayPointListCache.Get();
		try
		{
			TmpList.MoveFrom(Way);

			WayPointList TmpWay = WayPointListCache.Get();
			try
			{
				Way.CopyFrom(TmpList);
				if (!fStrictLogicalExpressions)
				{
					if (CheckLAToken(Way, new int[] { 12, 13 }))
					{
						AddWayNode(Way, 0);
						ParseAlternativeKeywordPair(Way);
						ParseExpressionGroupChoice(Way);
						TmpWay.AddFrom(Way);
					}
				}

				Way.CopyFrom(TmpList);
				// The large set also holds 12 and 13, so, like the guard on 11 in
				// ParseOrExpression, this check is what can keep branch 1 apart from branch 0.
				if (CheckLANotToken(Way, new int[] { 12, 13 }))
				{
					if (CheckLAToken(Way, new int[] { 145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129 }))
					{
						AddWayNode(Way, 1);
						ParseCollation(Way);
						ParseOptionalKeywordPair(Way);
						TmpWay.AddFrom(Way);
					}
				}

				Way.MoveFrom(TmpWay);
			}
			finally
			{
				WayPointListCache.Put(TmpWay);
			}
		} finally
		{
			WayPointListCache.Put(TmpList);
		}
	}
}
}
