/*
 * Runs a set of waypoints through small grammar fragments: each method takes a WayPointList,
 * advances it and leaves in it the results of every branch the fragment allows. Two shapes repeat.
 * Optional fragments copy the input into a pooled list for the skip branch, advance the caller's
 * list through the consuming branch, then merge the two. Choice groups move the input aside,
 * replay it into each branch from that saved copy, and gather each branch's output in a second
 * pooled list that is moved back at the end. Term methods nest into choice groups, so one call can
 * pass through several levels, and every pooled list goes back to WayPointListCache in a finally
 * block.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class SqlExpressionParser : BaseParser
{
	/// <summary>
	/// Optional fragment: token 81 followed by ParseWayAlternativesA, or nothing. The skip branch
	/// lives in a copy tagged with way node 0, and the consuming branch is tagged 1.
	/// </summary>
	protected void ParseWayTermA(WayPointList waypoints)
	{
		// An empty list means no branch is still alive, so returning here avoids taking a pooled
		// list and leaves the caller's list as it is.
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			// CopyFrom leaves the caller's list intact so the consuming branch below can still
			// advance it; tca holds the skip branch.
			tca.CopyFrom(waypoints);
			// The skip copy is only tagged when token 36 is ahead, but it is merged back at the
			// end either way.
			if (base.CheckLAToken(tca, 36))
			{
				base.AddWayNode(tca, 0);
			}
			if (base.CheckLAToken(waypoints, 81))
			{
				base.AddWayNode(waypoints, 1);
				base.Expect(waypoints, 81);
				this.ParseWayAlternativesA(waypoints);
			}
			// The consuming branch's results are already in waypoints, so the skip branch is
			// appended after them; with no token 81 ahead, waypoints is untouched before this
			// merge.
			waypoints.AddFrom(tca);
		}
		finally
		{
			// Returning the list in finally keeps the pool balanced even when Expect or a nested
			// parse throws; tca must not be touched after this.
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Choice between token 1 (tag 0) and token 2 (tag 1), used by ParseWayTermA. Each branch
	/// restarts from the same saved input, so one branch's Expect calls cannot shift where the
	/// other starts.
	/// </summary>
	protected void ParseWayAlternativesA(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			// MoveFrom takes the input out of waypoints, so tca becomes the single saved start
			// point for every branch.
			tca.MoveFrom(waypoints);
			WayPointList tce = WayPointListCache.Get();
			try
			{
				// Reset before each branch; without it the second branch would start where the
				// first one stopped.
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 1))
				{
					base.AddWayNode(waypoints, 0);
					base.Expect(waypoints, 1);
					// tce collects the output of each branch that was taken.
					tce.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 2))
				{
					base.AddWayNode(waypoints, 1);
					base.Expect(waypoints, 2);
					tce.AddFrom(waypoints);
				}
				// The gathered results go back into waypoints for the caller; tce is then returned
				// to the pool.
				waypoints.MoveFrom(tce);
			}
			finally
			{
				// The inner list is put back before the outer one, mirroring the order they were
				// taken.
				WayPointListCache.Put(tce);
			}
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Same optional shape as ParseWayTermA, but the consuming branch expects token 81 and then
	/// token 1 before descending into ParseWayTermC.
	/// </summary>
	protected void ParseWayTermB(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.CopyFrom(waypoints);
			if (base.CheckLAToken(tca, 36))
			{
				base.AddWayNode(tca, 0);
			}
			if (base.CheckLAToken(waypoints, 81))
			{
				base.AddWayNode(waypoints, 1);
				base.Expect(waypoints, 81);
				base.Expect(waypoints, 1);
				// Through ParseWayTermC and ParseWayAlternativesB, the full consuming path here
				// reads 81, 1, 81, then token 1 or token 2.
				this.ParseWayTermC(waypoints);
			}
			waypoints.AddFrom(tca);
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Optional token 81 followed by ParseWayAlternativesB, reached from ParseWayTermB.
	/// </summary>
	protected void ParseWayTermC(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.CopyFrom(waypoints);
			if (base.CheckLAToken(tca, 36))
			{
				base.AddWayNode(tca, 0);
			}
			if (base.CheckLAToken(waypoints, 81))
			{
				base.AddWayNode(waypoints, 1);
				base.Expect(waypoints, 81);
				this.ParseWayAlternativesB(waypoints);
			}
			waypoints.AddFrom(tca);
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Choice between token 1 (tag 0) and token 2 (tag 1) at the end of the ParseWayTermB chain.
	/// </summary>
	protected void ParseWayAlternativesB(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.MoveFrom(waypoints);
			WayPointList tce = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 1))
				{
					base.AddWayNode(waypoints, 0);
					base.Expect(waypoints, 1);
					tce.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 2))
				{
					base.AddWayNode(waypoints, 1);
					base.Expect(waypoints, 2);
					tce.AddFrom(waypoints);
				}
				waypoints.MoveFrom(tce);
			}
			finally
			{
				WayPointListCache.Put(tce);
			}
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Optional 81 then 1, continuing into ParseWayTermE; same shape as ParseWayTermB.
	/// </summary>
	protected void ParseWayTermD(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.CopyFrom(waypoints);
			if (base.CheckLAToken(tca, 36))
			{
				base.AddWayNode(tca, 0);
			}
			if (base.CheckLAToken(waypoints, 81))
			{
				base.AddWayNode(waypoints, 1);
				base.Expect(waypoints, 81);
				base.Expect(waypoints, 1);
				this.ParseWayTermE(waypoints);
			}
			waypoints.AddFrom(tca);
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Optional token 81 then ParseWayAlternativesC, so the ParseWayTermD path reads 81, 1, 81,
	/// then token 1 or token 2.
	/// </summary>
	protected void ParseWayTermE(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.CopyFrom(waypoints);
			if (base.CheckLAToken(tca, 36))
			{
				base.AddWayNode(tca, 0);
			}
			if (base.CheckLAToken(waypoints, 81))
			{
				base.AddWayNode(waypoints, 1);
				base.Expect(waypoints, 81);
				this.ParseWayAlternativesC(waypoints);
			}
			waypoints.AddFrom(tca);
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Choice between token 1 (tag 0) and token 2 (tag 1), reached through ParseWayTermE.
	/// </summary>
	protected void ParseWayAlternativesC(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.MoveFrom(waypoints);
			WayPointList tce = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 1))
				{
					base.AddWayNode(waypoints, 0);
					base.Expect(waypoints, 1);
					tce.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 2))
				{
					base.AddWayNode(waypoints, 1);
					base.Expect(waypoints, 2);
					tce.AddFrom(waypoints);
				}
				waypoints.MoveFrom(tce);
			}
			finally
			{
				WayPointListCache.Put(tce);
			}
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Optional token 81 followed directly by ParseWayAlternativesD, one level deep like
	/// ParseWayTermA.
	/// </summary>
	protected void ParseWayTermF(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.CopyFrom(waypoints);
			if (base.CheckLAToken(tca, 36))
			{
				base.AddWayNode(tca, 0);
			}
			if (base.CheckLAToken(waypoints, 81))
			{
				base.AddWayNode(waypoints, 1);
				base.Expect(waypoints, 81);
				this.ParseWayAlternativesD(waypoints);
			}
			waypoints.AddFrom(tca);
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Choice between token 1 (tag 0) and token 2 (tag 1) for ParseWayTermF.
	/// </summary>
	protected void ParseWayAlternativesD(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.MoveFrom(waypoints);
			WayPointList tce = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 1))
				{
					base.AddWayNode(waypoints, 0);
					base.Expect(waypoints, 1);
					tce.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 2))
				{
					base.AddWayNode(waypoints, 1);
					base.Expect(waypoints, 2);
					tce.AddFrom(waypoints);
				}
				waypoints.MoveFrom(tce);
			}
			finally
			{
				WayPointListCache.Put(tce);
			}
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Optional group of tokens 35, 1, 36. Unlike the term methods, the skip copy is tagged 0 with
	/// no lookahead check, so the skip branch always carries its tag.
	/// </summary>
	protected void ParseWayPairOptional(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.CopyFrom(waypoints);
			base.AddWayNode(tca, 0);
			// The consuming branch is entered on token 35 and then reads all three tokens in
			// order.
			if (base.CheckLAToken(waypoints, 35))
			{
				base.AddWayNode(waypoints, 1);
				base.Expect(waypoints, 35);
				base.Expect(waypoints, 1);
				base.Expect(waypoints, 36);
			}
			waypoints.AddFrom(tca);
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Three-way choice. Branch 0 is taken on token 1 or 2 but calls no Expect here, so it changes
	/// its copy only by the tag; branches 1 and 2 consume tokens 71 and 72.
	/// </summary>
	protected void ParseWayChoiceThree(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.MoveFrom(waypoints);
			WayPointList tce = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tca);
				// Passing two codes lets one branch cover either token.
				if (base.CheckLAToken(waypoints, 1, 2))
				{
					base.AddWayNode(waypoints, 0);
					tce.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 71))
				{
					base.AddWayNode(waypoints, 1);
					base.Expect(waypoints, 71);
					tce.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 72))
				{
					base.AddWayNode(waypoints, 2);
					base.Expect(waypoints, 72);
					tce.AddFrom(waypoints);
				}
				waypoints.MoveFrom(tce);
			}
			finally
			{
				WayPointListCache.Put(tce);
			}
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Five branches tagged 0 through 4. Branches 0 to 3 all begin with token 1, so the lookahead
	/// check cannot choose among them; each is replayed from tca with its own Expect sequence, and
	/// all results are gathered in tce.
	/// </summary>
	protected void ParseWayFourAlternatives(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.MoveFrom(waypoints);
			WayPointList tce = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 1))
				{
					base.AddWayNode(waypoints, 0);
					base.Expect(waypoints, 1);
					// Branch 0 reads token 1, then optionally 72 and 1 through ParseWayTailTwo.
					this.ParseWayTailTwo(waypoints);
					tce.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 1))
				{
					base.AddWayNode(waypoints, 1);
					base.Expect(waypoints, 1);
					// Token 1 is expected twice in a row; with ParseWayTermG, ParseWayTermH and
					// ParseWayAlternativesE this branch can read 1, 1, 81, 1, 81, then 1 or 2.
					base.Expect(waypoints, 1);
					this.ParseWayTermG(waypoints);
					tce.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 1))
				{
					base.AddWayNode(waypoints, 2);
					base.Expect(waypoints, 1);
					// Branches 2 and 3 share the prefix 1, 81 and split after it: branch 2 expects
					// token 1 and goes into ParseWayTermI, branch 3 ends on token 2.
					base.Expect(waypoints, 81);
					base.Expect(waypoints, 1);
					this.ParseWayTermI(waypoints);
					tce.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 1))
				{
					base.AddWayNode(waypoints, 3);
					base.Expect(waypoints, 1);
					base.Expect(waypoints, 81);
					base.Expect(waypoints, 2);
					tce.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tca);
				// Branch 4 is the only one that starts with token 2, consuming just that token.
				if (base.CheckLAToken(waypoints, 2))
				{
					base.AddWayNode(waypoints, 4);
					base.Expect(waypoints, 2);
					tce.AddFrom(waypoints);
				}
				waypoints.MoveFrom(tce);
			}
			finally
			{
				WayPointListCache.Put(tce);
			}
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Optional tokens 72 then 1, used after the leading token 1 of branch 0 in
	/// ParseWayFourAlternatives; the skip copy is tagged when token 36 is ahead.
	/// </summary>
	protected void ParseWayTailTwo(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.CopyFrom(waypoints);
			if (base.CheckLAToken(tca, 36))
			{
				base.AddWayNode(tca, 0);
			}
			if (base.CheckLAToken(waypoints, 72))
			{
				base.AddWayNode(waypoints, 1);
				base.Expect(waypoints, 72);
				base.Expect(waypoints, 1);
			}
			waypoints.AddFrom(tca);
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Optional 81 then 1, continuing into ParseWayTermH for branch 1 of ParseWayFourAlternatives.
	/// </summary>
	protected void ParseWayTermG(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.CopyFrom(waypoints);
			if (base.CheckLAToken(tca, 36))
			{
				base.AddWayNode(tca, 0);
			}
			if (base.CheckLAToken(waypoints, 81))
			{
				base.AddWayNode(waypoints, 1);
				base.Expect(waypoints, 81);
				base.Expect(waypoints, 1);
				this.ParseWayTermH(waypoints);
			}
			waypoints.AddFrom(tca);
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Optional token 81 followed by ParseWayAlternativesE.
	/// </summary>
	protected void ParseWayTermH(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.CopyFrom(waypoints);
			if (base.CheckLAToken(tca, 36))
			{
				base.AddWayNode(tca, 0);
			}
			if (base.CheckLAToken(waypoints, 81))
			{
				base.AddWayNode(waypoints, 1);
				base.Expect(waypoints, 81);
				this.ParseWayAlternativesE(waypoints);
			}
			waypoints.AddFrom(tca);
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Choice between token 1 (tag 0) and token 2 (tag 1) closing the ParseWayTermG chain.
	/// </summary>
	protected void ParseWayAlternativesE(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.MoveFrom(waypoints);
			WayPointList tce = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 1))
				{
					base.AddWayNode(waypoints, 0);
					base.Expect(waypoints, 1);
					tce.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 2))
				{
					base.AddWayNode(waypoints, 1);
					base.Expect(waypoints, 2);
					tce.AddFrom(waypoints);
				}
				waypoints.MoveFrom(tce);
			}
			finally
			{
				WayPointListCache.Put(tce);
			}
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Optional 81 then ParseWayAlternativesF; under branch 2 of ParseWayFourAlternatives the full
	/// path reads 1, 81, 1, 81, then 1 or 2.
	/// </summary>
	protected void ParseWayTermI(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.CopyFrom(waypoints);
			if (base.CheckLAToken(tca, 36))
			{
				base.AddWayNode(tca, 0);
			}
			if (base.CheckLAToken(waypoints, 81))
			{
				base.AddWayNode(waypoints, 1);
				base.Expect(waypoints, 81);
				this.ParseWayAlternativesF(waypoints);
			}
			waypoints.AddFrom(tca);
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Choice between token 1 (tag 0) and token 2 (tag 1) closing the ParseWayTermI chain.
	/// </summary>
	protected void ParseWayAlternativesF(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.MoveFrom(waypoints);
			WayPointList tce = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 1))
				{
					base.AddWayNode(waypoints, 0);
					base.Expect(waypoints, 1);
					tce.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 2))
				{
					base.AddWayNode(waypoints, 1);
					base.Expect(waypoints, 2);
					tce.AddFrom(waypoints);
				}
				waypoints.MoveFrom(tce);
			}
			finally
			{
				WayPointListCache.Put(tce);
			}
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Same 35, 1, 36 group as ParseWayPairOptional, but the skip copy is tagged only when token
	/// 129 is ahead instead of unconditionally.
	/// </summary>
	protected void ParseWayPairWithCode129(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.CopyFrom(waypoints);
			if (base.CheckLAToken(tca, 129))
			{
				base.AddWayNode(tca, 0);
			}
			if (base.CheckLAToken(waypoints, 35))
			{
				base.AddWayNode(waypoints, 1);
				base.Expect(waypoints, 35);
				base.Expect(waypoints, 1);
				base.Expect(waypoints, 36);
			}
			waypoints.AddFrom(tca);
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Same body as ParseWayPairOptional: the skip copy is always tagged 0, and the consuming
	/// branch is entered on token 35 and reads 35, 1, 36.
	/// </summary>
	protected void ParseWayPairWithCode35(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.CopyFrom(waypoints);
			base.AddWayNode(tca, 0);
			if (base.CheckLAToken(waypoints, 35))
			{
				base.AddWayNode(waypoints, 1);
				base.Expect(waypoints, 35);
				base.Expect(waypoints, 1);
				base.Expect(waypoints, 36);
			}
			waypoints.AddFrom(tca);
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// The skip check and the consuming check use the same 13-token set, so when one of those
	/// tokens is ahead both branches carry a tag.
	/// </summary>
	protected void ParseWayOperandList(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.CopyFrom(waypoints);
			if (base.CheckLAToken(tca, 9, 63, 10, 13, 16, 64, 15, 5, 12, 132, 11, 14, 4))
			{
				base.AddWayNode(tca, 0);
			}
			if (base.CheckLAToken(waypoints, 9, 63, 10, 13, 16, 64, 15, 5, 12, 132, 11, 14, 4))
			{
				base.AddWayNode(waypoints, 1);
				// ParseValueList runs on the same list before token 76 is expected, so 76 must
				// follow the values.
				this.ParseValueList(waypoints);
				base.Expect(waypoints, 76);
			}
			waypoints.AddFrom(tca);
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Choice between token 141 (tag 0) and token 142 (tag 1).
	/// </summary>
	protected void ParseWayAlternativesG(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.MoveFrom(waypoints);
			WayPointList tce = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 141))
				{
					base.AddWayNode(waypoints, 0);
					base.Expect(waypoints, 141);
					tce.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 142))
				{
					base.AddWayNode(waypoints, 1);
					base.Expect(waypoints, 142);
					tce.AddFrom(waypoints);
				}
				waypoints.MoveFrom(tce);
			}
			finally
			{
				WayPointListCache.Put(tce);
			}
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
	/// <summary>
	/// Two-way choice: token 47 alone, or a start token from the long set leading through
	/// ParseSelectModifiers and then ParseExistsOperand on the same list.
	/// </summary>
	protected void ParseWayChainOptional(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
		{
			return;
		}
		WayPointList tca = WayPointListCache.Get();
		try
		{
			tca.MoveFrom(waypoints);
			WayPointList tce = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tca);
				if (base.CheckLAToken(waypoints, 47))
				{
					base.AddWayNode(waypoints, 0);
					base.Expect(waypoints, 47);
					tce.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tca);
				// Token 47 is not in this set, so the two branches begin on different tokens.
				if (base.CheckLAToken(waypoints, 1, 72, 66, 14, 136, 34, 138, 134, 84, 71, 44, 4, 15, 9, 5, 80, 81, 77, 130, 64, 137, 2, 16, 128, 83, 36, 10, 12, 11, 85, 132, 35, 82, 13, 63, 135, 7, 133, 86, 127, 139))
				{
					base.AddWayNode(waypoints, 1);
					this.ParseSelectModifiers(waypoints);
					this.ParseExistsOperand(waypoints);
					tce.AddFrom(waypoints);
				}
				waypoints.MoveFrom(tce);
			}
			finally
			{
				WayPointListCache.Put(tce);
			}
		}
		finally
		{
			WayPointListCache.Put(tca);
		}
	}
}
}
