/*
 * Parses the table-source part of the Transact-SQL grammar: dotted object names, joined tables,
 * sub-selects, function-style sources, aliases and hints. It does this by moving a set of parse
 * positions (a WayPointList) through optional (Opt), alternative (Alt) and repeated (Iter) grammar
 * parts. Each method returns at once on an empty list. Alt methods restart every branch from the
 * saved incoming points and join every branch whose lookahead check passed, so inputs that fit
 * several branches are followed in parallel rather than settled by the first match. Scratch lists
 * are borrowed from Helpers.WayPointListCache and handed back in finally blocks, so they are
 * returned even when a nested call throws.
 */
using System.Windows.Forms;
using CyviNix.SyveVio.View.QueryTransformer;
using Parser;

using CyviNix.SyveVio.View;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// MS SQL Server database syntax parser (Transact-SQL)
	/// </summary>
	internal partial class MSSQLParser : BaseParser
	{

	/// <summary>
	/// Optional token 42. The copy of the incoming points is the skip path, and it is tagged with
	/// branch 0 only when its lookahead is in the large set, which does not contain 42. The real
	/// path is tagged with branch 1 and consumes 42 only when 42 is next. Both paths are merged
	/// back into ends at the end.
	/// </summary>
	protected void Opt55(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList actionWayPl = Helpers.WayPointListCache.Get();
		try
		{
			// The skip path must be copied before ends is advanced, because the taken branch below
			// changes ends in place.
			actionWayPl.CopyFrom(ends);
			if(CheckLAToken(actionWayPl, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,8,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,213,238,281,9,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
			{ AddWayNode(actionWayPl, 0); }
			if(CheckLAToken(ends, new int[] {42}))
			{ 
				AddWayNode(ends, 1); 
				Expect(ends, 42);
			}	
			ends.AddFrom(actionWayPl);
		}
		finally
		{
			// Returning the list to the pool in finally keeps the cache balanced even if Expect or
			// a nested call throws.
			Helpers.WayPointListCache.Put(actionWayPl);
		}
	}

	/// <summary>
	/// Outermost of three nested optional segments, each closed by token 289. The full taken path
	/// is [[[Alt59 289] Alt60 289] Alt61 289], so up to three segments can come before whatever the
	/// caller parses next.
	/// </summary>
	protected void Opt56(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList actionWayPl = Helpers.WayPointListCache.Get();
		try
		{
			actionWayPl.CopyFrom(ends);
			// The skip set here lacks 289 but the taken set has it. With 289 next, the skip copy
			// is not tagged but the branch is still entered: an empty leading segment followed by
			// 289.
			if(CheckLAToken(actionWayPl, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
			{ AddWayNode(actionWayPl, 0); }
			if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,289,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
			{ 
				AddWayNode(ends, 1); 
				// Opt57 runs before Alt61 so the innermost optional segments are matched first,
				// leaving Alt61 and the 289 below for the last segment of this level.
				Opt57(ends);
				Alt61(ends);
				Expect(ends, 289);
			}	
			ends.AddFrom(actionWayPl);
		}
		finally
		{
			Helpers.WayPointListCache.Put(actionWayPl);
		}
	}

	/// <summary>
	/// Middle level of the nested segments. Unlike Opt56, both of its sets contain 289, so with 289
	/// next the skip copy and the taken branch are both tagged.
	/// </summary>
	protected void Opt57(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList actionWayPl = Helpers.WayPointListCache.Get();
		try
		{
			actionWayPl.CopyFrom(ends);
			if(CheckLAToken(actionWayPl, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,289,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
			{ AddWayNode(actionWayPl, 0); }
			if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,289,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
			{ 
				AddWayNode(ends, 1); 
				Opt58(ends);
				Alt60(ends);
				Expect(ends, 289);
			}	
			ends.AddFrom(actionWayPl);
		}
		finally
		{
			Helpers.WayPointListCache.Put(actionWayPl);
		}
	}

	/// <summary>
	/// Innermost level: one Alt59 segment followed by token 289. Only Opt57 calls it, so it is
	/// reached only after Opt56 and Opt57 have both taken their branches.
	/// </summary>
	protected void Opt58(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList actionWayPl = Helpers.WayPointListCache.Get();
		try
		{
			actionWayPl.CopyFrom(ends);
			if(CheckLAToken(actionWayPl, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,289,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
			{ AddWayNode(actionWayPl, 0); }
			if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,289,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
			{ 
				AddWayNode(ends, 1); 
				Alt59(ends);
				Expect(ends, 289);
			}	
			ends.AddFrom(actionWayPl);
		}
		finally
		{
			Helpers.WayPointListCache.Put(actionWayPl);
		}
	}

	/// <summary>
	/// A segment that is either an identifier or empty. Branch 1 checks for 289 but consumes
	/// nothing, so the caller's Expect(289) takes the token. This is what lets two 289 tokens stand
	/// side by side.
	/// </summary>
	protected void Alt59(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList pl1 = Helpers.WayPointListCache.Get();
		try
		{
			// The incoming points are parked in pl1 so that each branch can start again from the
			// same positions with ends.CopyFrom(pl1).
			pl1.MoveFrom(ends);
			WayPointList pl2 = Helpers.WayPointListCache.Get();
			try
			{
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
				{ 
					AddWayNode(ends, 0); 
					identifierWayCalc(ends); 
					// Only points that pass a branch's check are added to pl2. pl2 therefore holds
					// the union of all successful branches, and it replaces ends at the end.
					pl2.AddFrom(ends);
				}	
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {289}))
				{ 
					AddWayNode(ends, 1); 
					pl2.AddFrom(ends);
				}	
				ends.MoveFrom(pl2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(pl2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(pl1);
		}
	}

	/// <summary>
	/// Same identifier-or-empty choice as Alt59, used by Opt57 for the middle segment.
	/// </summary>
	protected void Alt60(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList pl1 = Helpers.WayPointListCache.Get();
		try
		{
			pl1.MoveFrom(ends);
			WayPointList pl2 = Helpers.WayPointListCache.Get();
			try
			{
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
				{ 
					AddWayNode(ends, 0); 
					identifierWayCalc(ends); 
					pl2.AddFrom(ends);
				}	
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {289}))
				{ 
					AddWayNode(ends, 1); 
					pl2.AddFrom(ends);
				}	
				ends.MoveFrom(pl2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(pl2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(pl1);
		}
	}

	/// <summary>
	/// Same identifier-or-empty choice as Alt59, used by Opt56 for the outermost segment.
	/// </summary>
	protected void Alt61(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList pl1 = Helpers.WayPointListCache.Get();
		try
		{
			pl1.MoveFrom(ends);
			WayPointList pl2 = Helpers.WayPointListCache.Get();
			try
			{
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
				{ 
					AddWayNode(ends, 0); 
					identifierWayCalc(ends); 
					pl2.AddFrom(ends);
				}	
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {289}))
				{ 
					AddWayNode(ends, 1); 
					pl2.AddFrom(ends);
				}	
				ends.MoveFrom(pl2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(pl2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(pl1);
		}
	}

	/// <summary>
	/// Zero or more joined tables. pl1 first receives a copy of the incoming points tagged with
	/// branch 0, which is the "no more joins" exit. The loop then parses one joinedTable per pass.
	/// </summary>
	protected void Iter25(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList pl1 = Helpers.WayPointListCache.Get();
		try
		{
			pl1.CopyFrom(ends);
			AddWayNode(pl1, 0);
			do 		
			{ 
				// These seven tokens are the same ones that start the three branches of Alt67
				// further down (202, 122, and 83, 67, 129, 120, 105).
				if(CheckLAToken(ends, new int[] {83,67,129,122,202,120,105}))
				{ AddWayNode(ends, 1);joinedTableWayCalc(ends);
				// After each joined table, the points are added to the exit list pl1, so a stop is
				// possible after any number of joins.
				ListAddWithWayNode(pl1, ends, 0); }
			}
			while(ends.Count != 0);
			ends.MoveFrom(pl1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(pl1);
		}
	}

	/// <summary>
	/// A table source is either the broad Alt63 forms (branch 0) or a call-like form starting with
	/// token 177 (branch 1). Branch 1 expects 177, then 203, a parameter list and 204, then an
	/// optional alias through Opt67.
	/// </summary>
	protected void Alt62(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList pl1 = Helpers.WayPointListCache.Get();
		try
		{
			pl1.MoveFrom(ends);
			WayPointList pl2 = Helpers.WayPointListCache.Get();
			try
			{
				ends.CopyFrom(pl1);
				// This set is larger than the plain name set: it also contains 264, 61, 110 and
				// 203. Those are the tokens that open the specific branches inside Alt63.
				if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,264,323,339,212,243,191,205,207,222,234,6,275,61,260,271,140,19,280,17,346,270,203,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,289,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,110,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
				{ 
					AddWayNode(ends, 0); 
					Alt63(ends);
				pl2.AddFrom(ends);
				}	
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {177}))
				{ 
					AddWayNode(ends, 1); 
					Expect(ends, 177);
					Expect(ends, 203);
					functionParametersListWayCalc(ends);
		
					Expect(ends, 204);
					Opt67(ends);
				pl2.AddFrom(ends);
				}	
				ends.MoveFrom(pl2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(pl2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(pl1);
		}
	}

	/// <summary>
	/// Five forms, tagged 0 to 4. Form 0 is 203 followed by Alt64. Form 1 is an object with a
	/// parenthesized parameter list and an optional alias. Form 2 is an object with an optional
	/// alias and an optional hint. Form 3 starts with 110 or 61 and has an object, a column or 245,
	/// a string literal and optional extras. Form 4 starts with 264 and has an object and a
	/// parameter list.
	/// </summary>
	protected void Alt63(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList pl1 = Helpers.WayPointListCache.Get();
		try
		{
			pl1.MoveFrom(ends);
			WayPointList pl2 = Helpers.WayPointListCache.Get();
			try
			{
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {203}))
				{ 
					AddWayNode(ends, 0); 
					Expect(ends, 203);
					Alt64(ends);
				pl2.AddFrom(ends);
				}	
				ends.CopyFrom(pl1);
				// Forms 1 and 2 use the same lookahead set. A name therefore enters both forms:
				// form 1 survives only if 203 follows the object, and form 2 allows an alias or
				// hint instead.
				if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,289,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
				{ 
					AddWayNode(ends, 1); 
					dbObjectWayCalc(ends);
					Expect(ends, 203);
					functionParametersListWayCalc(ends);
		
					Expect(ends, 204);
					Opt61(ends);
				pl2.AddFrom(ends);
				}	
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,289,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
				{ 
					AddWayNode(ends, 2); 
					dbObjectWayCalc(ends);
					Opt62(ends);
					Opt63(ends);
				pl2.AddFrom(ends);
				}	
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {110,61}))
				{ 
					AddWayNode(ends, 3); 
					Alt65(ends);
		
					Expect(ends, 203);
					dbObjectWayCalc(ends);
					// Inside form 3 the arguments are separated by 202. The shape is 203, object,
					// 202, Alt66, 202, string literal, an optional 202 with token 1 (Opt64), then
					// 204.
					Expect(ends, 202);
					Alt66(ends);
		
					Expect(ends, 202);
					stringLiteralWayCalc(ends);
					Opt64(ends);
		
					Expect(ends, 204);
					Opt65(ends);
				pl2.AddFrom(ends);
				}	
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {264}))
				{ 
					AddWayNode(ends, 4); 
					Expect(ends, 264);
					dbObjectWayCalc(ends);
		
					Expect(ends, 203);
					functionParametersListWayCalc(ends);
		
					Expect(ends, 204);
					Opt66(ends);
				pl2.AddFrom(ends);
				}	
				ends.MoveFrom(pl2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(pl2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(pl1);
		}
	}

	/// <summary>
	/// Continues form 0 of Alt63 after its 203. It takes either a table source closed by 204, or a
	/// sub-select closed by 204 with an optional alias and an optional parenthesized alias list.
	/// </summary>
	protected void Alt64(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList pl1 = Helpers.WayPointListCache.Get();
		try
		{
			pl1.MoveFrom(ends);
			WayPointList pl2 = Helpers.WayPointListCache.Get();
			try
			{
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,264,323,339,212,243,191,205,207,222,234,6,275,61,260,271,140,19,280,17,346,270,203,331,262,334,328,333,287,232,14,211,5,229,206,18,345,177,16,325,343,223,24,337,221,231,332,20,268,327,289,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,110,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
				{ 
					AddWayNode(ends, 0); 
					tableSourceWayCalc(ends);
					Expect(ends, 204);
				pl2.AddFrom(ends);
				}	
				ends.CopyFrom(pl1);
				// 203 is in both this set and the table-source set above. With 203 next, both
				// branches are explored, and only the one whose later Expect calls match keeps its
				// points.
				if(CheckLAToken(ends, new int[] {103,203}))
				{ 
					AddWayNode(ends, 1); 
					subSelectStatementWayCalc(ends);
		
					Expect(ends, 204);
					Opt59(ends);
					Opt60(ends);
				pl2.AddFrom(ends);
				}	
				ends.MoveFrom(pl2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(pl2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(pl1);
		}
	}

	/// <summary>
	/// Optional alias after a parenthesized sub-select. The skip copy is tagged with branch 0
	/// without any lookahead check, so skipping the alias is always kept as a path. The alias
	/// branch runs when the next token is 42 or a name token.
	/// </summary>
	protected void Opt59(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList actionWayPl = Helpers.WayPointListCache.Get();
		try
		{
			actionWayPl.CopyFrom(ends);
			AddWayNode(actionWayPl, 0);
			if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,42,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
			{ 
				AddWayNode(ends, 1); 
				aliasObjectWayCalc(ends);
			}	
			ends.AddFrom(actionWayPl);
		}
		finally
		{
			Helpers.WayPointListCache.Put(actionWayPl);
		}
	}

	/// <summary>
	/// Optional parenthesized list after the sub-select alias: 203, an alias expression list, then
	/// 204. As in Opt59, skipping is tagged without any check.
	/// </summary>
	protected void Opt60(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList actionWayPl = Helpers.WayPointListCache.Get();
		try
		{
			actionWayPl.CopyFrom(ends);
			AddWayNode(actionWayPl, 0);
			if(CheckLAToken(ends, new int[] {203}))
			{ 
				AddWayNode(ends, 1); 
				Expect(ends, 203);
		
				aliasExpressionListWayCalc(ends);
		
				Expect(ends, 204);
			}	
			ends.AddFrom(actionWayPl);
		}
		finally
		{
			Helpers.WayPointListCache.Put(actionWayPl);
		}
	}

	/// <summary>
	/// Optional alias after the object-with-parameters form (form 1 of Alt63). It uses the same
	/// trigger set as Opt59: 42 or a name token.
	/// </summary>
	protected void Opt61(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList actionWayPl = Helpers.WayPointListCache.Get();
		try
		{
			actionWayPl.CopyFrom(ends);
			AddWayNode(actionWayPl, 0);
			if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,42,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
			{ 
				AddWayNode(ends, 1); 
				aliasObjectWayCalc(ends);
			}	
			ends.AddFrom(actionWayPl);
		}
		finally
		{
			Helpers.WayPointListCache.Put(actionWayPl);
		}
	}

	/// <summary>
	/// Optional alias after a plain object (form 2 of Alt63). Opt63 runs after it, so an alias
	/// comes before a hint.
	/// </summary>
	protected void Opt62(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList actionWayPl = Helpers.WayPointListCache.Get();
		try
		{
			actionWayPl.CopyFrom(ends);
			AddWayNode(actionWayPl, 0);
			if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,42,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
			{ 
				AddWayNode(ends, 1); 
				aliasObjectWayCalc(ends);
			}	
			ends.AddFrom(actionWayPl);
		}
		finally
		{
			Helpers.WayPointListCache.Put(actionWayPl);
		}
	}

	/// <summary>
	/// Optional join hint after a plain object, entered when the next token is 196 or 203. 203 also
	/// opens other constructs, so this branch and the skip path can both go on.
	/// </summary>
	protected void Opt63(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList actionWayPl = Helpers.WayPointListCache.Get();
		try
		{
			actionWayPl.CopyFrom(ends);
			AddWayNode(actionWayPl, 0);
			if(CheckLAToken(ends, new int[] {196,203}))
			{ 
				AddWayNode(ends, 1); 
				joinObjectHintWayCalc(ends);
			}	
			ends.AddFrom(actionWayPl);
		}
		finally
		{
			Helpers.WayPointListCache.Put(actionWayPl);
		}
	}

	/// <summary>
	/// The keyword choice that opens form 3 of Alt63: token 110 is branch 0 and token 61 is branch
	/// 1. Each branch consumes its own token.
	/// </summary>
	protected void Alt65(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList pl1 = Helpers.WayPointListCache.Get();
		try
		{
			pl1.MoveFrom(ends);
			WayPointList pl2 = Helpers.WayPointListCache.Get();
			try
			{
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {110}))
				{ 
					AddWayNode(ends, 0); 
					Expect(ends, 110);
				pl2.AddFrom(ends);
				}	
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {61}))
				{ 
					AddWayNode(ends, 1); 
					Expect(ends, 61);
				pl2.AddFrom(ends);
				}	
				ends.MoveFrom(pl2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(pl2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(pl1);
		}
	}

	/// <summary>
	/// The middle argument of form 3: a column reference (branch 0) or token 245 (branch 1). The
	/// column set adds 93 and 91 to the usual name tokens.
	/// </summary>
	protected void Alt66(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList pl1 = Helpers.WayPointListCache.Get();
		try
		{
			pl1.MoveFrom(ends);
			WayPointList pl2 = Helpers.WayPointListCache.Get();
			try
			{
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,289,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,93,279,91,208,23,324,335,277,336,4,338,35,209,265}))
				{ 
					AddWayNode(ends, 0); 
					dbColumnWayCalc(ends);
				pl2.AddFrom(ends);
				}	
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {245}))
				{ 
					AddWayNode(ends, 1); 
					Expect(ends, 245);
				pl2.AddFrom(ends);
				}	
				ends.MoveFrom(pl2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(pl2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(pl1);
		}
	}

	/// <summary>
	/// Optional trailing 202 followed by token 1 inside form 3. The skip copy is tagged only when
	/// 204 is next, and the taken branch only when 202 is next. With 202 next, only the taken
	/// branch is tagged; with 204 next, only the skip.
	/// </summary>
	protected void Opt64(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList actionWayPl = Helpers.WayPointListCache.Get();
		try
		{
			actionWayPl.CopyFrom(ends);
			if(CheckLAToken(actionWayPl, new int[] {204}))
			{ AddWayNode(actionWayPl, 0); }
			if(CheckLAToken(ends, new int[] {202}))
			{ 
				AddWayNode(ends, 1); 
				Expect(ends, 202);
				Expect(ends, 1);
			}	
			ends.AddFrom(actionWayPl);
		}
		finally
		{
			Helpers.WayPointListCache.Put(actionWayPl);
		}
	}

	/// <summary>
	/// Optional alias after the closing 204 of form 3. It uses the same unconditional skip and the
	/// same trigger set as Opt59.
	/// </summary>
	protected void Opt65(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList actionWayPl = Helpers.WayPointListCache.Get();
		try
		{
			actionWayPl.CopyFrom(ends);
			AddWayNode(actionWayPl, 0);
			if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,42,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
			{ 
				AddWayNode(ends, 1); 
				aliasObjectWayCalc(ends);
			}	
			ends.AddFrom(actionWayPl);
		}
		finally
		{
			Helpers.WayPointListCache.Put(actionWayPl);
		}
	}

	/// <summary>
	/// Optional alias after the parameter list of form 4 (the branch for token 264).
	/// </summary>
	protected void Opt66(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList actionWayPl = Helpers.WayPointListCache.Get();
		try
		{
			actionWayPl.CopyFrom(ends);
			AddWayNode(actionWayPl, 0);
			if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,42,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
			{ 
				AddWayNode(ends, 1); 
				aliasObjectWayCalc(ends);
			}	
			ends.AddFrom(actionWayPl);
		}
		finally
		{
			Helpers.WayPointListCache.Put(actionWayPl);
		}
	}

	/// <summary>
	/// Optional alias after the parameter list of the 177 branch in Alt62.
	/// </summary>
	protected void Opt67(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList actionWayPl = Helpers.WayPointListCache.Get();
		try
		{
			actionWayPl.CopyFrom(ends);
			AddWayNode(actionWayPl, 0);
			if(CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,42,323,339,212,243,191,205,207,222,234,6,275,260,271,140,19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,223,24,337,221,231,332,20,268,327,213,238,281,224,330,329,25,341,225,266,273,26,214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}))
			{ 
				AddWayNode(ends, 1); 
				aliasObjectWayCalc(ends);
			}	
			ends.AddFrom(actionWayPl);
		}
		finally
		{
			Helpers.WayPointListCache.Put(actionWayPl);
		}
	}

	/// <summary>
	/// One joined table, in one of three forms. Branch 0 is 202 then a sub table source. Branch 1
	/// is 122 then 120 then a sub table source. Branch 2 is an optional join qualifier through
	/// Alt68, then 120, a sub table source, Opt70, 168 and a logical expression.
	/// </summary>
	protected void Alt67(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList pl1 = Helpers.WayPointListCache.Get();
		try
		{
			pl1.MoveFrom(ends);
			WayPointList pl2 = Helpers.WayPointListCache.Get();
			try
			{
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {202}))
				{ 
					AddWayNode(ends, 0); 
					Expect(ends, 202);
					subTableSourceWayCalc(ends);
				pl2.AddFrom(ends);
				}	
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {122}))
				{ 
					AddWayNode(ends, 1); 
					Expect(ends, 122);
					Expect(ends, 120);
					subTableSourceWayCalc(ends);
				pl2.AddFrom(ends);
				}	
				ends.CopyFrom(pl1);
				// 120 is in this set because Alt68 has an empty branch. A join that starts
				// directly with 120 enters branch 2, and Alt68 leaves 120 for the Expect below.
				if(CheckLAToken(ends, new int[] {83,67,129,120,105}))
				{ 
					AddWayNode(ends, 2); 
					Alt68(ends);
		
					Expect(ends, 120);
					subTableSourceWayCalc(ends);
					Opt70(ends);
					Expect(ends, 168);
					expressionLogicalWayCalc(ends);
				pl2.AddFrom(ends);
				}	
				ends.MoveFrom(pl2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(pl2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(pl1);
		}
	}

	/// <summary>
	/// The qualifier before 120 in a joined table. Branch 0 runs on 83, 67, 129 or 105 and parses
	/// Alt69 and then Opt69. Branch 1 runs on 120 and consumes nothing, so the caller's Expect(120)
	/// takes that token.
	/// </summary>
	protected void Alt68(WayPointList ends)
	
	{
		if (ends.Count == 0) 
			return;
		WayPointList pl1 = Helpers.WayPointListCache.Get();
		try
		{
			pl1.MoveFrom(ends);
			WayPointList pl2 = Helpers.WayPointListCache.Get();
			try
			{
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {83,67,129,105}))
				{ 
					AddWayNode(ends, 0); 
					Alt69(ends);
					Opt69(ends);
				pl2.AddFrom(ends);
				}	
				ends.CopyFrom(pl1);
				if(CheckLAToken(ends, new int[] {120}))
				{ 
					AddWayNode(ends, 1); 
				pl2.AddFrom(ends);
				}	
				ends.MoveFrom(pl2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(pl2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(pl1);
		}
	}

	}
}
