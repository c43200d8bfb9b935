/*
 * Parses a family of operator and punctuation choices for an MSSQL grammar by tracking every live
 * parse branch at once as a WayPointList instead of picking one path. The Alt methods try each
 * alternative on a copy of the incoming branches and merge the survivors. The Opt methods run the
 * skip path and the entered path side by side. The Iter methods repeat an operator-then-operand
 * pair while recording an exit after each pass. Each method marks the route taken with AddWayNode,
 * and all scratch lists come from Helpers.WayPointListCache and are put back in finally blocks, so
 * a throwing call never leaks a pooled list.
 */
namespace CyviNix.SyveVio
{
    internal partial class MSSQLParser : BaseParser
	{
		/// <summary>
		/// Chooses among three routes: alternative 0 hands any token of a nine-token set to Alt39,
		/// while alternatives 1 and 2 read the two-token sequences 245 228 and 228 245 and exist
		/// only when ServerVersion is Version8 or older.
		/// </summary>
		protected void Alt38(WayPointList ends)
		{
			// No live branches means nothing to extend, and returning here also skips borrowing
			// pooled lists.
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				// The incoming branches are parked in old so that each alternative can start again
				// from the same points.
				old.MoveFrom(ends);
				
				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					// Every alternative restarts from old; without this reset an alternative would
					// continue from the previous alternative's leftovers.
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {351, 347, 228, 349, 352, 353, 350, 348, 354}))
					{
						// The number passed to AddWayNode is the alternative's index, so later
						// steps can tell which route each branch took.
						AddWayNode(ends, 0);
						Alt39(ends);
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					// On newer server versions both two-token routes are left out, and only
					// alternative 0 can add to result.
					if (ServerVersion <= MSSQLVersion.Version8)
					{
						if (CheckLAToken(ends, new int[] {245}))
						{
							AddWayNode(ends, 1);
							Expect(ends, 245);
							Expect(ends, 228);
							result.AddFrom( ends);
						}
					}
					
					ends.CopyFrom(old);
					if (ServerVersion <= MSSQLVersion.Version8)
					{
						// Token 228 is also in alternative 0's set, so with ServerVersion at
						// Version8 or older and 228 ahead, both alternative 0 and this one pass,
						// and result carries two branches until later tokens tell them apart.
						if (CheckLAToken(ends, new int[] {228}))
						{
							AddWayNode(ends, 2);
							Expect(ends, 228);
							Expect(ends, 245);
							result.AddFrom(ends);
						}
					}
					// Branches from every alternative that passed are handed back to the caller as
					// the new set of live ends.
					ends.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// A single-token choice with one alternative for each of the nine tokens Alt38 checks
		/// before calling it. Index 0 is 228 and indexes 1 to 8 are 347 to 354 in order, so the way
		/// node records exactly which token was read.
		/// </summary>
		protected void Alt39(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.MoveFrom(ends);
				
				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {228}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 228);
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {347}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 347);
						result.AddFrom( ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {348}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 348);
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {349}))
					{
						AddWayNode(ends, 3);
						Expect(ends, 349);
						result.AddFrom( ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {350}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 350);
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {351}))
					{
						AddWayNode(ends, 5);
						Expect(ends, 351);
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {352}))
					{
						AddWayNode(ends, 6);
						Expect(ends, 352);
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {353}))
					{
						AddWayNode(ends, 7);
						Expect(ends, 353);
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {354}))
					{
						AddWayNode(ends, 8);
						Expect(ends, 354);
						result.AddFrom(ends);
					}
					ends.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// A single-token choice among tokens 30, 118 and 39, marked 0, 1 and 2 in that order.
		/// </summary>
		protected void Alt40(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.MoveFrom(ends);
				
				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {30}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 30);
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {118}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 118);
						result.AddFrom( ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {39}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 39);
						result.AddFrom(ends);
					}
					ends.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// An optional block whose entered path reads Opt41, then an identifier, then token 289.
		/// Both paths stay live: old keeps the skip path and ends takes the entered path.
		/// </summary>
		protected void Opt40(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				// Copied rather than moved, because ends must keep its branches to try the entered
				// path.
				old.CopyFrom(ends);
				
				// The skip path is marked 0 only when the lookahead lies in this set. This set
				// includes 93 and 91 but not 289, so it differs from the set checked for the
				// entered path.
				if (CheckLAToken(old, new int[] {235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 93, 279, 91, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265}))
					AddWayNode(old, 0);
				
				// The entered path is checked on ends separately from the skip check above, so a
				// token found in both sets keeps both branches alive.
				if (CheckLAToken(ends, new int[] {235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 289, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265}))
				{
					AddWayNode(ends, 1);
					Opt41(ends);
					
					identifierWayCalc(ends);
					
					Expect(ends, 289);
				}
				// Skipped branches are merged after the entered ones, so the caller continues with
				// both outcomes.
				ends.AddFrom(old);
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// The second of four nested optional levels (Opt40 to Opt41 to Opt42 to Opt43). Each level
		/// optionally reads the next level, then a name-or-empty choice, then token 289. Together
		/// they allow a chain of up to four 289-terminated segments before the final one in Opt40.
		/// </summary>
		protected void Opt41(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.CopyFrom(ends);
				
				if (CheckLAToken(old, new int[] {235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265}))
					AddWayNode(old, 0);
				
				if (CheckLAToken(ends, new int[] {235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 289, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265}))
				{
					AddWayNode(ends, 1);
					// The inner level runs first, so any earlier 289-terminated segments are read
					// before this level's own name choice.
					Opt42(ends);
					
					Alt43(ends);
					
					Expect(ends, 289);
				}
				ends.AddFrom(old);
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// The third nesting level, which pairs Opt43 with Alt42 before its closing 289. Unlike the
		/// two outer levels, its skip check also allows 289.
		/// </summary>
		protected void Opt42(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.CopyFrom(ends);
				
				if (CheckLAToken(old, new int[] {235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 289, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265}))
					AddWayNode(old, 0);
				
				if (CheckLAToken(ends, new int[] {235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 289, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265}))
				{
					AddWayNode(ends, 1);
					Opt43(ends);
					
					Alt42(ends);
					
					Expect(ends, 289);
				}
				ends.AddFrom(old);
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// The innermost level, which has no further optional prefix and reads only Alt41 and then
		/// 289.
		/// </summary>
		protected void Opt43(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.CopyFrom(ends);
				
				if (CheckLAToken(old, new int[] {235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 289, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265}))
					AddWayNode(old, 0);
				
				if (CheckLAToken(ends, new int[] {235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 289, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265}))
				{
					AddWayNode(ends, 1);
					Alt41(ends);
					
					// Example: with 289 ahead, Alt41 takes its empty alternative and consumes
					// nothing, so this Expect reads that 289, and the segment amounts to just the
					// 289.
					Expect(ends, 289);
				}
				ends.AddFrom(old);
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// Chooses between an identifier (alternative 0) and an empty segment (alternative 1). The
		/// empty one is taken only when 289 is next, and it leaves that token for the caller to
		/// read.
		/// </summary>
		protected void Alt41(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.MoveFrom(ends);
				
				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265}))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {289}))
					{
						// No Expect follows, so the 289 stays in the input for the caller's
						// Expect(ends, 289).
						AddWayNode(ends, 1);
						result.AddFrom(ends);
					}
					ends.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// Same identifier-or-empty choice as Alt41, used by Opt42. The empty alternative again
		/// relies on the caller to read the 289 it looked ahead at.
		/// </summary>
		protected void Alt42(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.MoveFrom(ends);
				
				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265}))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {289}))
					{
						AddWayNode(ends, 1);
						result.AddFrom(ends);
					}
					ends.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// Same identifier-or-empty choice, used by Opt41 for its own segment after the deeper
		/// levels.
		/// </summary>
		protected void Alt43(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.MoveFrom(ends);
				
				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265}))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {289}))
					{
						AddWayNode(ends, 1);
						result.AddFrom(ends);
					}
					ends.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// A three-way choice: an identifier, token 93, or token 91, marked 0, 1 and 2.
		/// </summary>
		protected void Alt44(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.MoveFrom(ends);
				
				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265}))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {93}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 93);
						result.AddFrom( ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {91}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 91);
						result.AddFrom(ends);
					}
					ends.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// Reads zero or more pairs of a 246 or 247 operator followed by an operand from
		/// expressionAddWayCalc, keeping every repetition count as a possible stopping point.
		/// </summary>
		protected void Iter18(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				// A copy of ends, not a move, because ends must still drive the first pass of the
				// loop.
				old.CopyFrom(ends);
				
				// Marks the zero-pass exit, so the branches that read no operator at all are kept.
				AddWayNode(old, 0);
				// The loop stops only once ends is empty, so it ends when the calls inside it
				// leave no branch that can read another pair.
				do
				{
					if (CheckLAToken(ends, new int[] {247, 246}))
					{
						AddWayNode(ends, 1);
						
						Alt45(ends);
						
						expressionAddWayCalc(ends);
						
						// After each full operator-and-operand pair, the current branches are
						// added to old with way node 0, making this count of pairs another exit.
						ListAddWithWayNode(old, ends, 0);
					}
				}
				while (ends.Count != 0);
				
				// Only the collected exits go back to the caller, never the branches still inside
				// the loop.
				ends.MoveFrom(old);
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// Operator choice for Iter18: token 246 is alternative 0 and 247 is alternative 1.
		/// </summary>
		protected void Alt45(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.MoveFrom(ends);
				
				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {246}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 246);
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {247}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 247);
						result.AddFrom(ends);
					}
					ends.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// Same repetition scheme as Iter18, with operators 248, 249 or 250 (through Alt46) and
		/// operands from expressionFactorWayCalc.
		/// </summary>
		protected void Iter19(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.CopyFrom(ends);
				
				AddWayNode(old, 0);
				do
				{
					if (CheckLAToken(ends, new int[] {249, 250, 248}))
					{
						AddWayNode(ends, 1);
						
						Alt46(ends);
						
						expressionFactorWayCalc(ends);
						
						ListAddWithWayNode(old, ends, 0);
					}
				}
				while (ends.Count != 0);
				
				ends.MoveFrom(old);
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// Operator choice for Iter19, marking 248, 249 and 250 as 0, 1 and 2.
		/// </summary>
		protected void Alt46(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.MoveFrom(ends);
				
				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {248}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 248);
						result.AddFrom( ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {249}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 249);
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {250}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 250);
						result.AddFrom(ends);
					}
					ends.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// Same repetition scheme again, with operators 245, 251 or 252 (through Alt47) and
		/// operands from expressionUnaryWayCalc.
		/// </summary>
		protected void Iter20(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.CopyFrom(ends);
				
				AddWayNode(old, 0);
				do
				{
					if (CheckLAToken(ends, new int[] {245, 252, 251}))
					{
						AddWayNode(ends, 1);
						
						Alt47(ends);
						
						expressionUnaryWayCalc(ends);
						
						ListAddWithWayNode(old, ends, 0);
					}
				}
				while (ends.Count != 0);
				
				ends.MoveFrom(old);
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// Operator choice for Iter20, marking 245, 251 and 252 as 0, 1 and 2.
		/// </summary>
		protected void Alt47(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.MoveFrom(ends);
				
				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {245}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 245);
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {251}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 251);
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {252}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 252);
						result.AddFrom(ends);
					}
					ends.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// Chooses between a prefix token from Alt49 followed by another expressionUnaryWayCalc
		/// (alternative 0) and a plain expressionTermWayCalc (alternative 1). None of the prefix
		/// tokens 248, 249 or 253 appears in alternative 1's set, so a prefix always sends the
		/// input down alternative 0.
		/// </summary>
		protected void Alt48(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.MoveFrom(ends);
				
				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {249, 248, 253}))
					{
						AddWayNode(ends, 0);
						Alt49(ends);
						
						// This recursive call lets prefixes stack: for example, two 249 tokens in
						// a row go through alternative 0 twice before a term is read.
						expressionUnaryWayCalc(ends);
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					// The term route marks alternative 1 and moves straight to the term parse,
					// with no prefix consumed.
					if (CheckLAToken(ends, new int[] {296, 235, 326, 257, 274, 277, 244, 325, 24, 320, 334, 278, 75, 318, 15, 129, 335, 243, 292, 140, 309, 331, 205, 321, 323, 299, 275, 212, 313, 255, 191, 207, 213, 311, 170, 300, 137, 134, 6, 9, 172, 301, 260, 271, 298, 319, 280, 315, 17, 346, 270, 310, 203, 153, 12, 156, 124, 262, 7, 328, 305, 254, 333, 287, 294, 3, 14, 211, 5, 229, 290, 206, 18, 345, 1, 316, 16, 209, 22, 343, 221, 223, 93, 337, 13, 231, 332, 20, 25, 327, 289, 11, 265, 308, 238, 322, 116, 281, 302, 224, 10, 330, 344, 329, 341, 225, 266, 273, 291, 26, 2, 259, 214, 317, 306, 21, 19, 297, 83, 230, 30, 288, 210, 276, 106, 35, 240, 314, 342, 279, 91, 222, 208, 293, 324, 340, 256, 304, 234, 232, 268, 336, 23, 4, 338, 8, 303, 307, 339, 312, 295}))
					{
						AddWayNode(ends, 1);
						expressionTermWayCalc(ends);
						result.AddFrom(ends);
					}
					ends.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
		
		/// <summary>
		/// Prefix choice for Alt48, marking 249, 248 and 253 as 0, 1 and 2. The order differs from
		/// the lookahead list in Alt48, but each token maps to one fixed index.
		/// </summary>
		protected void Alt49(WayPointList ends)
		{
			if (ends.Count == 0) return;
			
			WayPointList old = Helpers.WayPointListCache.Get();
			try
			{
				old.MoveFrom(ends);
				
				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {249}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 249);
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {248}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 248);
						result.AddFrom(ends);
					}
					
					ends.CopyFrom(old);
					if (CheckLAToken(ends, new int[] {253}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 253);
						result.AddFrom(ends);
					}
					ends.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(old);
			}
		}
	}
}
