/*
 * Grammar rules that advance a whole set of parse states at once: each method takes a WayPointList
 * of live states, returns at once if it is empty, and otherwise replaces its contents with the
 * states reachable through the rule. Three shapes repeat throughout. Zero-or-more loops seed a
 * pooled accumulator with the untouched input and merge in the outcome of each further repetition.
 * Optional parts keep a skip copy only when the next token can follow the rule, and choices replay
 * a saved copy of the input through every alternative whose lookahead set matches, then union the
 * outcomes. Scratch lists come from Helpers.WayPointListCache and go back in finally blocks, so
 * they are returned even when a nested rule throws.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
	/// This class implements parser based on application rules
	/// </summary>
	internal partial class ExpressionParser2 : BaseParser
	{
		/// <summary>
		/// Zero or more repetitions of token 16 followed by ParseOptionalOperatorA and
		/// ParseOperatorChoice; the result gathers the states left after zero, one, two or more
		/// repetitions.
		/// </summary>
		protected void ParseCommaSeparatedGroup(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			// Accumulator for every exit point of the loop; the try/finally guarantees it goes
			// back to the cache.
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				// Copying the input before any token is consumed creates the zero-repetition path,
				// marked with branch index 0.
				WayPointList.CopyFrom(Integer);
				this.AddWayNode(WayPointList, 0);
				do
				{
					// Only states whose lookahead is token 16 enter another repetition, under
					// branch index 1.
					if (this.CheckLAToken(Integer, new int[] { 16 }))
					{
						this.AddWayNode(Integer, 1);
						this.Expect(Integer, 16);
						this.ParseOptionalOperatorA(Integer);
						this.ParseOperatorChoice(Integer);
						// Merges this pass's outcome into the accumulator with index 0; the next
						// pass continues from what remains in Integer.
						this.ListAddWithWayNode(WayPointList, Integer, 0);
					}
				}
				while (Integer.Count != 0);
				// The caller's list is replaced by all collected exits rather than by the last
				// pass alone.
				Integer.MoveFrom(WayPointList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Optional token 67. The skip path is kept only if the next token is 73, 74, 75 or 76,
		/// exactly the codes that open ParseOperatorChoice, which ParseCommaSeparatedGroup calls
		/// right after this rule.
		/// </summary>
		protected void ParseOptionalOperatorA(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				// The skip copy has to be taken before Integer is advanced past token 67, or the
				// path that omits the token would be lost.
				WayPointList.CopyFrom(Integer);
				if (this.CheckLAToken(WayPointList, new int[] { 75, 76, 74, 73 }))
					this.AddWayNode(WayPointList, 0);
				// States with 67 next consume it under branch index 1.
				if (this.CheckLAToken(Integer, new int[] { 67 }))
				{
					this.AddWayNode(Integer, 1);
					this.Expect(Integer, 67);
				}
				// The result is the union of the states that consumed 67 and the skip states that
				// passed the follow check.
				Integer.AddFrom(WayPointList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Choice among the single tokens 73, 74, 75 and 76, passed to AddWayNode as branch indexes
		/// 0 to 3 in that order.
		/// </summary>
		protected void ParseOperatorChoice(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				// The input is moved aside so Integer can be refilled for each alternative; the
				// second pooled list gathers the results.
				WayPointList.MoveFrom(Integer);
				WayPointList WayPointList1 = Helpers.WayPointListCache.Get();
				try
				{
					// Each alternative starts from a fresh copy of the saved input, so one
					// branch's consumption cannot affect what the next branch sees.
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 73 }))
					{
						this.AddWayNode(Integer, 0);
						this.Expect(Integer, 73);
						WayPointList1.AddFrom(Integer);
					}
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 74 }))
					{
						this.AddWayNode(Integer, 1);
						this.Expect(Integer, 74);
						WayPointList1.AddFrom(Integer);
					}
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 75 }))
					{
						this.AddWayNode(Integer, 2);
						this.Expect(Integer, 75);
						WayPointList1.AddFrom(Integer);
					}
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 76 }))
					{
						this.AddWayNode(Integer, 3);
						this.Expect(Integer, 76);
						WayPointList1.AddFrom(Integer);
					}
					// The union of every matched alternative becomes the result; if the lookahead
					// matches none of them, nothing is added and the list comes back empty.
					Integer.MoveFrom(WayPointList1);
				}
				finally
				{
					Helpers.WayPointListCache.Put(WayPointList1);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Zero or more repetitions of a ParseSignChoice sign followed by
		/// ParseExpressionOrAlternative; the loop's lookahead {77, 78} is exactly the two
		/// alternatives ParseSignChoice accepts.
		/// </summary>
		protected void ParseRepeatedGroupB(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(Integer);
				// Zero-repetition path, so the rule also accepts no sign group at all.
				this.AddWayNode(WayPointList, 0);
				do
				{
					if (this.CheckLAToken(Integer, new int[] { 77, 78 }))
					{
						this.AddWayNode(Integer, 1);
						this.ParseSignChoice(Integer);
						this.ParseExpressionOrAlternative(Integer);
						this.ListAddWithWayNode(WayPointList, Integer, 0);
					}
				}
				while (Integer.Count != 0);
				Integer.MoveFrom(WayPointList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Two-way choice of token 77 (branch 0) or 78 (branch 1), built the same way as
		/// ParseOperatorChoice.
		/// </summary>
		protected void ParseSignChoice(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.MoveFrom(Integer);
				WayPointList WayPointList1 = Helpers.WayPointListCache.Get();
				try
				{
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 77 }))
					{
						this.AddWayNode(Integer, 0);
						this.Expect(Integer, 77);
						WayPointList1.AddFrom(Integer);
					}
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 78 }))
					{
						this.AddWayNode(Integer, 1);
						this.Expect(Integer, 78);
						WayPointList1.AddFrom(Integer);
					}
					Integer.MoveFrom(WayPointList1);
				}
				finally
				{
					Helpers.WayPointListCache.Put(WayPointList1);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Chooses ParseTableSource on the large lookahead set or ParseUnionOperands on 83, 41 or
		/// 82.
		/// </summary>
		protected void ParseExpressionOrAlternative(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.MoveFrom(Integer);
				WayPointList WayPointList1 = Helpers.WayPointListCache.Get();
				try
				{
					Integer.CopyFrom(WayPointList);
					// None of 83, 41 or 82 appears in this set, so a state takes at most one
					// branch; the same set gates the first branch of ParseValueTail and
					// ParseUnaryTail.
					if (this.CheckLAToken(Integer, new int[] { 145, 141, 213, 105, 7, 89, 209, 184, 170, 228, 161, 188, 196, 165, 18, 60, 140, 143, 158, 203, 171, 210, 148, 1, 53, 208, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 77, 195, 242, 3, 12, 229, 138, 199, 20, 132, 156, 197, 99, 212, 19, 79, 91, 205, 226, 2, 80, 219, 201, 73, 214, 238, 102, 157, 194, 172, 85, 115, 193, 135, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 234, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 5, 162, 92, 75, 243, 186, 175, 221, 152, 230, 236, 189, 147, 239, 240, 104, 81, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 160, 129 }))
					{
						this.AddWayNode(Integer, 0);
						this.ParseTableSource(Integer);
						WayPointList1.AddFrom(Integer);
					}
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 83, 41, 82 }))
					{
						this.AddWayNode(Integer, 1);
						this.ParseUnionOperands(Integer);
						WayPointList1.AddFrom(Integer);
					}
					// States whose lookahead opens neither branch are dropped from the result.
					Integer.MoveFrom(WayPointList1);
				}
				finally
				{
					Helpers.WayPointListCache.Put(WayPointList1);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Zero or more repetitions of ParseClauseChoice followed by ParseValueTail; the loop test
		/// {79, 53, 80} matches ParseClauseChoice's three alternatives.
		/// </summary>
		protected void ParseRepeatedClauseC(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(Integer);
				this.AddWayNode(WayPointList, 0);
				do
				{
					if (this.CheckLAToken(Integer, new int[] { 79, 53, 80 }))
					{
						this.AddWayNode(Integer, 1);
						this.ParseClauseChoice(Integer);
						this.ParseValueTail(Integer);
						this.ListAddWithWayNode(WayPointList, Integer, 0);
					}
				}
				while (Integer.Count != 0);
				Integer.MoveFrom(WayPointList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Choice of 53, 79 or 80 as branch indexes 0, 1 and 2; the index follows the order of the
		/// checks here, not the order of the caller's lookahead list.
		/// </summary>
		protected void ParseClauseChoice(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.MoveFrom(Integer);
				WayPointList WayPointList1 = Helpers.WayPointListCache.Get();
				try
				{
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 53 }))
					{
						this.AddWayNode(Integer, 0);
						this.Expect(Integer, 53);
						WayPointList1.AddFrom(Integer);
					}
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 79 }))
					{
						this.AddWayNode(Integer, 1);
						this.Expect(Integer, 79);
						WayPointList1.AddFrom(Integer);
					}
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 80 }))
					{
						this.AddWayNode(Integer, 2);
						this.Expect(Integer, 80);
						WayPointList1.AddFrom(Integer);
					}
					Integer.MoveFrom(WayPointList1);
				}
				finally
				{
					Helpers.WayPointListCache.Put(WayPointList1);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Same lookahead split as ParseExpressionOrAlternative, but the first branch continues
		/// into ParseDerivedTable.
		/// </summary>
		protected void ParseValueTail(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.MoveFrom(Integer);
				WayPointList WayPointList1 = Helpers.WayPointListCache.Get();
				try
				{
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 145, 141, 213, 105, 7, 89, 209, 184, 170, 228, 161, 188, 196, 165, 18, 60, 140, 143, 158, 203, 171, 210, 148, 1, 53, 208, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 77, 195, 242, 3, 12, 229, 138, 199, 20, 132, 156, 197, 99, 212, 19, 79, 91, 205, 226, 2, 80, 219, 201, 73, 214, 238, 102, 157, 194, 172, 85, 115, 193, 135, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 234, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 5, 162, 92, 75, 243, 186, 175, 221, 152, 230, 236, 189, 147, 239, 240, 104, 81, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 160, 129 }))
					{
						this.AddWayNode(Integer, 0);
						this.ParseDerivedTable(Integer);
						WayPointList1.AddFrom(Integer);
					}
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 83, 41, 82 }))
					{
						this.AddWayNode(Integer, 1);
						this.ParseUnionOperands(Integer);
						WayPointList1.AddFrom(Integer);
					}
					Integer.MoveFrom(WayPointList1);
				}
				finally
				{
					Helpers.WayPointListCache.Put(WayPointList1);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Zero or more repetitions of token 81 followed by ParseUnaryTail.
		/// </summary>
		protected void ParseRepeatedUnaryD(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(Integer);
				this.AddWayNode(WayPointList, 0);
				do
				{
					if (this.CheckLAToken(Integer, new int[] { 81 }))
					{
						this.AddWayNode(Integer, 1);
						this.Expect(Integer, 81);
						// Token 81 has already been consumed, so ParseUnaryTail sees the token
						// after it as its lookahead.
						this.ParseUnaryTail(Integer);
						this.ListAddWithWayNode(WayPointList, Integer, 0);
					}
				}
				while (Integer.Count != 0);
				Integer.MoveFrom(WayPointList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Same lookahead split again; here the first branch continues into ParseCorrelation, while
		/// the second shares ParseUnionOperands with the two rules above.
		/// </summary>
		protected void ParseUnaryTail(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.MoveFrom(Integer);
				WayPointList WayPointList1 = Helpers.WayPointListCache.Get();
				try
				{
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 145, 141, 213, 105, 7, 89, 209, 184, 170, 228, 161, 188, 196, 165, 18, 60, 140, 143, 158, 203, 171, 210, 148, 1, 53, 208, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 77, 195, 242, 3, 12, 229, 138, 199, 20, 132, 156, 197, 99, 212, 19, 79, 91, 205, 226, 2, 80, 219, 201, 73, 214, 238, 102, 157, 194, 172, 85, 115, 193, 135, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 234, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 5, 162, 92, 75, 243, 186, 175, 221, 152, 230, 236, 189, 147, 239, 240, 104, 81, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 160, 129 }))
					{
						this.AddWayNode(Integer, 0);
						this.ParseCorrelation(Integer);
						WayPointList1.AddFrom(Integer);
					}
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 83, 41, 82 }))
					{
						this.AddWayNode(Integer, 1);
						this.ParseUnionOperands(Integer);
						WayPointList1.AddFrom(Integer);
					}
					Integer.MoveFrom(WayPointList1);
				}
				finally
				{
					Helpers.WayPointListCache.Put(WayPointList1);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Branch 0 reads a sign through ParseSignPair and then ParseCorrelation; branch 1 goes to
		/// ParseOverClause.
		/// </summary>
		protected void ParseBinaryPair(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.MoveFrom(Integer);
				WayPointList WayPointList1 = Helpers.WayPointListCache.Get();
				try
				{
					Integer.CopyFrom(WayPointList);
					// Codes 78 and 77 are the two alternatives ParseSignPair accepts.
					if (this.CheckLAToken(Integer, new int[] { 78, 77 }))
					{
						this.AddWayNode(Integer, 0);
						this.ParseSignPair(Integer);
						this.ParseCorrelation(Integer);
						WayPointList1.AddFrom(Integer);
					}
					Integer.CopyFrom(WayPointList);
					// Neither 77 nor 78 appears in this set, so each state is advanced by at most
					// one of the two branches.
					if (this.CheckLAToken(Integer, new int[] { 213, 105, 7, 89, 209, 184, 170, 228, 161, 188, 196, 165, 130, 60, 140, 143, 224, 158, 203, 171, 210, 148, 1, 53, 208, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 212, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 167, 195, 242, 3, 12, 229, 138, 199, 20, 132, 156, 197, 99, 234, 19, 91, 205, 226, 2, 80, 219, 201, 73, 214, 238, 102, 157, 194, 172, 85, 115, 193, 135, 151, 18, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 5, 162, 92, 75, 243, 186, 175, 221, 152, 230, 236, 189, 147, 239, 240, 104, 81, 94, 141, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 145, 160, 129 }))
					{
						this.AddWayNode(Integer, 1);
						this.ParseOverClause(Integer);
						WayPointList1.AddFrom(Integer);
					}
					Integer.MoveFrom(WayPointList1);
				}
				finally
				{
					Helpers.WayPointListCache.Put(WayPointList1);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Token 78 is branch 0 and 77 is branch 1, the reverse of ParseSignChoice's numbering.
		/// </summary>
		protected void ParseSignPair(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.MoveFrom(Integer);
				WayPointList WayPointList1 = Helpers.WayPointListCache.Get();
				try
				{
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 78 }))
					{
						this.AddWayNode(Integer, 0);
						this.Expect(Integer, 78);
						WayPointList1.AddFrom(Integer);
					}
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 77 }))
					{
						this.AddWayNode(Integer, 1);
						this.Expect(Integer, 77);
						WayPointList1.AddFrom(Integer);
					}
					Integer.MoveFrom(WayPointList1);
				}
				finally
				{
					Helpers.WayPointListCache.Put(WayPointList1);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Zero or more bracketed items, each being token 84, a ParseValueExpression, an optional
		/// suffix and a closing token 86.
		/// </summary>
		protected void ParseBracketedList(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(Integer);
				this.AddWayNode(WayPointList, 0);
				do
				{
					if (this.CheckLAToken(Integer, new int[] { 84 }))
					{
						this.AddWayNode(Integer, 1);
						this.Expect(Integer, 84);
						this.ParseValueExpression(Integer);
						this.ParseOptionalSuffix2(Integer);
						// The closing token is required after the optional suffix, which is why
						// ParseOptionalSuffix2 keeps its skip path only when 86 is next.
						this.Expect(Integer, 86);
						this.ListAddWithWayNode(WayPointList, Integer, 0);
					}
				}
				while (Integer.Count != 0);
				Integer.MoveFrom(WayPointList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Optional token 85 followed by a second ParseValueExpression; skip states survive only
		/// with 86 next.
		/// </summary>
		protected void ParseOptionalSuffix2(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(Integer);
				if (this.CheckLAToken(WayPointList, new int[] { 86 }))
					this.AddWayNode(WayPointList, 0);
				if (this.CheckLAToken(Integer, new int[] { 85 }))
				{
					this.AddWayNode(Integer, 1);
					this.Expect(Integer, 85);
					// The value is parsed only on the taken path; the skip copy is not advanced
					// past this point.
					this.ParseValueExpression(Integer);
				}
				// Merging the skip copy last lets both outcomes reach the Expect on 86 in
				// ParseBracketedList.
				Integer.AddFrom(WayPointList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Zero or more repetitions of token 87 followed by ParseOnCondition.
		/// </summary>
		protected void ParseRepeatedItem87(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(Integer);
				this.AddWayNode(WayPointList, 0);
				do
				{
					if (this.CheckLAToken(Integer, new int[] { 87 }))
					{
						this.AddWayNode(Integer, 1);
						this.Expect(Integer, 87);
						this.ParseOnCondition(Integer);
						this.ListAddWithWayNode(WayPointList, Integer, 0);
					}
				}
				while (Integer.Count != 0);
				Integer.MoveFrom(WayPointList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Zero or more repetitions of the fixed sequence 88, 89, 90 followed by
		/// ParseExistsPredicate.
		/// </summary>
		protected void ParseRangeSpec(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.CopyFrom(Integer);
				this.AddWayNode(WayPointList, 0);
				do
				{
					if (this.CheckLAToken(Integer, new int[] { 88 }))
					{
						this.AddWayNode(Integer, 1);
						this.Expect(Integer, 88);
						// Only 88 is checked by lookahead; 89 and 90 are required in this order
						// within the same repetition.
						this.Expect(Integer, 89);
						this.Expect(Integer, 90);
						this.ParseExistsPredicate(Integer);
						this.ListAddWithWayNode(WayPointList, Integer, 0);
					}
				}
				while (Integer.Count != 0);
				Integer.MoveFrom(WayPointList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Two-way choice between ParseDistinctList and ParseTermChoice.
		/// </summary>
		protected void ParseFactorChoice(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.MoveFrom(Integer);
				WayPointList WayPointList1 = Helpers.WayPointListCache.Get();
				try
				{
					Integer.CopyFrom(WayPointList);
					// These codes all lie in 1 to 21 or 185 to 234, while the second set lies in
					// 89 and 127 to 175, so the two branches never both apply to one state.
					if (this.CheckLAToken(Integer, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
					{
						this.AddWayNode(Integer, 0);
						this.ParseDistinctList(Integer);
						WayPointList1.AddFrom(Integer);
					}
					Integer.CopyFrom(WayPointList);
					// This set is exactly the union of ParseTermChoice's four branch sets, so
					// every state entering branch 1 opens at least one alternative there.
					if (this.CheckLAToken(Integer, new int[] { 167, 157, 169, 155, 135, 132, 131, 161, 145, 134, 127, 156, 138, 141, 129, 136, 171, 175, 137, 154, 139, 158, 150, 159, 128, 152, 160, 173, 133, 164, 162, 166, 143, 140, 146, 144, 170, 130, 149, 147, 168, 165, 153, 172, 174, 151, 89, 148 }))
					{
						this.AddWayNode(Integer, 1);
						this.ParseTermChoice(Integer);
						WayPointList1.AddFrom(Integer);
					}
					Integer.MoveFrom(WayPointList1);
				}
				finally
				{
					Helpers.WayPointListCache.Put(WayPointList1);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}

		/// <summary>
		/// Four-way choice; branches 1 to 3 each chain an alternatives rule with a following group
		/// rule.
		/// </summary>
		protected void ParseTermChoice(WayPointList Integer)
		{
			if (Integer.Count == 0)
				return;
			WayPointList WayPointList = Helpers.WayPointListCache.Get();
			try
			{
				WayPointList.MoveFrom(Integer);
				WayPointList WayPointList1 = Helpers.WayPointListCache.Get();
				try
				{
					Integer.CopyFrom(WayPointList);
					// Codes 160 and 89 also open branch 3, so a state with either lookahead is
					// advanced through both branches and both outcomes are kept.
					if (this.CheckLAToken(Integer, new int[] { 157, 155, 135, 132, 131, 161, 145, 134, 127, 156, 138, 141, 129, 136, 137, 154, 139, 158, 150, 159, 128, 152, 160, 133, 143, 140, 146, 144, 130, 149, 147, 153, 151, 89, 148 }))
					{
						this.AddWayNode(Integer, 0);
						this.ParseKeywordAlternatives(Integer);
						WayPointList1.AddFrom(Integer);
					}
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 170, 167, 173, 168, 164, 172, 169, 166, 171, 162, 165 }))
					{
						this.AddWayNode(Integer, 1);
						this.ParseClauseAlternatives(Integer);
						this.ParseParenthesizedGroup(Integer);
						WayPointList1.AddFrom(Integer);
					}
					Integer.CopyFrom(WayPointList);
					if (this.CheckLAToken(Integer, new int[] { 174, 175 }))
					{
						this.AddWayNode(Integer, 2);
						this.ParseRangeAlternatives(Integer);
						this.ParseNestedGroup(Integer);
						WayPointList1.AddFrom(Integer);
					}
					Integer.CopyFrom(WayPointList);
					// Example: a state whose next token is 89 passes this check and the branch 0
					// check, so it reaches the result through ParseKeywordAlternatives and through
					// ParseNameAlternatives, ParseBracketedGroup and ParseTrailingPair.
					if (this.CheckLAToken(Integer, new int[] { 160, 89 }))
					{
						this.AddWayNode(Integer, 3);
						this.ParseNameAlternatives(Integer);
						this.ParseBracketedGroup(Integer);
						this.ParseTrailingPair(Integer);
						WayPointList1.AddFrom(Integer);
					}
					// The merged outcomes of all matching branches replace the input.
					Integer.MoveFrom(WayPointList1);
				}
				finally
				{
					Helpers.WayPointListCache.Put(WayPointList1);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(WayPointList);
			}
		}
	}
}
