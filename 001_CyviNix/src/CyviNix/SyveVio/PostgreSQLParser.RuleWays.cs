/*
 * Walks a PostgreSQL SELECT grammar over a set of way points instead of a single parse position.
 * Every method here takes a WayPointList, extends it in place, and leaves in it the points reached
 * after its part of the grammar. The ...WayCalc rule methods call sub-rules and Expect in grammar
 * order. The AltN and OptN methods branch and record each branch taken through AddWayNode. A
 * branch is not resolved to one choice: each branch whose lookahead passes CheckLAToken is walked
 * from a copy of the incoming points, and the results are merged. Temporary lists come from
 * Helpers.WayPointListCache and are handed back in finally blocks.
 */
using System;

// ReSharper disable RedundantBoolCompare
namespace CyviNix.SyveVio
{
	/// <summary>
	/// Implements SQL parsing logic for the PostgreSQL syntax.
	/// </summary>
	internal partial class PostgreSQLParser : BaseParser
	{
		/// <summary>
		/// Branches over five single-token alternatives, 101 to 105. Each branch is tagged by its
		/// position in this list, so token 103 yields way node 2. The points reached after every
		/// matching branch are merged into ends.
		/// </summary>
		protected void Alt83(WayPointList ends)
        {
			// With no incoming points there is nothing to continue from, so the method returns
			// before taking any list from the cache.
			if (ends.Count == 0)
				return;

			// altEnds keeps the incoming points so that each alternative can restart from them
			// after ends has been advanced by the previous one.
			WayPointList altEnds = Helpers.WayPointListCache.Get();
			try
			{
				altEnds.MoveFrom(ends);
				// endsCopy gathers the union of the end points of the alternatives that matched.
				WayPointList endsCopy = Helpers.WayPointListCache.Get();
				try
				{
					// Refilling ends from altEnds before each check keeps the alternatives
					// independent. Without it, an alternative would be tested at the positions the
					// previous alternative left.
					ends.CopyFrom(altEnds);
					if (CheckLAToken(ends, 101))
					{
						// AddWayNode records the alternative index before Expect consumes the
						// token. AddFrom then appends the resulting points to the union rather
						// than replacing it.
						AddWayNode(ends, 0); Expect (ends, 101); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 102))
					{
						AddWayNode(ends, 1); Expect (ends, 102); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 103))
					{
						AddWayNode(ends, 2); Expect (ends, 103); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 104))
					{
						AddWayNode(ends, 3); Expect (ends, 104); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 105))
					{
						AddWayNode(ends, 4); Expect (ends, 105); endsCopy.AddFrom(ends);
					}
					// The merged points become the result of the rule and replace the restart copy
					// left by the last check.
					ends.MoveFrom(endsCopy);
				}
				finally
				{
                    // The inner finally returns endsCopy to the cache even if an alternative
                    // throws. It runs before the outer finally returns altEnds.
                    Helpers.WayPointListCache.Put(endsCopy);
				}
			}
			finally
            {
                // altEnds is returned last because it was taken first.
                Helpers.WayPointListCache.Put(altEnds);
			}
		}
		
		/// <summary>
		/// Same branching scheme as Alt83, over 55 single-token alternatives. Way node indexes
		/// follow position in the list, not token value. Tokens 166 to 215 map to nodes 0 to 49, so
		/// 166 gives 0 and 170 gives 4. Inserting or reordering a branch shifts the index of every
		/// later branch.
		/// </summary>
		protected void Alt84(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList altEnds = Helpers.WayPointListCache.Get();
			try
			{
				altEnds.MoveFrom(ends);
				WayPointList endsCopy = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(altEnds);
					if (CheckLAToken(ends, 166))
					{
						AddWayNode(ends, 0); Expect (ends, 166); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 167))
					{
						AddWayNode(ends, 1); Expect (ends, 167); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 168))
					{
						AddWayNode(ends, 2); Expect (ends, 168); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 169))
					{
						AddWayNode(ends, 3); Expect (ends, 169); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 170))
					{
						AddWayNode(ends, 4); Expect (ends, 170); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 171))
					{
						AddWayNode(ends, 5); Expect (ends, 171); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 172))
					{
						AddWayNode(ends, 6); Expect (ends, 172); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 173))
					{
						AddWayNode(ends, 7); Expect (ends, 173); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 174))
					{
						AddWayNode(ends, 8); Expect (ends, 174); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 175))
					{
						AddWayNode(ends, 9); Expect (ends, 175); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 176))
					{
						AddWayNode(ends, 10); Expect (ends, 176); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 177))
					{
						AddWayNode(ends, 11); Expect (ends, 177); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 178))
					{
						AddWayNode(ends, 12); Expect (ends, 178); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 179))
					{
						AddWayNode(ends, 13); Expect (ends, 179); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 180))
					{
						AddWayNode(ends, 14); Expect (ends, 180); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 181))
					{
						AddWayNode(ends, 15); Expect (ends, 181); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 182))
					{
						AddWayNode(ends, 16); Expect (ends, 182); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 183))
					{
						AddWayNode(ends, 17); Expect (ends, 183); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 184))
					{
						AddWayNode(ends, 18); Expect (ends, 184); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 185))
					{
						AddWayNode(ends, 19); Expect (ends, 185); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 186))
					{
						AddWayNode(ends, 20); Expect (ends, 186); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 187))
					{
						AddWayNode(ends, 21); Expect (ends, 187); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 188))
					{
						AddWayNode(ends, 22); Expect (ends, 188); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 189))
					{
						AddWayNode(ends, 23); Expect (ends, 189); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 190))
					{
						AddWayNode(ends, 24); Expect (ends, 190); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 191))
					{
						AddWayNode(ends, 25); Expect (ends, 191); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 192))
					{
						AddWayNode(ends, 26); Expect (ends, 192); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 193))
					{
						AddWayNode(ends, 27); Expect (ends, 193); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 194))
					{
						AddWayNode(ends, 28); Expect (ends, 194); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 195))
					{
						AddWayNode(ends, 29); Expect (ends, 195); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 196))
					{
						AddWayNode(ends, 30); Expect (ends, 196); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 197))
					{
						AddWayNode(ends, 31); Expect (ends, 197); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 198))
					{
						AddWayNode(ends, 32); Expect (ends, 198); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 199))
					{
						AddWayNode(ends, 33); Expect (ends, 199); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 200))
					{
						AddWayNode(ends, 34); Expect (ends, 200); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 201))
					{
						AddWayNode(ends, 35); Expect (ends, 201); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 202))
					{
						AddWayNode(ends, 36); Expect (ends, 202); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 203))
					{
						AddWayNode(ends, 37); Expect (ends, 203); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 204))
					{
						AddWayNode(ends, 38); Expect (ends, 204); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 205))
					{
						AddWayNode(ends, 39); Expect (ends, 205); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 206))
					{
						AddWayNode(ends, 40); Expect (ends, 206); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 207))
					{
						AddWayNode(ends, 41); Expect (ends, 207); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 208))
					{
						AddWayNode(ends, 42); Expect (ends, 208); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 209))
					{
						AddWayNode(ends, 43); Expect (ends, 209); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 210))
					{
						AddWayNode(ends, 44); Expect (ends, 210); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 211))
					{
						AddWayNode(ends, 45); Expect (ends, 211); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 212))
					{
						AddWayNode(ends, 46); Expect (ends, 212); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 213))
					{
						AddWayNode(ends, 47); Expect (ends, 213); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 214))
					{
						AddWayNode(ends, 48); Expect (ends, 214); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 215))
					{
						AddWayNode(ends, 49); Expect (ends, 215); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					// The last five alternatives use a separate low token range and are not in
					// ascending order. 17, 19, 18, 20 and 21 map to nodes 50 to 54, so 19 gives 51
					// and 18 gives 52.
					if (CheckLAToken(ends, 17))
					{
						AddWayNode(ends, 50); Expect (ends, 17); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 19))
					{
						AddWayNode(ends, 51); Expect (ends, 19); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 18))
					{
						AddWayNode(ends, 52); Expect (ends, 18); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 20))
					{
						AddWayNode(ends, 53); Expect (ends, 20); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 21))
					{
						AddWayNode(ends, 54); Expect (ends, 21); endsCopy.AddFrom(ends);
					}
					ends.MoveFrom(endsCopy);
				}
				finally
				{
                    Helpers.WayPointListCache.Put(endsCopy);
				}
			}
			finally
            {
                Helpers.WayPointListCache.Put(altEnds);
			}
		}
		
		/// <summary>
		/// Three alternatives checked in descending token order, 9, 8 and 7, tagged 0, 1 and 2, so
		/// token 7 yields way node 2. These are the same three tokens Opt59 tests for its skip
		/// path.
		/// </summary>
		protected void Alt85(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList altEnds = Helpers.WayPointListCache.Get();
			try
			{
				altEnds.MoveFrom(ends);
				WayPointList endsCopy = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(altEnds);
					if (CheckLAToken(ends, 9))
					{
						AddWayNode(ends, 0); Expect (ends, 9); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 8))
					{
						AddWayNode(ends, 1); Expect (ends, 8); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 7))
					{
						AddWayNode(ends, 2); Expect (ends, 7); endsCopy.AddFrom(ends);
					}
					ends.MoveFrom(endsCopy);
				}
				finally
				{
                    Helpers.WayPointListCache.Put(endsCopy);
				}
			}
			finally
            {
                Helpers.WayPointListCache.Put(altEnds);
			}
		}
		
		/// <summary>
		/// Optional part that intervalLiteralWayCalc walks before its string literal. The skip path
		/// is tagged node 0 only when the lookahead is 7, 8 or 9, the tokens stringLiteralWayCalc
		/// accepts next. The taken path, node 1, is entered on 75 or 76 and continues in Alt86.
		/// </summary>
		protected void Opt59(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList endsCopy = Helpers.WayPointListCache.Get();
			try
			{
				// The copy is made before ends is advanced, so the skip path still starts at the
				// incoming points.
				endsCopy.CopyFrom(ends);
				
				if (CheckLAToken(endsCopy, 7, 8, 9))
				{
					AddWayNode(endsCopy, 0);
				}
				

				// The taken path is checked on ends itself, so only ends is advanced by Alt86.
				if (CheckLAToken(ends, 76, 75))
				{
					AddWayNode(ends, 1);
					Alt86(ends);
				}
				
				// Appending rather than replacing keeps both the taken and the skipped outcome in
				// the result.
				ends.AddFrom(endsCopy);
			}
			finally
            {
                Helpers.WayPointListCache.Put(endsCopy);
			}
		}
		
		/// <summary>
		/// Two-way branch on 75 (node 0) or 76 (node 1). This is exactly the lookahead set Opt59
		/// checks before calling it.
		/// </summary>
		protected void Alt86(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList altEnds = Helpers.WayPointListCache.Get();
			try
			{
				altEnds.MoveFrom(ends);
				WayPointList endsCopy = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(altEnds);
					if (CheckLAToken(ends, 75))
					{
						AddWayNode(ends, 0); Expect (ends, 75); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 76))
					{
						AddWayNode(ends, 1); Expect (ends, 76); endsCopy.AddFrom(ends);
					}
					ends.MoveFrom(endsCopy);
				}
				finally
				{
                    Helpers.WayPointListCache.Put(endsCopy);
				}
			}
			finally
            {
                Helpers.WayPointListCache.Put(altEnds);
			}
		}
		
		/// <summary>
		/// Optional part after the string in intervalLiteralWayCalc. Unlike Opt59, the skip path is
		/// tagged node 0 without any lookahead test. The taken path, node 1, needs one of 100 to
		/// 105 and continues in intervalQualifierWayCalc.
		/// </summary>
		protected void Opt60(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList endsCopy = Helpers.WayPointListCache.Get();
			try
			{
				endsCopy.CopyFrom(ends);
				
				// The unconditional node 0 means the skipped outcome is always recorded, even when
				// the lookahead would allow the qualifier.
				AddWayNode(endsCopy, 0);

				if (CheckLAToken(ends, 102, 101, 105, 103, 104, 100))
				{
					AddWayNode(ends, 1);
					intervalQualifierWayCalc(ends);
				}
				
				ends.AddFrom(endsCopy);
			}
			finally
            {
                Helpers.WayPointListCache.Put(endsCopy);
			}
		}
		
		/// <summary>
		/// Two alternatives whose lookahead sets overlap, since 101 to 105 start both. For token
		/// 102, both branches are walked and both resulting point sets are kept. Token 100 reaches
		/// only the second branch, node 1, the single datetime field.
		/// </summary>
		protected void Alt87(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList altEnds = Helpers.WayPointListCache.Get();
			try
			{
				altEnds.MoveFrom(ends);
				WayPointList endsCopy = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(altEnds);
					if (CheckLAToken(ends, 102, 101, 105, 103, 104))
					{
						// The order start field, 68, end field follows the grammar. Calling
						// endFieldWayCalc before Expect would test 68 at the wrong position.
						AddWayNode(ends, 0); startFieldWayCalc(ends);
						Expect (ends, 68); 
						endFieldWayCalc(ends); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 102, 101, 105, 103, 104, 100))
					{
						AddWayNode(ends, 1); singleDatetimeFieldWayCalc(ends); endsCopy.AddFrom(ends);
					}
					ends.MoveFrom(endsCopy);
				}
				finally
				{
                    Helpers.WayPointListCache.Put(endsCopy);
				}
			}
			finally
            {
                Helpers.WayPointListCache.Put(altEnds);
			}
		}
		
		/// <summary>
		/// Optional bracketed part: on lookahead 40 the points go through 40, 3 and 41 (node 1),
		/// otherwise only the skip path tagged node 0 remains. Opt62 and Opt63 have the same body.
		/// </summary>
		protected void Opt61(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList endsCopy = Helpers.WayPointListCache.Get();
			try
			{
				endsCopy.CopyFrom(ends);
				
				AddWayNode(endsCopy, 0);

				if (CheckLAToken(ends, 40))
				{
					AddWayNode(ends, 1);

					Expect (ends, 40); 
					Expect (ends, 3); 
					Expect (ends, 41);
				}
				
				ends.AddFrom(endsCopy);
			}
			finally
            {
                Helpers.WayPointListCache.Put(endsCopy);
			}
		}
		
		/// <summary>
		/// Splits on the field token. Tokens 101 to 105 go to nonSecondDatetimeFieldWayCalc (node
		/// 0), whose Alt83 accepts exactly those tokens. Token 100 is consumed here and may be
		/// followed by the bracket in Opt62 (node 1).
		/// </summary>
		protected void Alt88(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList altEnds = Helpers.WayPointListCache.Get();
			try
			{
				altEnds.MoveFrom(ends);
				WayPointList endsCopy = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(altEnds);
					if (CheckLAToken(ends, 102, 101, 105, 103, 104))
					{
						AddWayNode(ends, 0); nonSecondDatetimeFieldWayCalc(ends);
						endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 100))
					{
						AddWayNode(ends, 1);
						// Token 100 is expected before Opt62 because Opt62 tests its own lookahead
						// for 40 at the position after it.
						Expect (ends, 100); 
						Opt62(ends); endsCopy.AddFrom(ends);
					}
					ends.MoveFrom(endsCopy);
				}
				finally
				{
                    Helpers.WayPointListCache.Put(endsCopy);
				}
			}
			finally
            {
                Helpers.WayPointListCache.Put(altEnds);
			}
		}
		
		/// <summary>
		/// Same shape as Opt61; here it follows token 100 in Alt88.
		/// </summary>
		protected void Opt62(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList endsCopy = Helpers.WayPointListCache.Get();
			try
			{
				endsCopy.CopyFrom(ends);
				
				AddWayNode(endsCopy, 0);

				if (CheckLAToken(ends, 40))
				{
					AddWayNode(ends, 1);

					Expect (ends, 40); 
					Expect (ends, 3); 
					Expect (ends, 41);
				}
				
				ends.AddFrom(endsCopy);
			}
			finally
            {
                Helpers.WayPointListCache.Put(endsCopy);
			}
		}
		
		/// <summary>
		/// Like Alt88, but the 101 to 105 branch also walks the optional bracket of Opt63. The 100
		/// branch uses Opt64, whose bracket may hold a second value through Opt65.
		/// </summary>
		protected void Alt89(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList altEnds = Helpers.WayPointListCache.Get();
			try
			{
				altEnds.MoveFrom(ends);
				WayPointList endsCopy = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(altEnds);
					if (CheckLAToken(ends, 102, 101, 105, 103, 104))
					{
						AddWayNode(ends, 0); nonSecondDatetimeFieldWayCalc(ends);
						Opt63(ends); endsCopy.AddFrom(ends);
					}
					ends.CopyFrom(altEnds); 
					if (CheckLAToken(ends, 100))
					{
						AddWayNode(ends, 1);
						Expect (ends, 100); 
						Opt64(ends); endsCopy.AddFrom(ends);
					}
					ends.MoveFrom(endsCopy);
				}
				finally
				{
                    Helpers.WayPointListCache.Put(endsCopy);
				}
			}
			finally
            {
                Helpers.WayPointListCache.Put(altEnds);
			}
		}
		
		/// <summary>
		/// Optional 40, 3, 41 after a non-second field in Alt89. The skip path is tagged node 0
		/// without a lookahead test.
		/// </summary>
		protected void Opt63(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList endsCopy = Helpers.WayPointListCache.Get();
			try
			{
				endsCopy.CopyFrom(ends);
				
				AddWayNode(endsCopy, 0);

				if (CheckLAToken(ends, 40))
				{
					AddWayNode(ends, 1);

					Expect (ends, 40); 
					Expect (ends, 3); 
					Expect (ends, 41);
				}
				
				ends.AddFrom(endsCopy);
			}
			finally
            {
                Helpers.WayPointListCache.Put(endsCopy);
			}
		}
		
		/// <summary>
		/// Optional bracket after token 100 in Alt89: 40, 3, then Opt65, then 41.
		/// </summary>
		protected void Opt64(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList endsCopy = Helpers.WayPointListCache.Get();
			try
			{
				endsCopy.CopyFrom(ends);
				
				AddWayNode(endsCopy, 0);

				if (CheckLAToken(ends, 40))
				{
					AddWayNode(ends, 1);

					Expect (ends, 40); 
					Expect (ends, 3); 
					// Opt65 runs between the 3 and the 41, so the closing token is expected only
					// after any second value has been walked.
					Opt65(ends); 
					Expect (ends, 41);
				}
				
				ends.AddFrom(endsCopy);
			}
			finally
            {
                Helpers.WayPointListCache.Put(endsCopy);
			}
		}
		
		/// <summary>
		/// Optional pair 30, 3 inside Opt64's bracket. The skip path is tagged node 0 only when the
		/// lookahead is 41, the token Opt64 expects right after. The taken path, node 1, needs 30.
		/// For example, 40 3 41 takes the skip path and 40 3 30 3 41 takes the taken path.
		/// </summary>
		protected void Opt65(WayPointList ends)
		{
			if (ends.Count == 0)
				return;

			WayPointList endsCopy = Helpers.WayPointListCache.Get();
			try
			{
				endsCopy.CopyFrom(ends);
				
				if (CheckLAToken(endsCopy, 41))
				{
					AddWayNode(endsCopy, 0);
				}
				

				if (CheckLAToken(ends, 30))
				{
					AddWayNode(ends, 1);

					Expect (ends, 30); 
					Expect (ends, 3);
				}
				
				ends.AddFrom(endsCopy);
			}
			finally
            {
                Helpers.WayPointListCache.Put(endsCopy);
			}
		}
    
		/// <summary>
		/// The entry point of the parser, implementing the  BNF rule 'root'.
		/// </summary>
		public void PostgreSQLWayCalc(WayPointList ends)
		{
			// Opt1 continues from the points selectStatementWayCalc leaves, so the two calls
			// cannot be swapped.
			selectStatementWayCalc(ends);
			Opt1(ends);
		}
    
		/// <summary>
		/// Implements BNF rule 'selectStatement'.
		/// </summary>
		public void selectStatementWayCalc(WayPointList ends)
		{
			// Opt2 to Opt5 run in a fixed order after the query expression. Each starts from the
			// points the previous call left, so the call order must match the grammar order of the
			// trailing parts.
			queryExpressionWayCalc(ends);
			Opt2(ends);
			Opt3(ends);
            Opt4(ends);
            Opt5(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'queryExpression'.
		/// </summary>
		public void queryExpressionWayCalc(WayPointList ends)
		{
			subQueryExpressionWayCalc(ends);
			// Iter1 continues from the points after the first sub-query expression.
			Iter1(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'orderByClause'.
		/// </summary>
		public void orderByClauseWayCalc(WayPointList ends)
		{
			// Both 28 and 29 are expected before the first order item, and Iter2 continues from
			// the points after that item.
			Expect (ends, 28); 
			Expect (ends, 29); 
			orderByItemWayCalc(ends);
			Iter2(ends);
		}

        /// <summary>
        /// Implements BNF rule 'limitClause'.
        /// </summary>
        public void limitClauseWayCalc(WayPointList ends)
        {
            // Token 26 followed by token 3. offsetClauseWayCalc has the same shape with 27.
            Expect(ends, 26);
            Expect(ends, 3);
        }

        /// <summary>
        /// Implements BNF rule 'offsetClause'.
        /// </summary>
        public void offsetClauseWayCalc(WayPointList ends)
        {
            Expect(ends, 27);
            Expect(ends, 3);
        }
    
		/// <summary>
		/// Implements BNF rule 'subSelectStatement'.
		/// </summary>
		public void subSelectStatementWayCalc(WayPointList ends)
		{
			// Like selectStatementWayCalc, but with Opt7 to Opt9 after the query expression and no
			// fourth trailing call.
			queryExpressionWayCalc(ends);
			Opt7(ends);
			Opt8(ends);
            Opt9(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'orderByItem'.
		/// </summary>
		public void orderByItemWayCalc(WayPointList ends)
		{
			// Opt10 and Opt11 both follow the expression, in this order.
			expressionWayCalc(ends);
			Opt10(ends);
			Opt11(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expression'.
		/// </summary>
		public void expressionWayCalc(WayPointList ends)
		{
			expressionAndWayCalc(ends);
			Iter3(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'subQueryExpression'.
		/// </summary>
		public void subQueryExpressionWayCalc(WayPointList ends)
		{
			Alt4(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'querySpecification'.
		/// </summary>
		public void querySpecificationWayCalc(WayPointList ends)
		{
			// The select clause comes first, then Alt5 and Opt12 to Opt15 in order, each
			// continuing from the points left by the call before.
			selectClauseWayCalc(ends);
			Alt5(ends);
			Opt12(ends);
			Opt13(ends);
			Opt14(ends); 
			Opt15(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'selectClause'.
		/// </summary>
		public void selectClauseWayCalc(WayPointList ends)
		{
			// Token 48 is expected first. Alt6 branches between it and the select list.
			Expect (ends, 48); 
			Alt6(ends);
            selectListWayCalc(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'intoClause'.
		/// </summary>
		public void intoClauseWayCalc(WayPointList ends)
		{
			// Opt16 and Opt17 run after token 44 and before the qualified name.
			Expect (ends, 44); 
			Opt16(ends);
			Opt17(ends);
			qualifiedNameWayCalc(ends);
		}
		
		/// <summary>
		/// Implements BNF rule 'fromClause'.
		/// </summary>
		public void fromClauseWayCalc(WayPointList ends)
		{
			// Token 54 starts the clause; extractExpressionWayCalc expects the same token between
			// its field and its expression.
			Expect (ends, 54); 
			Opt18(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'groupByList'.
		/// </summary>
		public void groupByListWayCalc(WayPointList ends)
		{
			// Tokens 50 and 29 precede the first expression, and Iter4 continues from the points
			// after it.
			Expect (ends, 50); 
			Expect (ends, 29); 
			expressionWayCalc(ends);
			Iter4(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'qualifiedName'.
		/// </summary>
		public void qualifiedNameWayCalc(WayPointList ends)
		{
			// Iter5 runs before the final identifier, so any leading parts are walked before
			// identifierWayCalc.
			Iter5(ends);
			identifierWayCalc(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'selectList'.
		/// </summary>
		public void selectListWayCalc(WayPointList ends)
		{
			Opt19(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'selectItem'.
		/// </summary>
		public void selectItemWayCalc(WayPointList ends)
		{
			Alt8(ends);
		}

		/// <summary>
		/// Implements BNF rule 'dbObject'.
		/// </summary>
		public void dbObjectWayCalc(WayPointList ends)
		{
			// Opt21 runs before identifierWayCalc. aliasObjectWayCalc and dbColumnWayCalc have the
			// same shape with Opt29 and Opt51.
			Opt21(ends);
			identifierWayCalc(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'aliasExpression'.
		/// </summary>
		public void aliasExpressionWayCalc(WayPointList ends)
		{
			identifierWayCalc(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'tableSource'.
		/// </summary>
		public void tableSourceWayCalc(WayPointList ends)
		{
			subTableSourceWayCalc(ends);
			Iter7(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'subTableSource'.
		/// </summary>
		public void subTableSourceWayCalc(WayPointList ends)
		{
			Alt12(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'joinedTable'.
		/// </summary>
		public void joinedTableWayCalc(WayPointList ends)
		{
			Alt14(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'aliasObject'.
		/// </summary>
		public void aliasObjectWayCalc(WayPointList ends)
		{
			Opt29(ends);
			identifierWayCalc(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'functionParametersList'.
		/// </summary>
		public void functionParametersListWayCalc(WayPointList ends)
		{
			Opt30(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionAnd'.
		/// </summary>
		public void expressionAndWayCalc(WayPointList ends)
		{
			expressionNotWayCalc(ends);
			Iter10(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionNot'.
		/// </summary>
		public void expressionNotWayCalc(WayPointList ends)
		{
			Alt18(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionCompare'.
		/// </summary>
		public void expressionCompareWayCalc(WayPointList ends)
		{
			Alt19(ends);
		}

        ///* 'Contains'-like logical predicates */
		/// <summary>
		/// Implements BNF rule 'expressionCompWithSet'.
		/// </summary>
		public void expressionCompWithSetWayCalc(WayPointList ends)
		{
			// Alt22 runs before the opening 40, and Alt23 is walked inside the 40 and 41 pair.
			Alt22(ends);
			Expect (ends, 40); 
			Alt23(ends);
			Expect (ends, 41);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionGreatLess'.
		/// </summary>
		public void expressionGreatLessWayCalc(WayPointList ends)
		{
			Alt24(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionLogical'.
		/// </summary>
		public void expressionLogicalWayCalc(WayPointList ends)
		{
			Alt29(ends);
		}

        ///* 'Range'-like logical predicates */
		/// <summary>
		/// Implements BNF rule 'expressionBetween'.
		/// </summary>
		public void expressionBetweenWayCalc(WayPointList ends)
		{
			// Iter11 continues from the points after Alt30.
			Alt30(ends);
			Iter11(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionOvelaps'.
		/// </summary>
		public void expressionOvelapsWayCalc(WayPointList ends)
		{
			// Two bracketed pairs joined by token 70. Each pair is 40, expression, 30, expression,
			// 41, and all four operands are walked through expressionOperWayCalc.
			Expect (ends, 40); 
			expressionOperWayCalc(ends);
			Expect (ends, 30); 
			expressionOperWayCalc(ends);
			Expect (ends, 41); 
			Expect (ends, 70);
			Expect (ends, 40); 
			expressionOperWayCalc(ends);
			Expect (ends, 30); 
			expressionOperWayCalc(ends);
			Expect (ends, 41);
		}

        ///* 'Pattern-mathing' logical predicates */
		/// <summary>
		/// Implements BNF rule 'expressionLike'.
		/// </summary>
		public void expressionLikeWayCalc(WayPointList ends)
		{
			// Alt31, Opt35 and Alt32 all come before the operand, and Opt36 comes after it.
			Alt31(ends);
			Opt35(ends);
			Alt32(ends);
			expressionOperWayCalc(ends);
			Opt36(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionOper'.
		/// </summary>
		public void expressionOperWayCalc(WayPointList ends)
		{
			// Iter12 and then Iter13 continue from the points after Alt33.
			Alt33(ends);
			Iter12(ends);
			Iter13(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionIn'.
		/// </summary>
		public void expressionInWayCalc(WayPointList ends)
		{
			// Iter14 continues from the points after Alt36.
			Alt36(ends);
			Iter14(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionsList'.
		/// </summary>
		public void expressionsListWayCalc(WayPointList ends)
		{
			// Iter15 continues from the points after the first expression.
			expressionWayCalc(ends);
			Iter15(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'SQLOperator'.
		/// </summary>
		public void SQLOperatorWayCalc(WayPointList ends)
		{
			Alt39(ends);
		}

        ///* 'NULL'-checking logical predicates */
		/// <summary>
		/// Implements BNF rule 'expressionIsNotNull'.
		/// </summary>
		public void expressionIsNotNullWayCalc(WayPointList ends)
		{
			// expressionIsNullWayCalc and expressionIsCheckWayCalc have the same Alt-then-Iter
			// shape.
			Alt40(ends);
			Iter16(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionIsNull'.
		/// </summary>
		public void expressionIsNullWayCalc(WayPointList ends)
		{
			Alt41(ends);
			Iter17(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionIsCheck'.
		/// </summary>
		public void expressionIsCheckWayCalc(WayPointList ends)
		{
			Alt42(ends);
			Iter18(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionAdd'.
		/// </summary>
		public void expressionAddWayCalc(WayPointList ends)
		{
			// The chain nests: expressionFactorWayCalc calls expressionExpWayCalc, which calls
			// expressionUnaryWayCalc. So before Iter19 runs here, Iter21 and then Iter20 have
			// already extended the points.
			expressionFactorWayCalc(ends);
			Iter19(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionFactor'.
		/// </summary>
		public void expressionFactorWayCalc(WayPointList ends)
		{
			expressionExpWayCalc(ends);
			Iter20(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionExp'.
		/// </summary>
		public void expressionExpWayCalc(WayPointList ends)
		{
			expressionUnaryWayCalc(ends);
			Iter21(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionUnary'.
		/// </summary>
		public void expressionUnaryWayCalc(WayPointList ends)
		{
			Alt50(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionArrayElement'.
		/// </summary>
		public void expressionArrayElementWayCalc(WayPointList ends)
		{
			// Same nesting as the add, factor and exp chain: expressionTermWayCalc and Iter23
			// finish before Iter22 runs.
			expressionCastWayCalc(ends);
			Iter22(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionCast'.
		/// </summary>
		public void expressionCastWayCalc(WayPointList ends)
		{
			expressionTermWayCalc(ends);
			Iter23(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'expressionTerm'.
		/// </summary>
		public void expressionTermWayCalc(WayPointList ends)
		{
			Alt52(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'SQLType'.
		/// </summary>
		public void SQLTypeWayCalc(WayPointList ends)
		{
			Alt56(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'identifier'.
		/// </summary>
		public void identifierWayCalc(WayPointList ends)
		{
			Alt64(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'constant'.
		/// </summary>
		public void constantWayCalc(WayPointList ends)
		{
			Alt65(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'dbColumn'.
		/// </summary>
		public void dbColumnWayCalc(WayPointList ends)
		{
			Opt51(ends); 
			identifierWayCalc(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'SQLFunction'.
		/// </summary>
		public void SQLFunctionWayCalc(WayPointList ends)
		{
			// Alt69 walks the argument forms between 40 and 41 after the qualified function name.
			qualifiedNameWayCalc(ends);
			Expect (ends, 40); 
			Alt69(ends); 
			Expect (ends, 41);
		}

		/// <summary>
		/// Implements BNF rule 'caseFunction'.
		/// </summary>
		public void caseFunctionWayCalc(WayPointList ends)
		{
			// Token 160 opens the construct and 164 closes it. Opt56 comes before the first group
			// of 161, expression, 162, expression; Iter26 follows that group, then Opt57.
			Expect (ends, 160); 
			Opt56(ends); 
			Expect (ends, 161); 
			expressionWayCalc(ends); 
			Expect (ends, 162); 
			expressionWayCalc(ends); 
			Iter26(ends); 
			Opt57(ends); 
			Expect (ends, 164);
		}
	
		/// <summary>
		/// Implements BNF rule 'castFunction'.
		/// </summary>
		public void castFunctionWayCalc(WayPointList ends)
		{
			// Sequence 165, 40, expression, 53, SQL type, 41. The type is walked through
			// SQLTypeWayCalc.
			Expect (ends, 165); 
			Expect (ends, 40); 
			expressionWayCalc(ends); 
			Expect (ends, 53); 
			SQLTypeWayCalc(ends); 
			Expect (ends, 41);
		}
	
		/// <summary>
		/// Implements BNF rule 'substringFunction'.
		/// </summary>
		public void substringFunctionWayCalc(WayPointList ends)
		{
			// After 90 and 40, Alt71 separates the two expressions and Opt58 follows the second
			// one, before the closing 41.
			Expect (ends, 90); 
			Expect (ends, 40); 
			expressionWayCalc(ends); 
			Alt71(ends); 
			expressionWayCalc(ends); 
			Opt58(ends); 
			Expect (ends, 41);
		}
	
		/// <summary>
		/// Implements BNF rule 'numericValueFunction'.
		/// </summary>
		public void numericValueFunctionWayCalc(WayPointList ends)
		{
			Alt73(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'arrayConstructor'.
		/// </summary>
		public void arrayConstructorWayCalc(WayPointList ends)
		{
			// Token 92 is expected before Alt74 branches.
			Expect (ends, 92); 
			Alt74(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'arrayConstructorInternal'.
		/// </summary>
		public void arrayConstructorInternalWayCalc(WayPointList ends)
		{
			// Between tokens 82 and 84, Alt77 runs first and Iter28 continues from its points.
			Expect (ends, 82); 
			Alt77(ends);
			Iter28(ends);
			Expect (ends, 84);
		}

		/// <summary>
		/// Implements BNF rule '_extractFunction'.
		/// </summary>
		public void extractExpressionWayCalc(WayPointList ends)
		{
			// Sequence 97, 40, extract field, 54, expression, 41.
			Expect (ends, 97); 
			Expect (ends, 40); 
			extractFieldWayCalc(ends);
			Expect (ends, 54); 
			expressionWayCalc(ends); 
			Expect (ends, 41);
		}

		/// <summary>
		/// Implements BNF rule '_lengthFunction'.
		/// </summary>
		public void lengthExpressionWayCalc(WayPointList ends)
		{
			// Alt79 runs before the opening 40, then one expression and the closing 41.
			Alt79(ends); 
			Expect (ends, 40); 
			expressionWayCalc(ends); 
			Expect (ends, 41);
		}
	
		/// <summary>
		/// Implements BNF rule 'extractField'.
		/// </summary>
		public void extractFieldWayCalc(WayPointList ends)
		{
			Alt80(ends);
		}
	
		/// <summary>
		/// Implements BNF rule 'datetimeField'.
		/// </summary>
		public void datetimeFieldWayCalc(WayPointList ends)
		{
			Alt81(ends);
		}

		/// <summary>
		/// Implements BNF rule 'timeZoneField'.
		/// </summary>
		public void timeZoneFieldWayCalc(WayPointList ends)
		{
			Alt82(ends);
		}

		/// <summary>
		/// Implements BNF rule 'nonSecondDatetimeField'.
		/// </summary>
		public void nonSecondDatetimeFieldWayCalc(WayPointList ends)
		{
			// Alt83 accepts tokens 101 to 105, the same lookahead set Alt87, Alt88 and Alt89 test
			// before calling this rule.
			Alt83(ends);
		}

        /// <summary>
        /// Implements BNF rule '_SQLTypeUser'.
        /// </summary>
        public void SQLTypeUserWayCalc(WayPointList ends)
        {
            qualifiedNameWayCalc(ends);
        }

		/// <summary>
        /// Implements BNF rule 'keywordAsIdentifier'.
        /// </summary>
		public void keywordAsIdentifierWayCalc(WayPointList ends)
		{
			// Alt84 branches over 55 single tokens, tagged by list position.
			Alt84(ends);
		}
  
		/// <summary>
		/// Implements BNF rule 'stringLiteral'.
		/// </summary>
		public void stringLiteralWayCalc(WayPointList ends)
		{
			// Alt85 accepts 9, 8 or 7.
			Alt85(ends);
		}
    
		/// <summary>
		/// Implements BNF rule 'intervalLiteral'.
		/// </summary>
		public void intervalLiteralWayCalc(WayPointList ends)
		{
			// Token 147, then Opt59, the string literal and Opt60. For example, 147 followed by 8
			// tags Opt59's skip path, takes Alt85 node 1, then walks Opt60 from the point after
			// the 8.
			Expect (ends, 147); 
			Opt59(ends);
			stringLiteralWayCalc(ends); 
			Opt60(ends);
		}
    }
}
