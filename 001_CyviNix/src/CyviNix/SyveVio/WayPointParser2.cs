/*
 * Walks a token grammar as a set of parallel paths: each method takes the current paths in a
 * WayPointList, extends them by one grammar rule and leaves the result in the same list. Choice
 * methods park the incoming paths in a pooled list, replay each alternative from a fresh copy when
 * CheckLAToken accepts its lookahead set, tag the branch with AddWayNode, and gather every passing
 * result before moving them back into the caller's list. Optional methods keep a copy tagged with
 * branch 0 for the path that skips the element, and append it after the taken branch. Each list
 * obtained from Helpers.WayPointListCache is handed back through Put in a finally block, inner
 * lists before outer ones. ParseTopLevelOptions reaches most of the other methods, directly or
 * through nested calls, and those calls end in single Expect steps.
 */
using System.Resources;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{
		internal partial class WayPointParser2 : BaseParser
		{
				/// <summary>
				/// Six alternatives, each guarded by a lookahead set that matches the first tokens
				/// of the rule it begins with. Alternative 1's set {180, 507, 553, 423, 75, 552,
				/// 74} is exactly the union of what ParseOperandSequence's alternatives accept, and
				/// alternatives 2, 3 and 4 mirror ParseAlternateTerm, ParseFourWayChoice and
				/// ParsePairChoice. Every alternative is tried, not just the first that fits, so
				/// overlapping sets would produce several paths.
				/// </summary>
				protected void ParseTopLevelOptions(WayPointList ws) 
				{
					// With no paths left there is nothing to extend, and returning here also skips
					// taking lists from the cache; every method below starts with the same check.
					if (ws.Count == 0)
						return;
					// wsSave holds the incoming paths for the whole call, and each alternative
					// restarts from it.
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try 
					{
						// After MoveFrom, ws serves only as a work area until the final MoveFrom
						// from wsAlt.
						wsSave.MoveFrom(ws);
						// wsAlt collects the result of every alternative that passes its
						// lookahead, in alternative order.
						WayPointList wsAlt = Helpers.WayPointListCache.Get();
						try
						{
							//Alternative 0
							ws.CopyFrom(wsSave);
							// The CopyFrom just above must come before each check, because the
							// previous alternative's Expect calls changed ws; without the reset,
							// alternative 1 would start from where alternative 0 ended.
							if (CheckLAToken(ws, new int[] { 135 }))
							{
								// The number passed here matches the //Alternative label above, so
								// each collected path records which alternative produced it.
								AddWayNode(ws, 0);
								Expect(ws, 135);
								Expect(ws, 293);
								// Appending rather than replacing keeps the paths from earlier
								// alternatives in wsAlt.
								wsAlt.AddFrom(ws);
							};
							//Alternative 1
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 180, 507, 553, 423, 75, 552, 74 }))
							{
								AddWayNode(ws, 1);
								ParseOperandSequence(ws);
								ParseOptionalRangeSuffix(ws);
								ParseOptionalTypedSuffix(ws);
								ParseKeywordWithTail(ws);
								wsAlt.AddFrom(ws);
							};
							//Alternative 2
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 444, 559 }))
							{
								AddWayNode(ws, 2);
								ParseAlternateTerm(ws);
								ParseBoundedRangeOptional(ws);
								wsAlt.AddFrom(ws);
							};
							//Alternative 3
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 468, 560, 436, 437 }))
							{
								AddWayNode(ws, 3);
								ParseFourWayChoice(ws);
								ParseRangeWithInner(ws);
								wsAlt.AddFrom(ws);
							};
							//Alternative 4
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 375, 374 }))
							{
								AddWayNode(ws, 4);
								ParsePairChoice(ws);
								ParseTrailingRange(ws);
								ParseKeywordThenPair(ws);
								wsAlt.AddFrom(ws);
							};
							//Alternative 5
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 450 }))
							{
								AddWayNode(ws, 5);
								Expect(ws, 450);
								ParseGroupedAlternatives(ws);
								wsAlt.AddFrom(ws);
							};
							// If no lookahead set matched, no alternative added anything to wsAlt
							// during this call.
							ws.MoveFrom(wsAlt);
						}
						finally
						{
							// The inner list goes back first, and the outer finally then returns
							// wsSave, so both reach the cache even when a nested parse throws.
							Helpers.WayPointListCache.Put(wsAlt);
						}
					}
					finally 
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Alternative 0 accepts both 75 and 74 because ParseQuotedOrPlainOperand can start
				/// with either; the other five alternatives each consume one token.
				/// </summary>
				protected void ParseOperandSequence(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try 
					{
						wsSave.MoveFrom(ws);
						WayPointList wsAlt = Helpers.WayPointListCache.Get();
						try
						{
							//Alternative 0
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 75, 74 }))
							{
								AddWayNode(ws, 0);
								ParseQuotedOrPlainOperand(ws);
								ParseParenthesizedTail(ws);
								wsAlt.AddFrom(ws);
							};
							//Alternative 1
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 507 }))
							{
								AddWayNode(ws, 1);
								Expect(ws, 507);
								wsAlt.AddFrom(ws);
							};
							//Alternative 2
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 423 }))
							{
								AddWayNode(ws, 2);
								Expect(ws, 423);
								wsAlt.AddFrom(ws);
							};
							//Alternative 3
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 180 }))
							{
								AddWayNode(ws, 3);
								Expect(ws, 180);
								wsAlt.AddFrom(ws);
							};
							//Alternative 4
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 552 }))
							{
								AddWayNode(ws, 4);
								Expect(ws, 552);
								wsAlt.AddFrom(ws);
							};
							//Alternative 5
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 553 }))
							{
								AddWayNode(ws, 5);
								Expect(ws, 553);
								wsAlt.AddFrom(ws);
							};
							ws.MoveFrom(wsAlt);
						}
						finally
						{
							Helpers.WayPointListCache.Put(wsAlt);
						}
					}
					finally 
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Two-way choice between the single tokens 75 and 74, using the same save, replay
				/// and collect steps as ParseTopLevelOptions.
				/// </summary>
				protected void ParseQuotedOrPlainOperand(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try 
					{
						wsSave.MoveFrom(ws);
						WayPointList wsAlt = Helpers.WayPointListCache.Get();
						try
						{
							//Alternative 0
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 75 }))
							{
								AddWayNode(ws, 0);
								Expect(ws, 75);
								wsAlt.AddFrom(ws);
							};
							//Alternative 1
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 74 }))
							{
								AddWayNode(ws, 1);
								Expect(ws, 74);
								wsAlt.AddFrom(ws);
							};
							ws.MoveFrom(wsAlt);
						}
						finally
						{
							Helpers.WayPointListCache.Put(wsAlt);
						}
					}
					finally 
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Optional element: the copy in wsSave, tagged with branch 0 before anything is
				/// consumed, is the path that skips ParseBracketedPair. ws takes branch 1 when 508
				/// or 451 comes next, the two first tokens of ParseBracketedPair.
				/// </summary>
				protected void ParseParenthesizedTail(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try
					{
						// This is CopyFrom, not MoveFrom, because ws must keep its paths for the
						// taken branch.
						wsSave.CopyFrom(ws);
						AddWayNode(wsSave, 0);
						if (CheckLAToken(ws, new int[] { 508, 451 }))
						{
							AddWayNode(ws, 1);
							ParseBracketedPair(ws);
						};
						// The skip path is appended after the taken branch, so ws ends up holding
						// both outcomes.
						ws.AddFrom(wsSave);
					}
					finally
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Alternative 1 needs two tokens in a row, 451 then 551, while alternative 0 needs
				/// only 508.
				/// </summary>
				protected void ParseBracketedPair(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try 
					{
						wsSave.MoveFrom(ws);
						WayPointList wsAlt = Helpers.WayPointListCache.Get();
						try
						{
							//Alternative 0
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 508 }))
							{
								AddWayNode(ws, 0);
								Expect(ws, 508);
								wsAlt.AddFrom(ws);
							};
							//Alternative 1
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 451 }))
							{
								AddWayNode(ws, 1);
								Expect(ws, 451);
								Expect(ws, 551);
								wsAlt.AddFrom(ws);
							};
							ws.MoveFrom(wsAlt);
						}
						finally
						{
							Helpers.WayPointListCache.Put(wsAlt);
						}
					}
					finally 
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Optional 523, 1, 524 sequence. ParseBoundedRangeOptional, ParseTrailingRange,
				/// ParseRangeGroupEnd and ParseRangeTermEnd have the same body, so a grammar change
				/// made here does not carry over to them.
				/// </summary>
				protected void ParseOptionalRangeSuffix(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try
					{
						wsSave.CopyFrom(ws);
						AddWayNode(wsSave, 0);
						if (CheckLAToken(ws, new int[] { 523 }))
						{
							AddWayNode(ws, 1);
							Expect(ws, 523);
							Expect(ws, 1);
							Expect(ws, 524);
						};
						ws.AddFrom(wsSave);
					}
					finally
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Optional branch that, after 73, requires one of the four tokens
				/// ParseNumericSuffix accepts: 1, 554, 555 or 556.
				/// </summary>
				protected void ParseOptionalTypedSuffix(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try
					{
						wsSave.CopyFrom(ws);
						AddWayNode(wsSave, 0);
						if (CheckLAToken(ws, new int[] { 73 }))
						{
							AddWayNode(ws, 1);
							Expect(ws, 73);
							ParseNumericSuffix(ws);
						};
						ws.AddFrom(wsSave);
					}
					finally
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Four single-token alternatives. Token 1 here is the same code the range
				/// sequences expect between 523 and 524.
				/// </summary>
				protected void ParseNumericSuffix(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try 
					{
						wsSave.MoveFrom(ws);
						WayPointList wsAlt = Helpers.WayPointListCache.Get();
						try
						{
							//Alternative 0
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 1 }))
							{
								AddWayNode(ws, 0);
								Expect(ws, 1);
								wsAlt.AddFrom(ws);
							};
							//Alternative 1
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 554 }))
							{
								AddWayNode(ws, 1);
								Expect(ws, 554);
								wsAlt.AddFrom(ws);
							};
							//Alternative 2
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 555 }))
							{
								AddWayNode(ws, 2);
								Expect(ws, 555);
								wsAlt.AddFrom(ws);
							};
							//Alternative 3
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 556 }))
							{
								AddWayNode(ws, 3);
								Expect(ws, 556);
								wsAlt.AddFrom(ws);
							};
							ws.MoveFrom(wsAlt);
						}
						finally
						{
							Helpers.WayPointListCache.Put(wsAlt);
						}
					}
					finally 
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Optional 167, choice, 105 sequence: the middle is one of 557, 558 or 559 from
				/// ParseTripleKeywordChoice, and 105 is expected only after that choice returns.
				/// </summary>
				protected void ParseKeywordWithTail(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try
					{
						wsSave.CopyFrom(ws);
						AddWayNode(wsSave, 0);
						if (CheckLAToken(ws, new int[] { 167 }))
						{
							AddWayNode(ws, 1);
							Expect(ws, 167);
							ParseTripleKeywordChoice(ws);
							Expect(ws, 105);
						};
						ws.AddFrom(wsSave);
					}
					finally
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// 559 is also a first token of ParseAlternateTerm, but the two rules are reached
				/// from different alternatives of ParseTopLevelOptions (1 and 2).
				/// </summary>
				protected void ParseTripleKeywordChoice(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try 
					{
						wsSave.MoveFrom(ws);
						WayPointList wsAlt = Helpers.WayPointListCache.Get();
						try
						{
							//Alternative 0
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 557 }))
							{
								AddWayNode(ws, 0);
								Expect(ws, 557);
								wsAlt.AddFrom(ws);
							};
							//Alternative 1
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 558 }))
							{
								AddWayNode(ws, 1);
								Expect(ws, 558);
								wsAlt.AddFrom(ws);
							};
							//Alternative 2
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 559 }))
							{
								AddWayNode(ws, 2);
								Expect(ws, 559);
								wsAlt.AddFrom(ws);
							};
							ws.MoveFrom(wsAlt);
						}
						finally
						{
							Helpers.WayPointListCache.Put(wsAlt);
						}
					}
					finally 
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// 559 may be followed by an optional 508 through ParseOptionalKeywordPrefix; 444
				/// stands alone.
				/// </summary>
				protected void ParseAlternateTerm(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try 
					{
						wsSave.MoveFrom(ws);
						WayPointList wsAlt = Helpers.WayPointListCache.Get();
						try
						{
							//Alternative 0
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 559 }))
							{
								AddWayNode(ws, 0);
								Expect(ws, 559);
								ParseOptionalKeywordPrefix(ws);
								wsAlt.AddFrom(ws);
							};
							//Alternative 1
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 444 }))
							{
								AddWayNode(ws, 1);
								Expect(ws, 444);
								wsAlt.AddFrom(ws);
							};
							ws.MoveFrom(wsAlt);
						}
						finally
						{
							Helpers.WayPointListCache.Put(wsAlt);
						}
					}
					finally 
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Same optional shape as ParseParenthesizedTail, with the single token 508 as the
				/// taken branch.
				/// </summary>
				protected void ParseOptionalKeywordPrefix(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try
					{
						wsSave.CopyFrom(ws);
						AddWayNode(wsSave, 0);
						if (CheckLAToken(ws, new int[] { 508 }))
						{
							AddWayNode(ws, 1);
							Expect(ws, 508);
						};
						ws.AddFrom(wsSave);
					}
					finally
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				protected void ParseBoundedRangeOptional(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try
					{
						wsSave.CopyFrom(ws);
						AddWayNode(wsSave, 0);
						if (CheckLAToken(ws, new int[] { 523 }))
						{
							AddWayNode(ws, 1);
							Expect(ws, 523);
							Expect(ws, 1);
							Expect(ws, 524);
						};
						ws.AddFrom(wsSave);
					}
					finally
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Branch numbers follow the order 437, 436, 468, 560 in this method, not the order
				/// of the lookahead set in ParseTopLevelOptions alternative 3, so the number
				/// recorded for a token comes from this list.
				/// </summary>
				protected void ParseFourWayChoice(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try 
					{
						wsSave.MoveFrom(ws);
						WayPointList wsAlt = Helpers.WayPointListCache.Get();
						try
						{
							//Alternative 0
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 437 }))
							{
								AddWayNode(ws, 0);
								Expect(ws, 437);
								wsAlt.AddFrom(ws);
							};
							//Alternative 1
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 436 }))
							{
								AddWayNode(ws, 1);
								Expect(ws, 436);
								wsAlt.AddFrom(ws);
							};
							//Alternative 2
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 468 }))
							{
								AddWayNode(ws, 2);
								Expect(ws, 468);
								wsAlt.AddFrom(ws);
							};
							//Alternative 3
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 560 }))
							{
								AddWayNode(ws, 3);
								Expect(ws, 560);
								wsAlt.AddFrom(ws);
							};
							ws.MoveFrom(wsAlt);
						}
						finally
						{
							Helpers.WayPointListCache.Put(wsAlt);
						}
					}
					finally 
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Like the plain range suffix, but ParseRangeInnerTail runs between 1 and 524. For
				/// input 523, 1, 13, 1, 524, the taken branch consumes all five tokens, and 523, 1,
				/// 524 also fits through the inner skip path.
				/// </summary>
				protected void ParseRangeWithInner(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try
					{
						wsSave.CopyFrom(ws);
						AddWayNode(wsSave, 0);
						if (CheckLAToken(ws, new int[] { 523 }))
						{
							AddWayNode(ws, 1);
							Expect(ws, 523);
							Expect(ws, 1);
							ParseRangeInnerTail(ws);
							Expect(ws, 524);
						};
						ws.AddFrom(wsSave);
					}
					finally
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Unlike the other optional methods, the skip path is tagged with branch 0 only
				/// when CheckLAToken on the saved copy finds 524, the token ParseRangeWithInner
				/// expects next. The copy is appended to ws either way.
				/// </summary>
				protected void ParseRangeInnerTail(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try
					{
						wsSave.CopyFrom(ws);
						if (CheckLAToken(wsSave, new int[] { 524 }))
						{
							AddWayNode(wsSave, 0);
						};
						// The taken branch needs 13 followed by 1, so a lone 13 before 524 does
						// not complete it.
						if (CheckLAToken(ws, new int[] { 13 }))
						{
							AddWayNode(ws, 1);
							Expect(ws, 13);
							Expect(ws, 1);
						};
						ws.AddFrom(wsSave);
					}
					finally
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Single-token choice. Branch 0 is 374, which ParseKeywordThenPair also expects
				/// right after 403.
				/// </summary>
				protected void ParsePairChoice(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try 
					{
						wsSave.MoveFrom(ws);
						WayPointList wsAlt = Helpers.WayPointListCache.Get();
						try
						{
							//Alternative 0
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 374 }))
							{
								AddWayNode(ws, 0);
								Expect(ws, 374);
								wsAlt.AddFrom(ws);
							};
							//Alternative 1
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 375 }))
							{
								AddWayNode(ws, 1);
								Expect(ws, 375);
								wsAlt.AddFrom(ws);
							};
							ws.MoveFrom(wsAlt);
						}
						finally
						{
							Helpers.WayPointListCache.Put(wsAlt);
						}
					}
					finally 
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Runs between ParsePairChoice and ParseKeywordThenPair in alternative 4, so the
				/// 523, 1, 524 group may follow either 374 or 375.
				/// </summary>
				protected void ParseTrailingRange(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try
					{
						wsSave.CopyFrom(ws);
						AddWayNode(wsSave, 0);
						if (CheckLAToken(ws, new int[] { 523 }))
						{
							AddWayNode(ws, 1);
							Expect(ws, 523);
							Expect(ws, 1);
							Expect(ws, 524);
						};
						ws.AddFrom(wsSave);
					}
					finally
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Optional tail of alternative 4: when 403 is next, ws must then match 374 and 561
				/// in order, while the skip path in wsSave lets alternative 4 end after the range.
				/// </summary>
				protected void ParseKeywordThenPair(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try
					{
						wsSave.CopyFrom(ws);
						AddWayNode(wsSave, 0);
						if (CheckLAToken(ws, new int[] { 403 }))
						{
							AddWayNode(ws, 1);
							Expect(ws, 403);
							Expect(ws, 374);
							Expect(ws, 561);
						};
						ws.AddFrom(wsSave);
					}
					finally
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// The lookahead sets overlap: a path starting with 240, 408, 188, 245 or 110
				/// passes both checks, so alternatives 0 and 1 both run and both results land in
				/// wsAlt; only 339 selects alternative 1 alone.
				/// </summary>
				protected void ParseGroupedAlternatives(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try 
					{
						wsSave.MoveFrom(ws);
						WayPointList wsAlt = Helpers.WayPointListCache.Get();
						try
						{
							//Alternative 0
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 240, 408, 188, 245, 110 }))
							{
								AddWayNode(ws, 0);
								ParseRowLimit(ws);
								// Alternative 0 accepts only paths that have 376 between the
								// ParseRowLimit and ParseJoinCondition parts.
								Expect(ws, 376);
								ParseJoinCondition(ws);
								wsAlt.AddFrom(ws);
							};
							//Alternative 1
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 339, 240, 408, 188, 245, 110 }))
							{
								AddWayNode(ws, 1);
								ParseSortKey(ws);
								wsAlt.AddFrom(ws);
							};
							ws.MoveFrom(wsAlt);
						}
						finally
						{
							Helpers.WayPointListCache.Put(wsAlt);
						}
					}
					finally 
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Same optional 523, 1, 524 shape as ParseOptionalRangeSuffix, with branch 0 for
				/// the skip path and 1 for the taken one.
				/// </summary>
				protected void ParseRangeGroupEnd(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try
					{
						wsSave.CopyFrom(ws);
						AddWayNode(wsSave, 0);
						if (CheckLAToken(ws, new int[] { 523 }))
						{
							AddWayNode(ws, 1);
							Expect(ws, 523);
							Expect(ws, 1);
							Expect(ws, 524);
						};
						ws.AddFrom(wsSave);
					}
					finally
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Unlike ParseGroupedAlternatives, the lookahead sets are disjoint: 339 goes only
				/// to alternative 1, which then allows the optional range of ParseRangeTermEnd, and
				/// the five-token set goes only to alternative 0.
				/// </summary>
				protected void ParseGroupedChoiceB(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try 
					{
						wsSave.MoveFrom(ws);
						WayPointList wsAlt = Helpers.WayPointListCache.Get();
						try
						{
							//Alternative 0
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 240, 408, 188, 245, 110 }))
							{
								AddWayNode(ws, 0);
								ParseTriggerName(ws);
								wsAlt.AddFrom(ws);
							};
							//Alternative 1
							ws.CopyFrom(wsSave);
							if (CheckLAToken(ws, new int[] { 339 }))
							{
								AddWayNode(ws, 1);
								Expect(ws, 339);
								ParseRangeTermEnd(ws);
								wsAlt.AddFrom(ws);
							};
							ws.MoveFrom(wsAlt);
						}
						finally
						{
							Helpers.WayPointListCache.Put(wsAlt);
						}
					}
					finally 
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
				/// <summary>
				/// Optional range after 339 in ParseGroupedChoiceB, with the same body as
				/// ParseOptionalRangeSuffix.
				/// </summary>
				protected void ParseRangeTermEnd(WayPointList ws) 
				{
					if (ws.Count == 0)
						return;
					WayPointList wsSave = Helpers.WayPointListCache.Get();
					try
					{
						wsSave.CopyFrom(ws);
						AddWayNode(wsSave, 0);
						if (CheckLAToken(ws, new int[] { 523 }))
						{
							AddWayNode(ws, 1);
							Expect(ws, 523);
							Expect(ws, 1);
							Expect(ws, 524);
						};
						ws.AddFrom(wsSave);
					}
					finally
					{
						Helpers.WayPointListCache.Put(wsSave);
					}
				}	
		}
		
}
