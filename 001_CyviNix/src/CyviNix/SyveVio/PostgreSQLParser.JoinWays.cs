/*
 * Each routine forks a WayPointList across the choices of one construct and leaves in that same
 * list the combined results of every choice it followed. Alt methods try each numbered branch from
 * the same saved entry list. Opt methods join a taken path with a skipped path. Iter methods loop
 * a body and gather the results after zero, one or more rounds. A branch is followed when
 * CheckLAToken passes for its integer set, sometimes together with CheckLANotToken,
 * CheckLA2NotToken or the fStrictLogicalExpressions flag; AddWayNode records the branch index, and
 * the WayCalc, Expect and nested Alt, Opt and Iter calls do the work in between. Scratch lists
 * come from Helpers.WayPointListCache and go back in finally blocks, and an empty list makes every
 * routine return at once.
 */
namespace CyviNix.SyveVio
{
	internal partial class PostgreSQLParser: BaseParser
	{
		/// <summary>
		/// Two branches: index 0 when the 57-value set passes, followed by identifierWayCalc, and
		/// index 1 when {86} passes, with no step after it. Both checks start from the same entry
		/// state, so when both pass the result holds the ends of both.
		/// </summary>
		protected void Alt10(WayPointList ends)
		{
			// With no entries there is nothing to fork: ends stays empty and nothing is taken from
			// the cache.
			if (ends.Count ==  0)  
			{  
				return;  
			}
			// entryEnds is taken before the outer try and returned in its finally; endsList has
			// its own nested try, so a throw while using endsList still returns entryEnds.
			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				// From here on ends is only a working list; each branch first resets it from
				// entryEnds, so no branch starts from what an earlier branch left behind.
				entryEnds.MoveFrom(ends);
				// endsList gathers what each passed branch leaves in ends; a branch whose check
				// fails adds nothing.
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166}))
					{
						this.AddWayNode(ends,  0);
						this.identifierWayCalc(ends);
						endsList.AddFrom(ends);
					}
					// The second check runs against the entry state, not against what branch 0
					// produced.
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {86}))
					{
						this.AddWayNode(ends,  1);
						endsList.AddFrom(ends);
					}
					// ends now holds the union of all passed branches; with none passed it is
					// empty, and any routine given that list returns at once.
					ends.MoveFrom(endsList);
				}
				finally
				{
					// Returning the list in finally keeps the cache balanced even when Expect or a
					// WayCalc call throws.
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}			
		}
		
		/// <summary>
		/// Same branches, sets and steps as Alt10: index 0 for the 57-value set followed by
		/// identifierWayCalc, and index 1 for {86} alone.
		/// </summary>
		protected void Alt11(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}

			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				entryEnds.MoveFrom(ends);
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166}))
					{
						this.AddWayNode(ends,  0);
						this.identifierWayCalc(ends);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {86}))
					{
						this.AddWayNode(ends,  1);
						endsList.AddFrom(ends);
					}
					ends.MoveFrom(endsList);

				}
				finally
				{
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}			
		}

		/// <summary>
		/// Repeats joinedTableWayCalc. Each round that passes the check is marked with index 1,
		/// runs joinedTableWayCalc and has its result folded into _iterEnds, so the final list
		/// covers stopping after any number of rounds, including none.
		/// </summary>
		protected void Iter7(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}
			WayPointList _iterEnds = Helpers.WayPointListCache.Get();
			try
			{			
				// The copy taken before the first round, marked with index 0, is the zero-round
				// result; later rounds add to it and never replace it.
				_iterEnds.CopyFrom(ends);
				this.AddWayNode(_iterEnds,  0);
				do
				{
					// {30,57,55,56,60,59,58} is the union of Alt14's branch sets {30}, {55} and
					// {57,56,60,59,58}.
					if (CheckLAToken(ends, new int[] {30, 57, 55, 56, 60, 59, 58}))
					{
						this.AddWayNode(ends, 1);
						joinedTableWayCalc(ends);
						// ListAddWithWayNode folds this round's result into _iterEnds under index
						// 0, the same index the zero-round copy got.
						this.ListAddWithWayNode(_iterEnds, ends, 0);
					}
				}
				while(ends.Count >  0) ;
				// Rounds continue while ends is non-empty; _iterEnds, which gathered the exit of
				// every round, then becomes the result.
				ends.MoveFrom(_iterEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_iterEnds);
			}			
		}
		
		/// <summary>
		/// Three branches. Branch 0 needs {40}, consumes it with Expect and continues in Alt13.
		/// Branches 1 and 2 both start with dbObjectWayCalc. Branch 1 goes on through Expect(40),
		/// functionParametersListWayCalc, Expect(41) and Opt25; branch 2 goes straight to Opt26.
		/// </summary>
		protected void Alt12(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}

			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				entryEnds.MoveFrom(ends);
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {40}))
					{
						this.AddWayNode(ends, 0);
						this.Expect(ends, 40);
						Alt13(ends);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					// This set is Alt10's 57-value set plus 86, which is the union of Alt10's two
					// branch sets. Branch 2 checks the identical set against the same entry state,
					// so both branches can add to the result.
					if (CheckLAToken(ends, new int[] {204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 86, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166}))
					{
						this.AddWayNode(ends, 1);
						this.dbObjectWayCalc(ends);
						this.Expect(ends, 40);
						this.functionParametersListWayCalc(ends);
					    this.Expect(ends, 41);
						// Opt25 keeps both the outcome with aliasObjectWayCalc and the outcome
						// without it in ends.
						Opt25(ends);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 86, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166}))
					{
						this.AddWayNode(ends, 2);
						this.dbObjectWayCalc(ends);
						Opt26(ends);
						endsList.AddFrom(ends);
					}
					ends.MoveFrom(endsList);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}			
		}
		
		/// <summary>
		/// Branch 0 runs tableSourceWayCalc and Expect(41); branch 1 runs
		/// subSelectStatementWayCalc, Expect(41) and Opt24. Branch 0's set is Alt12's 58-value set
		/// plus 40, and branch 1's set {48,40} also holds 40, so for that value both branches can
		/// contribute.
		/// </summary>
		protected void Alt13(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}

			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				entryEnds.MoveFrom(ends);
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {204, 40, 170, 18, 188, 205, 196, 202, 176, 191, 200, 211, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 169, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 184, 17, 177, 174, 21, 197, 86, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166}))
					{
						this.AddWayNode(ends, 0);
						this.tableSourceWayCalc(ends);
						this.Expect(ends, 41);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {48, 40}))
					{
						this.AddWayNode(ends, 1);
						this.subSelectStatementWayCalc(ends);
						this.Expect(ends, 41);
						Opt24(ends);
						endsList.AddFrom(ends);
					}
					ends.MoveFrom(endsList);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}			
		}

		/// <summary>
		/// Optional step. _opt24Ends, a copy of the entry list marked with index 0, is the skipped
		/// outcome. If the set passes, ends is marked with index 1 and run through
		/// aliasObjectWayCalc. The skipped outcome is then appended, so ends carries both. The set
		/// is Opt29's skip set plus 53.
		/// </summary>
		protected void Opt24(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}
			WayPointList _opt24Ends = Helpers.WayPointListCache.Get();
			try
			{			
				// The skip copy is marked before any check, so the skipped outcome is present
				// whether or not the check passes.
				_opt24Ends.CopyFrom(ends);
				this.AddWayNode(_opt24Ends,  0);
				if (CheckLAToken(ends, new int[] {204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 53, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166}))
				{
					this.AddWayNode(ends, 1);
					this.aliasObjectWayCalc(ends);
				}
				ends.AddFrom(_opt24Ends);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_opt24Ends);
			}			
		}

		/// <summary>
		/// Same body and set as Opt24; it runs after Expect(41) in Alt12 branch 1.
		/// </summary>
		protected void Opt25(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}
			WayPointList _opt25Ends = Helpers.WayPointListCache.Get();
			try
			{			
				_opt25Ends.CopyFrom(ends);
				this.AddWayNode(_opt25Ends,  0);
				if (CheckLAToken(ends, new int[] {204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 53, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166}))
				{
					this.AddWayNode(ends, 1);
					this.aliasObjectWayCalc(ends);
				}
				ends.AddFrom(_opt25Ends);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_opt25Ends);
			}			
		}

		/// <summary>
		/// Same body and set as Opt24; it runs after dbObjectWayCalc in Alt12 branch 2.
		/// </summary>
		protected void Opt26(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}
			WayPointList _opt26Ends = Helpers.WayPointListCache.Get();
			try
			{			
				_opt26Ends.CopyFrom(ends);
				this.AddWayNode(_opt26Ends,  0);
				if (CheckLAToken(ends, new int[] {204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 53, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166}))
				{
					this.AddWayNode(ends, 1);
					this.aliasObjectWayCalc(ends);
				}
				ends.AddFrom(_opt26Ends);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_opt26Ends);
			}			
		}

		/// <summary>
		/// Three branches, each ending in subTableSourceWayCalc. Index 0 comes after Expect(30),
		/// and index 1 after Expect(55) and Expect(56). Index 2 comes after Alt15 and Expect(56),
		/// and then continues with Opt28, Expect(62) and expressionWayCalc. The three sets do not
		/// overlap, and together they form the set that Iter7, Opt28 and Iter8 check before calling
		/// joinedTableWayCalc.
		/// </summary>
		protected void Alt14(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}

			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				entryEnds.MoveFrom(ends);
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {30}))
					{
						this.AddWayNode(ends, 0);
						this.Expect(ends, 30);
						this.subTableSourceWayCalc(ends);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {55}))
					{
						this.AddWayNode(ends, 1);
						this.Expect(ends, 55);
						this.Expect(ends, 56);
						this.subTableSourceWayCalc(ends);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					// This set is Alt15's two sets, {57,60,59,58} and {56}, combined.
					if (CheckLAToken(ends, new int[] {57, 56, 60, 59, 58}))
					{
						this.AddWayNode(ends, 2);
						Alt15(ends);
						this.Expect(ends, 56);
						this.subTableSourceWayCalc(ends);
						Opt28(ends);
						this.Expect(ends, 62);
						this.expressionWayCalc(ends);
						endsList.AddFrom(ends);
					}
					ends.MoveFrom(endsList);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}			
		}

		/// <summary>
		/// Branch 0 hands {57,60,59,58} to Alt16. Branch 1 covers {56} but only records its index,
		/// leaving the 56 for the Expect that Alt14 runs right after Alt15.
		/// </summary>
		protected void Alt15(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}

			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				entryEnds.MoveFrom(ends);
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {57, 60, 59, 58}))
					{
						this.AddWayNode(ends, 0);
						Alt16(ends);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {56}))
					{
						this.AddWayNode(ends, 1);
						endsList.AddFrom(ends);
					}
					ends.MoveFrom(endsList);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}			
		}

		/// <summary>
		/// Branch 0 consumes 57 with Expect. Branch 1 covers {60,59,58}, which Alt17 splits into
		/// one branch per value, and then lets Opt27 add an optional 61.
		/// </summary>
		protected void Alt16(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}

			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				entryEnds.MoveFrom(ends);
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {57}))
					{
						this.AddWayNode(ends, 0);
						this.Expect(ends, 57);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {60, 59, 58}))
					{
						this.AddWayNode(ends, 1);
						Alt17(ends);
						Opt27(ends);
						endsList.AddFrom(ends);
					}
					ends.MoveFrom(endsList);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}			
		}

		/// <summary>
		/// One branch per value, each consumed by Expect: 58 is index 0, 59 index 1 and 60 index 2.
		/// Example for 59: the sets that hold it are those of Alt14 index 2, Alt15 index 0, Alt16
		/// index 1 and here index 1; Opt27 and Alt14's Expect(56) follow.
		/// </summary>
		protected void Alt17(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}

			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				entryEnds.MoveFrom(ends);
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {58}))
					{
						this.AddWayNode(ends, 0);
						this.Expect(ends, 58);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {59}))
					{
						this.AddWayNode(ends, 1);
						this.Expect(ends, 59);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {60}))
					{
						this.AddWayNode(ends, 2);
						this.Expect(ends, 60);
						endsList.AddFrom(ends);
					}
					ends.MoveFrom(endsList);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}		
		}
		
		/// <summary>
		/// Unlike Opt24, the skip copy gets index 0 only when it passes {56}, the value Alt14
		/// branch 2 expects right after Alt15. The copy is appended to ends either way. The taken
		/// path needs {61}, is marked with index 1 and consumes the 61.
		/// </summary>
		protected void Opt27(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}
			WayPointList _opt27Ends = Helpers.WayPointListCache.Get();
			try
			{			
				_opt27Ends.CopyFrom(ends);
				if  (CheckLAToken(_opt27Ends, new int[] {56}))
				{
					this.AddWayNode(_opt27Ends, 0);
				}
				if (CheckLAToken(ends, new int[] {61}))
				{
					this.AddWayNode(ends, 1);
					this.Expect(ends, 61);
				}
				ends.AddFrom(_opt27Ends);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_opt27Ends);
			}			
		}

		/// <summary>
		/// The skip copy gets index 0 only when it passes {62}, the value Alt14 branch 2 expects
		/// right after Opt28. The taken path, index 1, runs joinedTableWayCalc once and then Iter8
		/// for more rounds; its check uses the same set as Iter7.
		/// </summary>
		protected void Opt28(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}
			WayPointList _opt28Ends = Helpers.WayPointListCache.Get();
			try
			{			
				_opt28Ends.CopyFrom(ends);
				if  (CheckLAToken(_opt28Ends, new int[] {62}))
				{
					this.AddWayNode(_opt28Ends, 0);
				}
				if (CheckLAToken(ends, new int[] {30, 57, 55, 56, 60, 59, 58}))
				{
					this.AddWayNode(ends, 1);
					joinedTableWayCalc(ends);
					Iter8(ends);
				}
				ends.AddFrom(_opt28Ends);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_opt28Ends);
			}			
		}

		/// <summary>
		/// Works like Iter7, except that the zero-round copy gets index 0 only when it passes {62},
		/// matching the Expect(62) that follows Opt28. Each round with the Alt14 union set adds
		/// joinedTableWayCalc's result to _iterEnds, and the gathered list replaces ends once ends
		/// is empty.
		/// </summary>
		protected void Iter8(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}
			WayPointList _iterEnds = Helpers.WayPointListCache.Get();
			try
			{			
				_iterEnds.CopyFrom(ends);
				if (CheckLAToken(_iterEnds, new int[] {62}))
				{
					this.AddWayNode(_iterEnds, 0);
				}
				do
				{
					if (CheckLAToken(ends, new int[] {30, 57, 55, 56, 60, 59, 58}))
					{
						this.AddWayNode(ends, 1);
						joinedTableWayCalc(ends);
						this.ListAddWithWayNode(_iterEnds, ends, 0);
					}
				}
				while(ends.Count >  0) ;
				ends.MoveFrom(_iterEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_iterEnds);
			}			
		}

		/// <summary>
		/// The skip copy is checked against the 57-value set, and the taken path against {53},
		/// which Expect consumes. These two sets combined give the set that Opt24, Opt25 and Opt26
		/// check.
		/// </summary>
		protected void Opt29(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}

			WayPointList _opt29Ends = Helpers.WayPointListCache.Get();
			try
			{			
				_opt29Ends.CopyFrom(ends);
				if  (CheckLAToken(_opt29Ends, new int[] {204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166}))
				{
					this.AddWayNode(_opt29Ends, 0);
				}
				if (CheckLAToken(ends, new int[] {53}))
				{
					this.AddWayNode(ends, 1);
					this.Expect(ends, 53);
				}
				ends.AddFrom(_opt29Ends);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_opt29Ends);
			}			
		}
		
		/// <summary>
		/// The skip copy is always marked with index 0. When the large set passes, ends is marked
		/// with index 1, runs expressionWayCalc and then Iter9, which adds any number of further
		/// Expect(30) and expressionWayCalc rounds.
		/// </summary>
		protected void Opt30(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}
			WayPointList _opt30Ends = Helpers.WayPointListCache.Get();
			try
			{			
				_opt30Ends.CopyFrom(ends);
				this.AddWayNode(_opt30Ends,  0);
				if (CheckLAToken(ends, new int[] {10, 194, 147, 190, 209, 169, 177, 18, 66, 67, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 23, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 24, 200, 182, 72, 195, 79, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 22, 188, 95, 202, 73, 183, 93, 9, 71, 167, 65, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90}))
				{
					this.AddWayNode(ends, 1);
					this.expressionWayCalc(ends);
					Iter9(ends);
				}
				ends.AddFrom(_opt30Ends);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_opt30Ends);
			}			
		}

		/// <summary>
		/// The zero-round copy is marked with index 0. Each round needs {30}, consumes it and runs
		/// expressionWayCalc, so each round's result joins _iterEnds before the next round is
		/// tried.
		/// </summary>
		protected void Iter9(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}
			WayPointList _iterEnds = Helpers.WayPointListCache.Get();
			try
			{			
				_iterEnds.CopyFrom(ends);
				this.AddWayNode(_iterEnds,  0);
				do
				{
					if (CheckLAToken(ends, new int[] {30}))
					{
						this.AddWayNode(ends, 1);
						this.Expect(ends, 30);
						this.expressionWayCalc(ends);
						this.ListAddWithWayNode(_iterEnds, ends, 0);
					}
				}
				while(ends.Count >  0) ;
				ends.MoveFrom(_iterEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_iterEnds);
			}			
		}

		/// <summary>
		/// Same loop shape as Iter9, with 64 in place of 30 and expressionNotWayCalc as the body.
		/// </summary>
		protected void Iter10(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}
			WayPointList _iterEnds = Helpers.WayPointListCache.Get();
			try
			{			
				_iterEnds.CopyFrom(ends);
				this.AddWayNode(_iterEnds,  0);
				do
				{
					if (CheckLAToken(ends, new int[] {64}))
					{
						this.AddWayNode(ends, 1);
						this.Expect(ends, 64);
						this.expressionNotWayCalc(ends);
						this.ListAddWithWayNode(_iterEnds, ends, 0);
					}
				}
				while(ends.Count >  0) ;
				ends.MoveFrom(_iterEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_iterEnds);
			}			
		}

		/// <summary>
		/// Branch 0 needs two checks in order, CheckLA2NotToken with {22,23,24} and then
		/// CheckLAToken with {65}; it consumes 65 and runs expressionNotWayCalc. 65 and 22–24 also
		/// lie in branch 1's large set, which leads to expressionCompareWayCalc, so when branch 0's
		/// checks pass, both branches can contribute.
		/// </summary>
		protected void Alt18(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}

			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				entryEnds.MoveFrom(ends);
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if (CheckLA2NotToken(ends, new int[] {22, 23, 24}))
					{
						if (CheckLAToken(ends, new int[] {65}))
						{
							this.AddWayNode(ends, 0);
							this.Expect(ends, 65);
							this.expressionNotWayCalc(ends);
							endsList.AddFrom(ends);
						}
					}
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {10, 194, 147, 190, 209, 169, 177, 18, 66, 67, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 23, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 24, 200, 182, 72, 195, 79, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 22, 188, 95, 202, 73, 183, 93, 9, 71, 167, 65, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90}))
					{
						this.AddWayNode(ends, 1);
						this.expressionCompareWayCalc(ends);
						endsList.AddFrom(ends);
					}
					ends.MoveFrom(endsList);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}			
		}

		/// <summary>
		/// Branch 0 is tried only while fStrictLogicalExpressions is false; it consumes 11 and
		/// continues in Alt20. Branch 1 runs expressionGreatLessWayCalc and then Opt31, which can
		/// take 11 after it. With the flag set, Opt31 is the only route to 11 here.
		/// </summary>
		protected void Alt19(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}
			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				entryEnds.MoveFrom(ends);
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if  (!this.fStrictLogicalExpressions)
					{
						if (CheckLAToken(ends, new int[] {11}))
						{
							this.AddWayNode(ends, 0);
							this.Expect(ends, 11);
							Alt20(ends);
							endsList.AddFrom(ends);
						}
					}
					ends.CopyFrom(entryEnds);
					// 11 is also in the large set, so the added CheckLANotToken test with {11}
					// must pass as well before branch 1 is followed.
					if  (CheckLANotToken(ends, new int[] {11}) && CheckLAToken(ends, new int[] {10, 194, 147, 190, 209, 169, 177, 18, 66, 67, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 23, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 24, 200, 182, 72, 195, 79, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 22, 188, 95, 202, 73, 183, 93, 9, 71, 167, 65, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90}))
					{
						this.AddWayNode(ends, 1);
						this.expressionGreatLessWayCalc(ends);
						Opt31(ends);
						endsList.AddFrom(ends);
					}
					ends.MoveFrom(endsList);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}			
		}

		/// <summary>
		/// Branch 0 runs expressionCompareWayCalc for the large set. Branch 1 runs
		/// expressionCompWithSetWayCalc for {80,39,81}, which is the union of Alt22's three branch
		/// sets.
		/// </summary>
		protected void Alt20(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}

			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				entryEnds.MoveFrom(ends);
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {10, 194, 147, 190, 209, 169, 177, 18, 66, 67, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 23, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 24, 200, 182, 72, 195, 79, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 22, 188, 95, 202, 73, 183, 93, 9, 71, 167, 65, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90}))
					{
						this.AddWayNode(ends, 0);
						this.expressionCompareWayCalc(ends);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {80, 39, 81}))
					{
						this.AddWayNode(ends, 1);
						this.expressionCompWithSetWayCalc(ends);
						endsList.AddFrom(ends);
					}
					ends.MoveFrom(endsList);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}			
		}

		/// <summary>
		/// The skip copy is always marked with index 0. The taken path consumes 11 and continues in
		/// Alt21, the same continuation that Alt19 branch 0 gets from Alt20.
		/// </summary>
		protected void Opt31(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}
			WayPointList _opt31Ends = Helpers.WayPointListCache.Get();
			try
			{			
				_opt31Ends.CopyFrom(ends);
				this.AddWayNode(_opt31Ends,  0);
				if (CheckLAToken(ends, new int[] {11}))
				{
					this.AddWayNode(ends, 1);
					this.Expect(ends, 11);
					Alt21(ends);
				}
				ends.AddFrom(_opt31Ends);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_opt31Ends);
			}			
		}

		/// <summary>
		/// Same branches and sets as Alt20; it is entered from Opt31 once 11 has been consumed.
		/// </summary>
		protected void Alt21(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}

			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				entryEnds.MoveFrom(ends);
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {10, 194, 147, 190, 209, 169, 177, 18, 66, 67, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 23, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 24, 200, 182, 72, 195, 79, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 22, 188, 95, 202, 73, 183, 93, 9, 71, 167, 65, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90}))
					{
						this.AddWayNode(ends, 0);
						this.expressionCompareWayCalc(ends);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {80, 39, 81}))
					{
						this.AddWayNode(ends, 1);
						this.expressionCompWithSetWayCalc(ends);
						endsList.AddFrom(ends);
					}
					ends.MoveFrom(endsList);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}		
		}

		/// <summary>
		/// Three single-value branches, each consumed by Expect: 39 is index 0, 80 index 1 and 81
		/// index 2.
		/// </summary>
		protected void Alt22(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}

			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				entryEnds.MoveFrom(ends);
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {39}))
					{
						this.AddWayNode(ends, 0);
						this.Expect(ends, 39);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {80}))
					{
						this.AddWayNode(ends, 1);
						this.Expect(ends, 80);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {81}))
					{
						this.AddWayNode(ends, 2);
						this.Expect(ends, 81);
						endsList.AddFrom(ends);
					}
					ends.MoveFrom(endsList);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}			
		}

		/// <summary>
		/// Branch 0 runs expressionWayCalc for the large set, and branch 1 runs
		/// subSelectStatementWayCalc for {48,40}. 40 lies in both sets, so for that value both
		/// results can end up in ends, as in Alt13.
		/// </summary>
		protected void Alt23(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}
			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				entryEnds.MoveFrom(ends);
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {10, 194, 147, 190, 209, 169, 177, 18, 66, 67, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 23, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 24, 200, 182, 72, 195, 79, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 22, 188, 95, 202, 73, 183, 93, 9, 71, 167, 65, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90}))
					{
						this.AddWayNode(ends, 0);
						this.expressionWayCalc(ends);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {48, 40}))
					{
						this.AddWayNode(ends, 1);
						this.subSelectStatementWayCalc(ends);
						endsList.AddFrom(ends);
					}
					ends.MoveFrom(endsList);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}			
		}

		/// <summary>
		/// Mirrors Alt19 for 12 and 13. Branch 0, tried only while fStrictLogicalExpressions is
		/// false, takes one of them through Alt25 and continues in Alt26. Branch 1 runs
		/// expressionLogicalWayCalc and then Opt32.
		/// </summary>
		protected void Alt24(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}
			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				entryEnds.MoveFrom(ends);
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if (!this.fStrictLogicalExpressions)
					{
						if (CheckLAToken(ends, new int[] {13, 12}))
						{
							this.AddWayNode(ends, 0);
							Alt25(ends);
							Alt26(ends);
							endsList.AddFrom(ends);
						}
					}
					ends.CopyFrom(entryEnds);
					// 12 and 13 are both in the large set, so the CheckLANotToken test with
					// {12,13} must also pass before branch 1 is followed.
					if  (CheckLANotToken(ends, new int[] {12, 13}) && CheckLAToken(ends, new int[] {10, 194, 147, 190, 209, 169, 177, 18, 66, 67, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 23, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 24, 200, 182, 72, 195, 79, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 22, 188, 95, 202, 73, 183, 93, 9, 71, 167, 65, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90}))
					{
						this.AddWayNode(ends, 1);
						this.expressionLogicalWayCalc(ends);
						Opt32(ends);
						endsList.AddFrom(ends);
					}
					ends.MoveFrom(endsList);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}			
		}

		/// <summary>
		/// Branch 0 consumes 12 and branch 1 consumes 13. Their sets together equal the {13,12} set
		/// that guards Alt24 branch 0.
		/// </summary>
		protected void Alt25(WayPointList ends)
		{
			if (ends.Count ==  0)  
			{  
				return;  
			}
			WayPointList entryEnds = Helpers.WayPointListCache.Get();
			try
			{			
				entryEnds.MoveFrom(ends);
				WayPointList endsList = Helpers.WayPointListCache.Get();
				try
				{			
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {12}))
					{
						this.AddWayNode(ends, 0);
						this.Expect(ends, 12);
						endsList.AddFrom(ends);
					}
					ends.CopyFrom(entryEnds);
					if (CheckLAToken(ends, new int[] {13}))
					{
						this.AddWayNode(ends, 1);
						this.Expect(ends, 13);
						endsList.AddFrom(ends);
					}
					// If neither check passed, ends is empty when control returns to Alt24.
					ends.MoveFrom(endsList);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsList);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(entryEnds);
			}			
		}
	}
}
