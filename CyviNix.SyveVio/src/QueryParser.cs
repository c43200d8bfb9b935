/*
 * Grammar rules that work on a WayPointList, a set of parse positions, rather than on one
 * position, and extend every position in the set together. Each rule takes one of three shapes.
 * Alternatives run each guarded branch on a fresh copy of the incoming set and join what comes
 * out. Optional parts join the set that skipped the part with the set that parsed it. Repeats keep
 * an accumulator and loop until no waypoint is left. CheckLAToken chooses the branch, AddWayNode
 * marks its index and Expect consumes a token; every scratch list comes from WayPointListCache and
 * goes back to it in a finally block.
 */
using System.Data.Common;
using System.Security.Permissions;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{
internal partial class QueryParser : CyviNix.SyveVio.BaseParser
{
	/// <summary>
	/// Hands scanner and context straight to BaseParser; this class keeps no fields of its own.
	/// </summary>
	public QueryParser(CyviNix.SyveVio.BaseScanner scanner, CyviNix.SyveVio.BaseSQLContext context) : base(scanner, context)
	{
	}

	/// <summary>
	/// Two alternatives start from the same saved set. Branch 0 is entered only on lookahead 235,
	/// 253, 256 or 186 and runs ParseComplexWayPoint. Branch 1 has no guard and runs
	/// ParseWayPointPrefix. A waypoint that passes the guard is therefore followed down both
	/// branches, and the result holds both outcomes.
	/// </summary>
	protected void ParseAlternativeWayPointPair(CyviNix.SyveVio.WayPointList wayPoints)
	{
		// With no positions there is nothing to extend, and returning here also avoids borrowing
		// lists from the cache.
		if (wayPoints.Count == 0)
		{
			return;
		}
		// The matching Put in finally returns this list to the pool even when a nested parse
		// throws.
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			// Takes the incoming set out of wayPoints so each branch can be reset from this saved
			// copy, which must stay unchanged until every branch has run.
			wayPointList.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					235,
					253,
					256,
					186
				}))
				{
					this.AddWayNode(wayPoints, 0);
					this.ParseComplexWayPoint(wayPoints);
					results.AddFrom(wayPoints);
				}
				// This second reset is needed because branch 0 consumed tokens on wayPoints;
				// without it, branch 1 would continue from where branch 0 stopped instead of from
				// the original positions.
				wayPoints.CopyFrom(wayPointList);
				this.AddWayNode(wayPoints, 1);
				this.ParseWayPointPrefix(wayPoints);
				results.AddFrom(wayPoints);
				// The union of both branches goes back to the caller in the same list object the
				// caller passed in.
				wayPoints.MoveFrom(results);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// The accumulator starts as a copy of the incoming set and gets the node 0 mark only when the
	/// lookahead is 235, 256 or 186. The loop then runs on wayPoints itself, not on that guarded
	/// copy, so a set that fails the first check still goes through the 253 loop.
	/// </summary>
	protected void ParseOptionalLeadingWayNode(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			if (this.CheckLAToken(wayPointList, new int[]
			{
				235,
				256,
				186
			}))
			{
				this.AddWayNode(wayPointList, 0);
			}
			// The loop has no counter; it ends only once the calls inside leave wayPoints empty.
			// Each pass that consumed 253 is merged into the accumulator with index 0, the same
			// index the zero-pass path used.
			do
			{
				if (this.CheckLAToken(wayPoints, new int[]
				{
					253
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.Expect(wayPoints, 253);
					this.ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			// The result is the accumulator, not whatever the last pass left in wayPoints.
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Branch 0 on lookahead 186 or 256 only sets its mark and consumes nothing. Branch 1 needs
	/// lookahead 235 and base.ServerVersion of at least 80000, and then parses a bracketed
	/// waypoint. With ServerVersion 57000, for example, the &amp;&amp; stops before CheckLAToken
	/// runs, so results hold branch 0 alone.
	/// </summary>
	protected void ParseServerVersionGuardedPair(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					186,
					256
				}))
				{
					this.AddWayNode(wayPoints, 0);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				// The version test comes first, so below 80000 the lookahead is not checked at all
				// for this branch.
				if (base.ServerVersion >= 80000 && this.CheckLAToken(wayPoints, new int[]
				{
					235
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.ParseBracketedWayPoint(wayPoints);
					results.AddFrom(wayPoints);
				}
				// If neither branch applied, results is empty, and after this move the caller
				// receives no positions.
				wayPoints.MoveFrom(results);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// The copy marked 0 is the path that skips the optional part. On lookahead 159 the original
	/// set is marked 1 and parsed by ParseParenthesizedWayPoint. AddFrom then joins the skipping
	/// and consuming paths. ParseOptionalTail159 repeats these steps exactly.
	/// </summary>
	protected void ParseOptionalTerminatedPhrase(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			// The mark is set before any check, so the skip path is recorded whatever token comes
			// next.
			this.AddWayNode(wayPointList, 0);
			if (this.CheckLAToken(wayPoints, new int[]
			{
				159
			}))
			{
				this.AddWayNode(wayPoints, 1);
				this.ParseParenthesizedWayPoint(wayPoints);
			}
			// AddFrom appends the skip path to whatever the optional branch left in wayPoints
			// rather than replacing it.
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Zero or more occurrences of token 253 with nothing parsed after it. The copy marked 0 stands
	/// for no occurrence, and each pass that consumes 253 on wayPoints is merged into it.
	/// </summary>
	protected void ParseDelimitedRepeatList(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			// Unlike ParseOptionalLeadingWayNode, the zero-occurrence mark here is set with no
			// lookahead check.
			this.AddWayNode(wayPointList, 0);
			do
			{
				if (this.CheckLAToken(wayPoints, new int[]
				{
					253
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.Expect(wayPoints, 253);
					this.ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Repeats while the lookahead is 158 or 270. Each pass runs ParseKeywordAlternatives and then
	/// ParseJoinOptions, and only after both is the pass merged into the accumulator.
	/// </summary>
	protected void ParseRepeatedGroupWithKeywords(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			do
			{
				// This guard lists exactly the two tokens ParseKeywordAlternatives branches on, so
				// every set let in here has a branch waiting in that method.
				if (this.CheckLAToken(wayPoints, new int[]
				{
					158,
					270
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.ParseKeywordAlternatives(wayPoints);
					this.ParseJoinOptions(wayPoints);
					this.ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Two single-token alternatives: token 158 is branch 0 and token 270 is branch 1. Each branch
	/// checks its token and then Expects that same token. A set whose lookahead is neither token
	/// ends with empty results.
	/// </summary>
	protected void ParseKeywordAlternatives(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					158
				}))
				{
					this.AddWayNode(wayPoints, 0);
					this.Expect(wayPoints, 158);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					270
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.Expect(wayPoints, 270);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// The copy is marked 0 only when the lookahead is in the long token set, which is the same set
	/// ParseMultiAlternativeExpressions uses for its branch 0. When the next token is 255, the
	/// original set is marked 1 and consumes it. The two sets are joined at the end.
	/// </summary>
	protected void ParseOptionalSemicolonExpression(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			if (this.CheckLAToken(wayPointList, new int[]
			{
				241,
				75,
				298,
				309,
				147,
				14,
				303,
				242,
				13,
				310,
				26,
				311,
				4,
				317,
				176,
				42,
				245,
				16,
				18,
				339,
				296,
				313,
				307,
				243,
				17,
				301,
				292,
				19,
				314,
				312,
				318,
				24,
				322,
				297,
				306,
				248,
				124,
				329,
				325,
				15,
				299,
				328,
				305,
				334,
				332,
				22,
				12,
				326,
				11,
				320,
				87,
				327,
				336,
				315,
				323,
				337,
				319,
				321,
				20,
				249,
				304,
				25,
				341,
				357,
				295,
				330,
				316,
				331,
				300,
				246,
				302,
				333,
				244,
				247,
				21,
				5,
				214,
				324,
				23,
				308
			}))
			{
				this.AddWayNode(wayPointList, 0);
			}
			// This check runs on wayPoints, not on the copy, so the two conditions are
			// independent: both, one or neither may set a mark.
			if (this.CheckLAToken(wayPoints, new int[]
			{
				255
			}))
			{
				this.AddWayNode(wayPoints, 1);
				this.Expect(wayPoints, 255);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Zero or more repeats of token 254 followed by ParseBracedWayPoint, with each finished pass
	/// folded back into the accumulator.
	/// </summary>
	protected void ParseRepeatedDotSegment(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			do
			{
				if (this.CheckLAToken(wayPoints, new int[]
				{
					254
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.Expect(wayPoints, 254);
					this.ParseBracedWayPoint(wayPoints);
					this.ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Each pass consumes 216, then the optional part from ParseOptionalPairSuffix, then
	/// ParseScript, in that order, and only then merges into the accumulator.
	/// </summary>
	protected void ParseRepeatedBracketSegment(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			do
			{
				if (this.CheckLAToken(wayPoints, new int[]
				{
					216
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.Expect(wayPoints, 216);
					this.ParseOptionalPairSuffix(wayPoints);
					this.ParseScript(wayPoints);
					this.ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional token 28. The skip path gets its mark only when the lookahead is 186 or 256. If
	/// none of 28, 186 or 256 follows, the copy carries no mark but is still appended at the end.
	/// </summary>
	protected void ParseOptionalPairSuffix(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			if (this.CheckLAToken(wayPointList, new int[]
			{
				186,
				256
			}))
			{
				this.AddWayNode(wayPointList, 0);
			}
			if (this.CheckLAToken(wayPoints, new int[]
			{
				28
			}))
			{
				this.AddWayNode(wayPoints, 1);
				this.Expect(wayPoints, 28);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Same loop as ParseRepeatedDotSegment, but ParseWayPointUnit follows each 254.
	/// </summary>
	protected void ParseRepeatedTrailingSegment(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			do
			{
				if (this.CheckLAToken(wayPoints, new int[]
				{
					254
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.Expect(wayPoints, 254);
					this.ParseWayPointUnit(wayPoints);
					this.ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Uses the same token checks, version gate, branch indices and parse calls as
	/// ParseServerVersionGuardedPair.
	/// </summary>
	protected void ParseVersionGuardedAlternatives(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					186,
					256
				}))
				{
					this.AddWayNode(wayPoints, 0);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (base.ServerVersion >= 80000 && this.CheckLAToken(wayPoints, new int[]
				{
					235
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.ParseBracketedWayPoint(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Same loop as ParseRepeatedDotSegment, but ParseWayPointFactor follows each 254.
	/// </summary>
	protected void ParseRepeatedMemberSegment(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			do
			{
				if (this.CheckLAToken(wayPoints, new int[]
				{
					254
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.Expect(wayPoints, 254);
					this.ParseWayPointFactor(wayPoints);
					this.ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Branch 0 parses ParseWayPointAtom and branch 1 parses ParseJoinTail. The second token set is
	/// the first set plus token 7. Because the sets overlap, a lookahead in the first set enters
	/// both branches from the same saved start, while token 7 enters only branch 1.
	/// </summary>
	protected void ParseMultiAlternativeExpressions(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					241,
					75,
					298,
					309,
					147,
					14,
					303,
					242,
					13,
					310,
					26,
					311,
					4,
					317,
					176,
					42,
					245,
					16,
					18,
					339,
					296,
					313,
					307,
					243,
					17,
					301,
					292,
					19,
					314,
					312,
					318,
					24,
					322,
					297,
					306,
					248,
					124,
					329,
					325,
					15,
					299,
					328,
					305,
					334,
					332,
					22,
					12,
					326,
					11,
					320,
					87,
					327,
					336,
					315,
					323,
					337,
					319,
					321,
					20,
					249,
					304,
					25,
					341,
					357,
					295,
					330,
					316,
					331,
					300,
					246,
					302,
					333,
					244,
					247,
					21,
					5,
					214,
					324,
					23,
					308
				}))
				{
					this.AddWayNode(wayPoints, 0);
					this.ParseWayPointAtom(wayPoints);
					results.AddFrom(wayPoints);
				}
				// Resets to the saved start, because branch 0 has already advanced wayPoints.
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					241,
					75,
					298,
					309,
					147,
					14,
					303,
					242,
					13,
					310,
					26,
					311,
					4,
					317,
					176,
					42,
					245,
					16,
					18,
					339,
					296,
					313,
					307,
					243,
					17,
					301,
					292,
					19,
					314,
					312,
					318,
					24,
					322,
					297,
					306,
					248,
					124,
					329,
					325,
					15,
					299,
					328,
					305,
					334,
					332,
					22,
					12,
					326,
					11,
					320,
					87,
					327,
					336,
					315,
					323,
					337,
					319,
					321,
					20,
					249,
					304,
					25,
					7,
					341,
					357,
					295,
					330,
					316,
					331,
					300,
					246,
					302,
					333,
					244,
					247,
					21,
					5,
					214,
					324,
					23,
					308
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.ParseJoinTail(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	protected void ParseOptionalParenthesizedGroup(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			if (this.CheckLAToken(wayPointList, new int[]
			{
				32
			}))
			{
				this.AddWayNode(wayPointList, 0);
			}
			if (this.CheckLAToken(wayPoints, new int[]
			{
				256
			}))
			{
				this.AddWayNode(wayPoints, 1);
				this.Expect(wayPoints, 256);
				this.ParseWayPointTerm(wayPoints);
				this.Expect(wayPoints, 257);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Branch 0 takes token 4 and branch 1 takes token 5; branch 2 runs ParseInTail for any
	/// lookahead in the long set. That set contains neither 4 nor 5, so a 4 or a 5 cannot also
	/// enter branch 2 through it.
	/// </summary>
	protected void ParseThreeWayAlternatives(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					4
				}))
				{
					this.AddWayNode(wayPoints, 0);
					this.Expect(wayPoints, 4);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					5
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.Expect(wayPoints, 5);
					results.AddFrom(wayPoints);
				}
				// A third reset is needed because branches 0 and 1 each consumed a token on
				// wayPoints.
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					241,
					75,
					298,
					309,
					147,
					14,
					316,
					303,
					242,
					13,
					310,
					311,
					317,
					42,
					245,
					16,
					18,
					339,
					296,
					313,
					307,
					243,
					17,
					301,
					292,
					19,
					314,
					312,
					318,
					24,
					322,
					297,
					306,
					248,
					124,
					329,
					325,
					21,
					328,
					305,
					15,
					334,
					332,
					22,
					12,
					326,
					357,
					11,
					320,
					87,
					327,
					336,
					315,
					323,
					337,
					319,
					321,
					20,
					249,
					304,
					176,
					341,
					26,
					295,
					330,
					299,
					331,
					300,
					246,
					302,
					25,
					333,
					244,
					247,
					214,
					324,
					23,
					308
				}))
				{
					this.AddWayNode(wayPoints, 2);
					this.ParseInTail(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// The optional tail is entered on 70 or 33, and ParseKeywordPairAlternatives then consumes
	/// whichever of the two it is.
	/// </summary>
	protected void ParseOptionalBinaryTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			if (this.CheckLAToken(wayPoints, new int[]
			{
				70,
				33
			}))
			{
				this.AddWayNode(wayPoints, 1);
				this.ParseKeywordPairAlternatives(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Token 33 is branch 0 and token 70 is branch 1. This is the reverse of the guard list in
	/// ParseOptionalBinaryTail, so branch indices follow this method's order and not that list.
	/// </summary>
	protected void ParseKeywordPairAlternatives(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					33
				}))
				{
					this.AddWayNode(wayPoints, 0);
					this.Expect(wayPoints, 33);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					70
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.Expect(wayPoints, 70);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Each pass consumes 158 and then hands the set to ParseUpdateSet before merging into the
	/// accumulator.
	/// </summary>
	protected void ParseRepeatedKeywordSegment(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			do
			{
				if (this.CheckLAToken(wayPoints, new int[]
				{
					158
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.Expect(wayPoints, 158);
					this.ParseUpdateSet(wayPoints);
					this.ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// On lookahead 186, branch 0 hands the whole set to ParseStatements without consuming 186
	/// here. Branch 1 consumes 256, parses ParseWayPointGroup and then Expects 257.
	/// </summary>
	protected void ParseParenthesizedAlternatives(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					186
				}))
				{
					this.AddWayNode(wayPoints, 0);
					this.ParseStatements(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					256
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.Expect(wayPoints, 256);
					this.ParseWayPointGroup(wayPoints);
					this.Expect(wayPoints, 257);
					results.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(results);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// The optional part is entered on lookahead 95 without consuming it here, so ParseSeparator
	/// starts at that token.
	/// </summary>
	protected void ParseOptionalNegatedTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			if (this.CheckLAToken(wayPoints, new int[]
			{
				95
			}))
			{
				this.AddWayNode(wayPoints, 1);
				this.ParseSeparator(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional token 233 followed by ParseWayPointValue; ParseOptionalTail99 has the same shape
	/// with token 99.
	/// </summary>
	protected void ParseOptionalTail233(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			if (this.CheckLAToken(wayPoints, new int[]
			{
				233
			}))
			{
				this.AddWayNode(wayPoints, 1);
				this.Expect(wayPoints, 233);
				this.ParseWayPointValue(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Entered on lookahead 98 without consuming it; ParseCondition starts at that token.
	/// </summary>
	protected void ParseOptionalTail98(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			if (this.CheckLAToken(wayPoints, new int[]
			{
				98
			}))
			{
				this.AddWayNode(wayPoints, 1);
				this.ParseCondition(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	protected void ParseOptionalTail99(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			if (this.CheckLAToken(wayPoints, new int[]
			{
				99
			}))
			{
				this.AddWayNode(wayPoints, 1);
				this.Expect(wayPoints, 99);
				this.ParseWayPointValue(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	protected void ParseOptionalTail159(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			if (this.CheckLAToken(wayPoints, new int[]
			{
				159
			}))
			{
				this.AddWayNode(wayPoints, 1);
				this.ParseParenthesizedWayPoint(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Entered on lookahead 131 without consuming it; ParseGroupBy starts at that token.
	/// </summary>
	protected void ParseOptionalTail131(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			if (this.CheckLAToken(wayPoints, new int[]
			{
				131
			}))
			{
				this.AddWayNode(wayPoints, 1);
				this.ParseGroupBy(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Entered on lookahead 165 without consuming it; ParseHaving starts at that token.
	/// </summary>
	protected void ParseOptionalTail165(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			if (this.CheckLAToken(wayPoints, new int[]
			{
				165
			}))
			{
				this.AddWayNode(wayPoints, 1);
				this.ParseHaving(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Entered on lookahead 92 or 134 without consuming it; ParseLimit receives either token.
	/// </summary>
	protected void ParseOptionalTail92Or134(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			if (this.CheckLAToken(wayPoints, new int[]
			{
				92,
				134
			}))
			{
				this.AddWayNode(wayPoints, 1);
				this.ParseLimit(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Branches 0 to 2 each consume one token: 28, 73 and 74. Branch 3 has no guard and consumes
	/// nothing, so the starting set always reaches results marked 3, which makes the whole rule
	/// optional.
	/// </summary>
	protected void ParseFourWayKeywordAlternatives(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					28
				}))
				{
					this.AddWayNode(wayPoints, 0);
					this.Expect(wayPoints, 28);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					73
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.Expect(wayPoints, 73);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (this.CheckLAToken(wayPoints, new int[]
				{
					74
				}))
				{
					this.AddWayNode(wayPoints, 2);
					this.Expect(wayPoints, 74);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				// Unconditional empty branch. For example, on lookahead 73, results hold the set
				// that consumed 73 under index 1 plus the untouched set under index 3.
				this.AddWayNode(wayPoints, 3);
				results.AddFrom(wayPoints);
				wayPoints.MoveFrom(results);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Repeats while the lookahead is one of eight tokens. Nothing is consumed here; each pass
	/// leaves the token to ParseOperatorKeyword and then merges into the accumulator.
	/// </summary>
	protected void ParseRepeatedOperatorSegment(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList wayPointList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			this.AddWayNode(wayPointList, 0);
			do
			{
				if (this.CheckLAToken(wayPoints, new int[]
				{
					201,
					261,
					204,
					262,
					263,
					100,
					200,
					199
				}))
				{
					this.AddWayNode(wayPoints, 1);
					this.ParseOperatorKeyword(wayPoints);
					this.ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wayPointList);
		}
	}
}
}
