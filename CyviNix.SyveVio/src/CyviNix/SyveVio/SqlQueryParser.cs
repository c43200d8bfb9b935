/*
 * Implements grammar rules as methods that each advance a whole set of candidate parse positions,
 * a WayPointList, instead of a single position. A rule with several choices saves its entry
 * points, runs every branch whose lookahead guard passes from a fresh copy of them, and hands back
 * the union of all branch results. An optional part merges a skip copy of the entry points with
 * the points that went through it. A repeated part loops until the working list is empty and
 * gathers the points after each pass. Scratch lists come from WayPointListCache and are returned
 * in finally blocks, and every rule returns at once on an empty set, so a dead path costs nothing
 * further down.
 */
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	internal partial class SqlQueryParser : BaseParser
	{
		/// <summary>
		/// Tries twenty-one branches, numbered 0 to 20, each from the same saved entry points, and
		/// leaves in wayPoints the union of every branch whose guard passed. The branches are not
		/// exclusive: 0 and 4 both open on 104, and 9 through 12 all open on 151. A code such as
		/// 239 sits in the guard sets of both branch 2 and branch 3. In each of these cases every
		/// matching branch runs, and all of their results are kept so that later tokens can decide
		/// between them.
		/// </summary>
		protected void ParseValueExpression(WayPointList wayPoints)
		{
			// An empty set means no live path reaches this rule, so nothing is parsed and callers
			// can chain rule calls without checking first.
			if (wayPoints.Count == 0)
			{
				return;
			}
			// Both pooled lists go back to WayPointListCache in finally blocks, even when a nested
			// parse throws; the inner list is returned before the outer one.
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				// The entry points are saved in wayPointList, and each branch below restores from
				// it before it runs.
				wayPointList.MoveFrom(wayPoints);
				// alternatives collects the end points of each branch that ran, and it is handed
				// back only after all branches have been tried.
				WayPointList alternatives = WayPointListCache.Get();
				try
				{
					// This reset before each branch makes a branch start from the entry points
					// rather than from where the previous branch left them. Dropping any reset
					// would feed one branch's output into the next branch.
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						104
					}))
					{
						// The index given to AddWayNode is the branch number, counted from 0 in
						// source order, so reordering or inserting branches changes what the paths
						// record.
						base.AddWayNode(wayPoints, 0);
						// Branch 0 brackets ParseValueExpression2 between 104 and 105, while
						// branch 4 opens on the same 104 but parses ParseArgumentList, so both run
						// for the same input.
						base.Expect(wayPoints, 104);
						this.ParseValueExpression2(wayPoints);
						base.Expect(wayPoints, 105);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					// This guard set holds exactly the twenty-nine codes ParseOperand branches on,
					// though this branch calls ParseAliasClause.
					if (base.CheckLAToken(wayPoints, new int[]
					{
						240,
						204,
						242,
						199,
						37,
						7,
						6,
						71,
						91,
						3,
						246,
						200,
						36,
						49,
						243,
						83,
						30,
						33,
						35,
						245,
						241,
						93,
						8,
						32,
						9,
						244,
						38,
						201,
						2
					}))
					{
						base.AddWayNode(wayPoints, 1);
						this.ParseAliasClause(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					// The same twenty-three codes guard the optional bodies of ParseOrChain,
					// ParseAndChain, ParseNotChain and ParseComparisonChain, and branch 1 of
					// ParseUnaryOperand.
					if (base.CheckLAToken(wayPoints, new int[]
					{
						239,
						166,
						168,
						165,
						4,
						164,
						152,
						237,
						49,
						91,
						167,
						195,
						235,
						154,
						153,
						193,
						236,
						159,
						194,
						158,
						238,
						5,
						156
					}))
					{
						base.AddWayNode(wayPoints, 2);
						this.ParseColumnAlias(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					// This larger set overlaps the one above. A code listed in both, for example
					// 239, sends the same entry points into ParseColumnAlias and into
					// ParseBracketedName, and both results are collected.
					if (base.CheckLAToken(wayPoints, new int[]
					{
						216,
						239,
						64,
						226,
						215,
						225,
						159,
						224,
						221,
						212,
						152,
						164,
						228,
						238,
						165,
						144,
						168,
						234,
						235,
						227,
						231,
						167,
						236,
						154,
						4,
						49,
						158,
						232,
						211,
						213,
						209,
						223,
						220,
						156,
						217,
						79,
						210,
						195,
						219,
						230,
						193,
						84,
						218,
						5,
						229,
						214,
						222,
						153,
						237,
						160,
						166,
						91,
						194,
						233
					}))
					{
						base.AddWayNode(wayPoints, 3);
						this.ParseBracketedName(wayPoints);
						// ParseOptionalSuffix2 returns the path both with and without a suffix, so
						// both versions of a bracketed name reach alternatives.
						this.ParseOptionalSuffix2(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						104
					}))
					{
						base.AddWayNode(wayPoints, 4);
						base.Expect(wayPoints, 104);
						this.ParseArgumentList(wayPoints);
						base.Expect(wayPoints, 105);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						23
					}))
					{
						base.AddWayNode(wayPoints, 5);
						this.ParseBetweenPredicate3(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						208
					}))
					{
						base.AddWayNode(wayPoints, 6);
						this.ParseExistsPredicate2(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					// Branches 9 to 12 share the guard 151 and differ only in the rule they call,
					// so all four run on the same input and their outputs are merged.
					if (base.CheckLAToken(wayPoints, new int[]
					{
						160
					}))
					{
						base.AddWayNode(wayPoints, 7);
						this.ParseInPredicate2(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						209
					}))
					{
						base.AddWayNode(wayPoints, 8);
						this.ParseLikePredicate2(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						151
					}))
					{
						base.AddWayNode(wayPoints, 9);
						this.ParseParenthesizedGroup(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						151
					}))
					{
						base.AddWayNode(wayPoints, 10);
						this.ParseNotBetweenClause(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						151
					}))
					{
						base.AddWayNode(wayPoints, 11);
						this.ParseIsClause(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						151
					}))
					{
						base.AddWayNode(wayPoints, 12);
						this.ParseBracketedList2(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						145
					}))
					{
						base.AddWayNode(wayPoints, 13);
						this.ParseCaseWhenClause(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					// Branch 14 is the only branch here whose guard accepts two opening codes, 149
					// or 148.
					if (base.CheckLAToken(wayPoints, new int[]
					{
						149,
						148
					}))
					{
						base.AddWayNode(wayPoints, 14);
						this.ParseSelectStatement(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						150
					}))
					{
						base.AddWayNode(wayPoints, 15);
						this.ParseCreateStatement(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						144
					}))
					{
						base.AddWayNode(wayPoints, 16);
						this.ParseUpdateStatement(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						143
					}))
					{
						base.AddWayNode(wayPoints, 17);
						this.ParseDeleteStatement(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					// Branches 18 to 20 each consume a single token, 10, 11 or 12, and nothing
					// else.
					if (base.CheckLAToken(wayPoints, new int[]
					{
						10
					}))
					{
						base.AddWayNode(wayPoints, 18);
						base.Expect(wayPoints, 10);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						11
					}))
					{
						base.AddWayNode(wayPoints, 19);
						base.Expect(wayPoints, 11);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						12
					}))
					{
						base.AddWayNode(wayPoints, 20);
						base.Expect(wayPoints, 12);
						alternatives.AddFrom(wayPoints);
					}
					// Hands the union of all branch results back through wayPoints; when no guard
					// matched, alternatives is still empty at this point.
					wayPoints.MoveFrom(alternatives);
					// The return sits inside both try blocks, so both finally blocks still run and
					// give the two pooled lists back.
					return;
				}
				finally
				{
					WayPointListCache.Put(alternatives);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// Optional suffix: the skip copy is tagged 0 with no lookahead check at all. The entry
		/// points go on into ParseTypeSpecifier only under the 134 or 133 guard. The skip copy is
		/// then merged in, so the result holds both the path without a suffix and the path with
		/// one.
		/// </summary>
		protected void ParseOptionalSuffix2(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				// The copy is taken before anything advances wayPoints, so it still stands at the
				// entry points when it is merged.
				wayPointList.CopyFrom(wayPoints);
				base.AddWayNode(wayPointList, 0);
				if (base.CheckLAToken(wayPoints, new int[]
				{
					134,
					133
				}))
				{
					base.AddWayNode(wayPoints, 1);
					this.ParseTypeSpecifier(wayPoints);
				}
				// This merge after the optional part keeps the path with no suffix; without it,
				// that path would be lost.
				wayPoints.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// Twenty-six branches, numbered 0 to 25, using the same save, reset and merge scheme as
		/// ParseValueExpression. Most branches consume a single token. Branch 3 passes 7, 9, 8 and
		/// 6 to ParseTopClause without consuming them, and branches 4 to 6 consume 199, 200 or 201
		/// before calling ParseTopClause. Branch 7 goes to ParseGroupingSets, and branch 14 follows
		/// 243 with ParseSimpleExpression.
		/// </summary>
		protected void ParseOperand(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(wayPoints);
				WayPointList alternatives = WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						2
					}))
					{
						base.AddWayNode(wayPoints, 0);
						base.Expect(wayPoints, 2);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						3
					}))
					{
						base.AddWayNode(wayPoints, 1);
						base.Expect(wayPoints, 3);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						71
					}))
					{
						base.AddWayNode(wayPoints, 2);
						base.Expect(wayPoints, 71);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					// No Expect runs in this branch, so the guard token is left for ParseTopClause
					// to handle.
					if (base.CheckLAToken(wayPoints, new int[]
					{
						7,
						9,
						8,
						6
					}))
					{
						base.AddWayNode(wayPoints, 3);
						this.ParseTopClause(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					// Branches 4, 5 and 6 differ only in the leading code they consume before
					// making the same ParseTopClause call.
					if (base.CheckLAToken(wayPoints, new int[]
					{
						199
					}))
					{
						base.AddWayNode(wayPoints, 4);
						base.Expect(wayPoints, 199);
						this.ParseTopClause(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						200
					}))
					{
						base.AddWayNode(wayPoints, 5);
						base.Expect(wayPoints, 200);
						this.ParseTopClause(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						201
					}))
					{
						base.AddWayNode(wayPoints, 6);
						base.Expect(wayPoints, 201);
						this.ParseTopClause(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						204
					}))
					{
						base.AddWayNode(wayPoints, 7);
						this.ParseGroupingSets(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						91
					}))
					{
						base.AddWayNode(wayPoints, 8);
						base.Expect(wayPoints, 91);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						49
					}))
					{
						base.AddWayNode(wayPoints, 9);
						base.Expect(wayPoints, 49);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						93
					}))
					{
						base.AddWayNode(wayPoints, 10);
						base.Expect(wayPoints, 93);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						240
					}))
					{
						base.AddWayNode(wayPoints, 11);
						base.Expect(wayPoints, 240);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						241
					}))
					{
						base.AddWayNode(wayPoints, 12);
						base.Expect(wayPoints, 241);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						242
					}))
					{
						base.AddWayNode(wayPoints, 13);
						base.Expect(wayPoints, 242);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					// Branch 14 is the only branch here that follows its token with
					// ParseSimpleExpression.
					if (base.CheckLAToken(wayPoints, new int[]
					{
						243
					}))
					{
						base.AddWayNode(wayPoints, 14);
						base.Expect(wayPoints, 243);
						this.ParseSimpleExpression(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						35
					}))
					{
						base.AddWayNode(wayPoints, 15);
						base.Expect(wayPoints, 35);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						83
					}))
					{
						base.AddWayNode(wayPoints, 16);
						base.Expect(wayPoints, 83);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						244
					}))
					{
						base.AddWayNode(wayPoints, 17);
						base.Expect(wayPoints, 244);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						245
					}))
					{
						base.AddWayNode(wayPoints, 18);
						base.Expect(wayPoints, 245);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						246
					}))
					{
						base.AddWayNode(wayPoints, 19);
						base.Expect(wayPoints, 246);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						32
					}))
					{
						base.AddWayNode(wayPoints, 20);
						base.Expect(wayPoints, 32);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						30
					}))
					{
						base.AddWayNode(wayPoints, 21);
						base.Expect(wayPoints, 30);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						33
					}))
					{
						base.AddWayNode(wayPoints, 22);
						base.Expect(wayPoints, 33);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						37
					}))
					{
						base.AddWayNode(wayPoints, 23);
						base.Expect(wayPoints, 37);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						36
					}))
					{
						base.AddWayNode(wayPoints, 24);
						base.Expect(wayPoints, 36);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						38
					}))
					{
						base.AddWayNode(wayPoints, 25);
						base.Expect(wayPoints, 38);
						alternatives.AddFrom(wayPoints);
					}
					// This leaves the union of all branch results in wayPoints, in the same way as
					// ParseValueExpression.
					wayPoints.MoveFrom(alternatives);
					return;
				}
				finally
				{
					WayPointListCache.Put(alternatives);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// Optional nested chain: on one of the shared twenty-three codes, the path goes through
		/// ParseAndChain, then one ParseSimpleOperand2, then 13. ParseAndChain, ParseNotChain and
		/// ParseComparisonChain each repeat this one level further down. A fully taken chain
		/// therefore reads four ParseSimpleOperand2 and 13 pairs. Because every level is optional
		/// and keeps its skip copy, the result holds paths with anywhere from zero to four pairs.
		/// </summary>
		protected void ParseOrChain(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				// The skip copy is taken before the optional body advances wayPoints, so the path
				// that omits the chain survives.
				wayPointList.CopyFrom(wayPoints);
				// The skip check and the entry check test equal lists against the same codes, so
				// whenever a path may skip it may also enter, and both outcomes are kept.
				if (base.CheckLAToken(wayPointList, new int[]
				{
					239,
					166,
					168,
					165,
					4,
					164,
					152,
					237,
					49,
					91,
					167,
					195,
					235,
					154,
					153,
					193,
					236,
					159,
					194,
					158,
					238,
					5,
					156
				}))
				{
					base.AddWayNode(wayPointList, 0);
				}
				if (base.CheckLAToken(wayPoints, new int[]
				{
					239,
					166,
					168,
					165,
					4,
					164,
					152,
					237,
					49,
					91,
					167,
					195,
					235,
					154,
					153,
					193,
					236,
					159,
					194,
					158,
					238,
					5,
					156
				}))
				{
					// The inner chain is parsed before this level's own operand and 13, so the
					// innermost pair comes first in the input.
					base.AddWayNode(wayPoints, 1);
					this.ParseAndChain(wayPoints);
					this.ParseSimpleOperand2(wayPoints);
					base.Expect(wayPoints, 13);
				}
				// Merging the skip copy here adds the no-chain path alongside the entered one.
				wayPoints.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// Same shape as ParseOrChain one level down: the optional body runs ParseNotChain, then
		/// ParseSimpleOperand2, then expects 13.
		/// </summary>
		protected void ParseAndChain(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(wayPoints);
				if (base.CheckLAToken(wayPointList, new int[]
				{
					239,
					166,
					168,
					165,
					4,
					164,
					152,
					237,
					49,
					91,
					167,
					195,
					235,
					154,
					153,
					193,
					236,
					159,
					194,
					158,
					238,
					5,
					156
				}))
				{
					base.AddWayNode(wayPointList, 0);
				}
				if (base.CheckLAToken(wayPoints, new int[]
				{
					239,
					166,
					168,
					165,
					4,
					164,
					152,
					237,
					49,
					91,
					167,
					195,
					235,
					154,
					153,
					193,
					236,
					159,
					194,
					158,
					238,
					5,
					156
				}))
				{
					base.AddWayNode(wayPoints, 1);
					// Recursing into ParseNotChain first puts its pairs before this level's pair.
					this.ParseNotChain(wayPoints);
					this.ParseSimpleOperand2(wayPoints);
					base.Expect(wayPoints, 13);
				}
				wayPoints.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// Same shape again, one level further down: the optional body wraps ParseComparisonChain
		/// with one more operand and 13.
		/// </summary>
		protected void ParseNotChain(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(wayPoints);
				if (base.CheckLAToken(wayPointList, new int[]
				{
					239,
					166,
					168,
					165,
					4,
					164,
					152,
					237,
					49,
					91,
					167,
					195,
					235,
					154,
					153,
					193,
					236,
					159,
					194,
					158,
					238,
					5,
					156
				}))
				{
					base.AddWayNode(wayPointList, 0);
				}
				if (base.CheckLAToken(wayPoints, new int[]
				{
					239,
					166,
					168,
					165,
					4,
					164,
					152,
					237,
					49,
					91,
					167,
					195,
					235,
					154,
					153,
					193,
					236,
					159,
					194,
					158,
					238,
					5,
					156
				}))
				{
					base.AddWayNode(wayPoints, 1);
					// ParseComparisonChain is optional in turn, so this level yields one or two
					// pairs when entered.
					this.ParseComparisonChain(wayPoints);
					this.ParseSimpleOperand2(wayPoints);
					base.Expect(wayPoints, 13);
				}
				wayPoints.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// Innermost level of the chain: the optional body is a single ParseSimpleOperand2 and 13
		/// with no further call, which is where the nesting stops. When the next code is in the
		/// set, the result holds the entry points tagged 0, with nothing consumed, plus the points
		/// after one operand and 13, tagged 1.
		/// </summary>
		protected void ParseComparisonChain(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(wayPoints);
				if (base.CheckLAToken(wayPointList, new int[]
				{
					239,
					166,
					168,
					165,
					4,
					164,
					152,
					237,
					49,
					91,
					167,
					195,
					235,
					154,
					153,
					193,
					236,
					159,
					194,
					158,
					238,
					5,
					156
				}))
				{
					base.AddWayNode(wayPointList, 0);
				}
				if (base.CheckLAToken(wayPoints, new int[]
				{
					239,
					166,
					168,
					165,
					4,
					164,
					152,
					237,
					49,
					91,
					167,
					195,
					235,
					154,
					153,
					193,
					236,
					159,
					194,
					158,
					238,
					5,
					156
				}))
				{
					base.AddWayNode(wayPoints, 1);
					this.ParseSimpleOperand2(wayPoints);
					base.Expect(wayPoints, 13);
				}
				wayPoints.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// Two branches: branch 0, on a thirty-one-code set, goes to ParseFilterClause, and branch
		/// 1, on the shared twenty-three-code set, goes to ParseSimpleExpression. The results of
		/// every branch whose guard passes are merged.
		/// </summary>
		protected void ParseUnaryOperand(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(wayPoints);
				WayPointList alternatives = WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						216,
						64,
						226,
						215,
						225,
						224,
						221,
						212,
						228,
						144,
						234,
						227,
						231,
						232,
						211,
						213,
						209,
						223,
						220,
						217,
						79,
						210,
						219,
						230,
						84,
						218,
						229,
						214,
						222,
						160,
						233
					}))
					{
						base.AddWayNode(wayPoints, 0);
						this.ParseFilterClause(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						239,
						166,
						168,
						165,
						4,
						164,
						152,
						237,
						49,
						91,
						167,
						195,
						235,
						154,
						153,
						193,
						236,
						159,
						194,
						158,
						238,
						5,
						156
					}))
					{
						base.AddWayNode(wayPoints, 1);
						this.ParseSimpleExpression(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					// The combined results of both branches replace the caller's list.
					wayPoints.MoveFrom(alternatives);
					return;
				}
				finally
				{
					WayPointListCache.Put(alternatives);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// Branch 0 consumes only 112. Branch 1, on a wide set, parses ParseTerm and then
		/// ParseHavingClause. That wide set includes 17 and 42, the codes ParseTerm takes as a
		/// sign, which ParseTerm's own skip guard does not list, so a path starting with a sign
		/// reaches ParseTerm through this branch.
		/// </summary>
		protected void ParseSignedOperand2(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(wayPoints);
				WayPointList alternatives = WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						112
					}))
					{
						base.AddWayNode(wayPoints, 0);
						base.Expect(wayPoints, 112);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						243,
						36,
						210,
						193,
						244,
						237,
						38,
						144,
						5,
						154,
						217,
						35,
						128,
						229,
						209,
						242,
						194,
						224,
						79,
						156,
						236,
						37,
						245,
						232,
						160,
						2,
						211,
						226,
						221,
						239,
						105,
						83,
						152,
						212,
						49,
						3,
						215,
						234,
						199,
						17,
						225,
						32,
						153,
						231,
						104,
						220,
						30,
						33,
						151,
						8,
						132,
						208,
						219,
						240,
						235,
						4,
						158,
						167,
						149,
						204,
						9,
						84,
						166,
						12,
						23,
						143,
						223,
						7,
						164,
						64,
						230,
						200,
						10,
						218,
						241,
						238,
						222,
						91,
						195,
						145,
						213,
						148,
						214,
						246,
						216,
						150,
						127,
						159,
						201,
						168,
						42,
						6,
						11,
						233,
						227,
						93,
						71,
						228,
						165
					}))
					{
						base.AddWayNode(wayPoints, 1);
						this.ParseTerm(wayPoints);
						// ParseHavingClause runs on every path ParseTerm returns, those with a
						// sign and those without.
						this.ParseHavingClause(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(alternatives);
					return;
				}
				finally
				{
					WayPointListCache.Put(alternatives);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// Optional sign: the skip copy is tagged 0 when the next code is in the long set, and the
		/// entry points go to ParseAdditiveSign only on 17 or 42. For input starting with 17, the
		/// entry check passes and ParseAdditiveSign consumes the 17. The skip check fails, because
		/// 17 is not in that set, so the skip copy is merged back untagged.
		/// </summary>
		protected void ParseTerm(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(wayPoints);
				if (base.CheckLAToken(wayPointList, new int[]
				{
					243,
					36,
					210,
					193,
					160,
					237,
					38,
					127,
					144,
					5,
					154,
					217,
					35,
					128,
					229,
					209,
					242,
					194,
					224,
					79,
					156,
					236,
					37,
					245,
					232,
					2,
					211,
					226,
					221,
					239,
					105,
					83,
					152,
					212,
					49,
					3,
					215,
					234,
					199,
					227,
					225,
					32,
					153,
					231,
					104,
					220,
					30,
					33,
					151,
					8,
					132,
					208,
					219,
					240,
					235,
					4,
					158,
					167,
					149,
					204,
					9,
					84,
					166,
					12,
					23,
					143,
					223,
					7,
					164,
					64,
					230,
					200,
					10,
					218,
					241,
					238,
					222,
					91,
					195,
					145,
					213,
					148,
					214,
					246,
					216,
					150,
					244,
					159,
					201,
					168,
					6,
					11,
					233,
					93,
					71,
					228,
					165
				}))
				{
					base.AddWayNode(wayPointList, 0);
				}
				if (base.CheckLAToken(wayPoints, new int[]
				{
					17,
					42
				}))
				{
					base.AddWayNode(wayPoints, 1);
					this.ParseAdditiveSign(wayPoints);
				}
				// The skip copy joins the signed paths, so callers see both the unsigned and the
				// signed readings.
				wayPoints.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// Two single-token branches: 17 is tagged 0 and 42 is tagged 1, and both are merged
		/// through alternatives in the usual way.
		/// </summary>
		protected void ParseAdditiveSign(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(wayPoints);
				WayPointList alternatives = WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						17
					}))
					{
						base.AddWayNode(wayPoints, 0);
						base.Expect(wayPoints, 17);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						42
					}))
					{
						base.AddWayNode(wayPoints, 1);
						base.Expect(wayPoints, 42);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(alternatives);
					return;
				}
				finally
				{
					WayPointListCache.Put(alternatives);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// Optional part: the skip copy is tagged 0 when the next code is 134. On 133, the path
		/// consumes 133, 53 and 104, parses ParseSubqueryFragment, and expects the closing 105. The
		/// skipped path and the taken path both end up in wayPoints.
		/// </summary>
		protected void ParseInPredicate(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(wayPoints);
				if (base.CheckLAToken(wayPointList, new int[]
				{
					134
				}))
				{
					base.AddWayNode(wayPointList, 0);
				}
				if (base.CheckLAToken(wayPoints, new int[]
				{
					133
				}))
				{
					base.AddWayNode(wayPoints, 1);
					base.Expect(wayPoints, 133);
					base.Expect(wayPoints, 53);
					base.Expect(wayPoints, 104);
					// The fragment sits between 104 and 105, so those two Expect calls frame it.
					this.ParseSubqueryFragment(wayPoints);
					base.Expect(wayPoints, 105);
				}
				wayPoints.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// On 135, the path consumes 135 and 106, parses ParseValueExpression2, then lets
		/// ParseLikeEscapeList take any trailing items that follow a 14. The skip copy is tagged 0
		/// when the next code is 137, 105, 136 or 73.
		/// </summary>
		protected void ParseLikePredicate(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(wayPoints);
				if (base.CheckLAToken(wayPointList, new int[]
				{
					137,
					105,
					136,
					73
				}))
				{
					base.AddWayNode(wayPointList, 0);
				}
				if (base.CheckLAToken(wayPoints, new int[]
				{
					135
				}))
				{
					base.AddWayNode(wayPoints, 1);
					base.Expect(wayPoints, 135);
					base.Expect(wayPoints, 106);
					this.ParseValueExpression2(wayPoints);
					// ParseLikeEscapeList also accepts zero items, so a path that ends right after
					// the value is kept.
					this.ParseLikeEscapeList(wayPoints);
				}
				wayPoints.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// Zero or more repetitions of 14 followed by ParseValueExpression2, collected in
		/// wayPointList, which starts as the copy with zero repetitions. Its skip guard uses the
		/// same four codes as ParseLikePredicate.
		/// </summary>
		protected void ParseLikeEscapeList(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(wayPoints);
				if (base.CheckLAToken(wayPointList, new int[]
				{
					137,
					105,
					136,
					73
				}))
				{
					base.AddWayNode(wayPointList, 0);
				}
				// The loop ends only once wayPoints is empty. Each pass that matches 14 stores its
				// end points into wayPointList through ListAddWithWayNode with tag 0. For input 14
				// x 14 y followed by 137, the collected paths stand before anything, after 14 x,
				// and after 14 x 14 y.
				do
				{
					if (base.CheckLAToken(wayPoints, new int[]
					{
						14
					}))
					{
						base.AddWayNode(wayPoints, 1);
						base.Expect(wayPoints, 14);
						this.ParseValueExpression2(wayPoints);
						base.ListAddWithWayNode(wayPointList, wayPoints, 0);
					}
				}
				while (wayPoints.Count != 0);
				// The collected paths replace the caller's list; the loop has just left wayPoints
				// empty.
				wayPoints.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// On 73, the path goes straight to ParseSubqueryFragment, and this method has no Expect
		/// for 73, unlike ParseInPredicate, which consumes its opening code. The skip guard lists
		/// 137, 105 and 136 but not 73.
		/// </summary>
		protected void ParseIsPredicate(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(wayPoints);
				if (base.CheckLAToken(wayPointList, new int[]
				{
					137,
					105,
					136
				}))
				{
					base.AddWayNode(wayPointList, 0);
				}
				if (base.CheckLAToken(wayPoints, new int[]
				{
					73
				}))
				{
					base.AddWayNode(wayPoints, 1);
					this.ParseSubqueryFragment(wayPoints);
				}
				wayPoints.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// The skip copy is tagged 0 when the next code is 105. On 136 or 137, the path enters
		/// ParseDataManipulation, which receives the guard token unconsumed.
		/// </summary>
		protected void ParseExistsPredicate(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(wayPoints);
				if (base.CheckLAToken(wayPointList, new int[]
				{
					105
				}))
				{
					base.AddWayNode(wayPointList, 0);
				}
				if (base.CheckLAToken(wayPoints, new int[]
				{
					136,
					137
				}))
				{
					base.AddWayNode(wayPoints, 1);
					this.ParseDataManipulation(wayPoints);
				}
				wayPoints.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// Two branches. Branch 0 starts from a wide set that does not list 97; it parses a value,
		/// then 97, a value, 169 and a value, and hands any further groups to
		/// ParseBetweenRangeList. Branch 1 starts directly on 97 and parses ParseCaseExpression
		/// between 97 and 169, then a value, then ParseBetweenAlternatives. In each branch the
		/// first group has the same form as one item of the list rule it then calls.
		/// </summary>
		protected void ParseBetweenPredicate(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(wayPoints);
				WayPointList alternatives = WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						243,
						36,
						210,
						193,
						160,
						237,
						38,
						127,
						144,
						5,
						154,
						217,
						35,
						128,
						229,
						209,
						242,
						194,
						224,
						79,
						156,
						236,
						37,
						245,
						232,
						2,
						211,
						226,
						221,
						239,
						83,
						152,
						212,
						49,
						3,
						215,
						234,
						199,
						227,
						225,
						32,
						153,
						231,
						104,
						220,
						30,
						33,
						151,
						8,
						132,
						208,
						219,
						240,
						235,
						4,
						158,
						167,
						149,
						204,
						9,
						84,
						166,
						12,
						23,
						143,
						223,
						7,
						164,
						64,
						230,
						200,
						10,
						218,
						241,
						238,
						222,
						91,
						195,
						145,
						213,
						148,
						214,
						246,
						216,
						150,
						244,
						159,
						201,
						168,
						6,
						11,
						233,
						93,
						71,
						228,
						165
					}))
					{
						base.AddWayNode(wayPoints, 0);
						this.ParseValueExpression2(wayPoints);
						base.Expect(wayPoints, 97);
						this.ParseValueExpression2(wayPoints);
						base.Expect(wayPoints, 169);
						this.ParseValueExpression2(wayPoints);
						// ParseBetweenRangeList covers the second group onward, including none at
						// all.
						this.ParseBetweenRangeList(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(wayPointList);
					if (base.CheckLAToken(wayPoints, new int[]
					{
						97
					}))
					{
						base.AddWayNode(wayPoints, 1);
						base.Expect(wayPoints, 97);
						this.ParseCaseExpression(wayPoints);
						base.Expect(wayPoints, 169);
						this.ParseValueExpression2(wayPoints);
						// This is the same tail pattern as in branch 0, but its list rule also
						// parses ParseCaseExpression between 97 and 169.
						this.ParseBetweenAlternatives(wayPoints);
						alternatives.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(alternatives);
					return;
				}
				finally
				{
					WayPointListCache.Put(alternatives);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// Zero or more groups of 97, value, 169, value, gathered in the same way as in
		/// ParseLikeEscapeList. The zero-group copy is tagged 0 only when the next code is 45 or
		/// 43.
		/// </summary>
		protected void ParseBetweenRangeList(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(wayPoints);
				if (base.CheckLAToken(wayPointList, new int[]
				{
					45,
					43
				}))
				{
					base.AddWayNode(wayPointList, 0);
				}
				// The loop stops only when wayPoints is empty. For input 97 a 169 b 97 c 169 d
				// followed by 45, the result holds the paths after zero, one and two groups.
				do
				{
					if (base.CheckLAToken(wayPoints, new int[]
					{
						97
					}))
					{
						base.AddWayNode(wayPoints, 1);
						base.Expect(wayPoints, 97);
						this.ParseValueExpression2(wayPoints);
						base.Expect(wayPoints, 169);
						this.ParseValueExpression2(wayPoints);
						base.ListAddWithWayNode(wayPointList, wayPoints, 0);
					}
				}
				while (wayPoints.Count != 0);
				// The gathered paths for every group count become the caller's result.
				wayPoints.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}

		/// <summary>
		/// Same loop as ParseBetweenRangeList, except that the part between 97 and 169 is
		/// ParseCaseExpression, matching the first group of branch 1 in ParseBetweenPredicate. The
		/// skip guard is the same 45 and 43.
		/// </summary>
		protected void ParseBetweenAlternatives(WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(wayPoints);
				if (base.CheckLAToken(wayPointList, new int[]
				{
					45,
					43
				}))
				{
					base.AddWayNode(wayPointList, 0);
				}
				do
				{
					if (base.CheckLAToken(wayPoints, new int[]
					{
						97
					}))
					{
						base.AddWayNode(wayPoints, 1);
						base.Expect(wayPoints, 97);
						this.ParseCaseExpression(wayPoints);
						base.Expect(wayPoints, 169);
						this.ParseValueExpression2(wayPoints);
						// Each finished group is added to wayPointList with tag 0, so the result
						// keeps paths after every group count.
						base.ListAddWithWayNode(wayPointList, wayPoints, 0);
					}
				}
				while (wayPoints.Count != 0);
				// The collected set replaces wayPoints, which the loop has emptied.
				wayPoints.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}
}
