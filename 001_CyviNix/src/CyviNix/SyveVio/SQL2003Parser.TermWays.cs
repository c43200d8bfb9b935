/*
 * Works out the set of parse positions that can be reached after each of several SQL grammar
 * choice points, by passing one WayPointList of current ends through alternatives, optional parts
 * and repetitions. Each method returns at once when the list is empty; otherwise it rewrites the
 * list in place into the ends after its construct, so a caller chains steps by handing the same
 * list on. Alternatives save the incoming ends, replay every branch whose guard matches from that
 * saved start, and merge the results. Optionals merge a skipped copy with the path that was taken,
 * and iterations gather the exit points after each pass. Scratch lists come from
 * Helpers.WayPointListCache and go back in finally blocks, and AddWayNode is given the branch
 * index that each path follows.
 */
namespace CyviNix.SyveVio
{
	internal partial class SQL2003Parser : BaseParser
	{
		#region Way calculation implementation

		#region Alternative 27

		/// <summary>
		/// Chooses between two branches: one of the codes 311, 310 or 315 followed by a unary
		/// expression (index 0), or an expression term (index 1). The two guard sets share no code.
		/// </summary>
		protected void Alt27(WayPointList ends)
		{
			// An empty set has nothing to extend, so the method returns before any pooled list is
			// taken.
			if(ends.Count == 0) return;

			// execute recursively for each variant of way point set
			WayPointList tail = Helpers.WayPointListCache.Get();
			try
			{
				// tail keeps the incoming ends as the fixed start from which every branch below
				// restarts.
				tail.MoveFrom(ends);

				// nexts_27 gathers the ends of every branch that matched and becomes the result at
				// the end.
				WayPointList nexts_27 = Helpers.WayPointListCache.Get();
				try
				{
					// ends is reset to the start before each guard, because the steps of the
					// previous branch rewrote it.
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 311, 310, 315))
					{
#pragma warning disable 162,429
                        // Index 0 is recorded before Alt28 takes one of the three guard codes, and
                        // the unary expression comes after it.
                        AddWayNode(ends, 0);
						Alt28(ends);
						expressionUnaryWayCalc(ends);
						// AddFrom appends, so ends already gathered from earlier branches stay in
						// nexts_27.
						nexts_27.AddFrom(ends);
					}
					// The second branch also restarts from tail, so it sees the same start whether
					// or not branch 0 matched.
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 75, 274, 255, 43, 154, 319, 57, 278, 38, 177, 317, 239, 162, 191, 70, 4, 264, 176, 8, 281, 153, 284, 320, 156, 11, 152, 25, 73, 197, 273, 7, 49, 41, 316, 45, 113, 108, 174, 3, 249, 69, 238, 321, 259, 150, 6, 2, 256, 60, 160, 36, 78, 109, 300, 1, 269, 5, 106, 140, 74, 72, 39, 263, 40, 179, 198, 282, 293, 71))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
						expressionTermWayCalc(ends);
						nexts_27.AddFrom(ends);
					}
					// ends takes over the gathered union of all matched branches as the method's
					// result.
					ends.MoveFrom(nexts_27);
				}
				finally
				{
					// The scratch list goes back to the pool even when a nested call throws. This
					// inner finally runs before the outer one, so nexts_27 is returned before
					// tail.
					Helpers.WayPointListCache.Put(nexts_27);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		#endregion
		#region Alternative 28

		/// <summary>
		/// Takes exactly one of the codes 311, 310 or 315, each as its own branch with index 0, 1
		/// or 2. These are the codes that guard branch 0 of Alt27.
		/// </summary>
		protected void Alt28(WayPointList ends)
		{
			if(ends.Count == 0) return;

			// execute recursively for each variant of way point set
			WayPointList tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.MoveFrom(ends);

				WayPointList nexts_28 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 311))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 0);
						// Expect is called with the same code the guard has just tested.
						Expect(ends, 311);
						nexts_28.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 310))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
						Expect(ends, 310);
						nexts_28.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 315))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 2);
						Expect(ends, 315);
						nexts_28.AddFrom(ends);
					}
					ends.MoveFrom(nexts_28);
				}
				finally
				{
					Helpers.WayPointListCache.Put(nexts_28);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		#endregion
		#region Alternative 29

		/// <summary>
		/// Picks among eleven primary forms, indexed 0 to 10. The guard sets overlap: 300 starts
		/// both branch 0 and branch 4, and 274 and 109 start branches 1, 2 and 3. Each branch
		/// restarts from tail and all outcomes are merged, so an overlap is carried forward as
		/// several sets of ends and not settled here. For example, with 300 ahead both the path 300
		/// expression 301 and the path 300 sub-select 301 run, and both results land in nexts_29.
		/// </summary>
		protected void Alt29(WayPointList ends)
		{
			if(ends.Count == 0) return;

			// execute recursively for each variant of way point set
			WayPointList tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.MoveFrom(ends);

				WayPointList nexts_29 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 300))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 0);
                        // Branch 0 places a full expression between 300 and 301.
                        Expect(ends, 300);
                        expressionWayCalc(ends);
						Expect(ends, 301);
						nexts_29.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 176, 2, 78, 282, 109, 6, 238, 263, 69, 74, 284, 75, 140, 5, 259, 73, 7, 8, 70, 278, 1, 264, 274, 71))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
                        // Nothing is taken here; constantWayCalc starts with the guarded code
                        // still ahead.
                        constantWayCalc(ends);
						nexts_29.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					// This twelve-code set guards identifier-like steps throughout this file, in
					// Alt30, Alt32, Alt40, Opt35 to Opt38 and Iter17.
					if (CheckLAToken(ends, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 2);
                        dbColumnWayCalc(ends);
						nexts_29.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 274, 320, 43, 319, 57, 177, 162, 191, 281, 153, 4, 160, 156, 11, 152, 25, 73, 273, 41, 45, 113, 108, 174, 3, 249, 154, 255, 197, 60, 150, 36, 49, 293, 321, 109, 269, 239, 106, 72, 40, 179, 198, 256))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 3);
                        SQLFunctionWayCalc(ends);
						nexts_29.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					// The guard is the same as branch 0's, so with 300 ahead this branch runs as
					// well and its ends are kept next to branch 0's.
					if (CheckLAToken(ends, 300))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 4);
						Expect(ends, 300);
						subSelectStatementWayCalc(ends);
						Expect(ends, 301);
						nexts_29.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 38))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 5);
						caseFunctionWayCalc(ends);
						nexts_29.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 39))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 6);
						castFunctionWayCalc(ends);
						nexts_29.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 108))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 7);
						numericValueFunctionWayCalc(ends);
						nexts_29.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 255))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 8);
						substringFunctionWayCalc(ends);
						nexts_29.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					// After 316 the code 1 may follow; Opt34 adds both the outcome with it and the
					// outcome without it.
					if (CheckLAToken(ends, 316))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 9);
						Expect(ends, 316);
						Opt34(ends);
						nexts_29.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					// After 317 comes either an identifier or the code 1, and Alt30 chooses
					// between them.
					if (CheckLAToken(ends, 317))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 10);
						Expect(ends, 317);
						Alt30(ends);
						nexts_29.AddFrom(ends);
					}
					ends.MoveFrom(nexts_29);
				}
				finally
				{
					Helpers.WayPointListCache.Put(nexts_29);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		#endregion
		#region Optional [34]

		/// <summary>
		/// Makes the code 1 optional. variantEnds holds the skip path under index 0, ends goes on
		/// over 1 under index 1 when that code is ahead, and the two are merged.
		/// </summary>
		protected void Opt34(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList variantEnds = Helpers.WayPointListCache.Get();
			try
			{
				// The copy is taken before ends changes, so the skip path starts from the same
				// points as the taken path.
				variantEnds.CopyFrom(ends);

				// Here the skip path is marked without a lookahead test, unlike Opt35 to Opt41,
				// which test first.
				AddWayNode(variantEnds, 0);	// no optional token variant

				if (CheckLAToken(ends, 1))
				{
#pragma warning disable 162,429
                    // way to optional element
                    AddWayNode(ends, 1);

					Expect(ends, 1);
				}

				// After the merge, ends holds both the outcome that took the code and the outcome
				// that skipped it.
				ends.AddFrom(variantEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(variantEnds);
			}
		}
		#endregion
		#region Alternative 30

		/// <summary>
		/// After 317: an identifier-start code leads to identifierWayCalc (index 0), or the code 1
		/// is taken directly (index 1).
		/// </summary>
		protected void Alt30(WayPointList ends)
		{
			if(ends.Count == 0) return;

			// execute recursively for each variant of way point set
			WayPointList tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.MoveFrom(ends);

				WayPointList nexts_30 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 0);
                        identifierWayCalc(ends);
						nexts_30.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 1))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
						Expect(ends, 1);
						nexts_30.AddFrom(ends);
					}
					ends.MoveFrom(nexts_30);
				}
				finally
				{
					Helpers.WayPointListCache.Put(nexts_30);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		#endregion
		#region Alternative 31

		/// <summary>
		/// Lists twenty-one literal-like forms, indexed 0 to 20. Most are a single code passed to
		/// Expect. Branch 3 hands codes 5 to 8 to stringLiteralWayCalc. Branches 4, 5 and 6 take
		/// 78, 263 or 264 and then need a string literal. Branch 7 defers to
		/// intervalLiteralWayCalc, and branch 14 takes 74 and then a qualified name.
		/// </summary>
		protected void Alt31(WayPointList ends)
		{
			if(ends.Count == 0) return;

			// execute recursively for each variant of way point set
			WayPointList tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.MoveFrom(ends);

				WayPointList nexts_31 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 1))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 0);
						Expect(ends, 1);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 2))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
						Expect(ends, 2);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 176))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 2);
						Expect(ends, 176);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					// Expect is not called here; the guarded code is left for
					// stringLiteralWayCalc.
					if (CheckLAToken(ends, 5, 6, 7, 8))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 3);
						stringLiteralWayCalc(ends);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					// In this prefixed form 78 is taken first, so stringLiteralWayCalc starts at
					// the token after it; 263 and 264 below follow the same pattern.
					if (CheckLAToken(ends, 78))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 4);
						Expect(ends, 78);
						stringLiteralWayCalc(ends);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 263))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 5);
						Expect(ends, 263);
						stringLiteralWayCalc(ends);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 264))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 6);
						Expect(ends, 264);
						stringLiteralWayCalc(ends);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					// 140 is not taken here; intervalLiteralWayCalc starts with it still ahead.
					if (CheckLAToken(ends, 140))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 7);
						intervalLiteralWayCalc(ends);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 274))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 8);
						Expect(ends, 274);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 109))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 9);
						Expect(ends, 109);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 278))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 10);
						Expect(ends, 278);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 69))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 11);
						Expect(ends, 69);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 70))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 12);
						Expect(ends, 70);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 71))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 13);
						Expect(ends, 71);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					// 74 is taken first and a qualified name must follow it.
					if (CheckLAToken(ends, 74))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 14);
						Expect(ends, 74);
						qualifiedNameWayCalc(ends);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 75))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 15);
						Expect(ends, 75);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 238))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 16);
						Expect(ends, 238);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 259))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 17);
						Expect(ends, 259);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 282))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 18);
						Expect(ends, 282);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 284))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 19);
						Expect(ends, 284);
						nexts_31.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 73))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 20);
						Expect(ends, 73);
						nexts_31.AddFrom(ends);
					}
					ends.MoveFrom(nexts_31);
				}
				finally
				{
					Helpers.WayPointListCache.Put(nexts_31);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		#endregion
		#region Optional [35]

		/// <summary>
		/// An optional prefix made of an identifier followed by 9. It nests through Opt36, Opt37
		/// and Opt38, so zero to four such pairs can come before what follows. Traced: skipping
		/// Opt35 gives none; taking Opt35 and Opt36 but skipping Opt37 gives two pairs; taking all
		/// four levels gives four.
		/// </summary>
		protected void Opt35(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList variantEnds = Helpers.WayPointListCache.Get();
			try
			{
				variantEnds.CopyFrom(ends);

				// The skip path is marked only when an identifier-start code is ahead. That is the
				// same set that guards the taken path, so both outcomes survive and later steps
				// decide between them.
				if (CheckLAToken(variantEnds, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
				{
					AddWayNode(variantEnds, 0);	// no optional token variant
				}

				if (CheckLAToken(ends, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
				{
#pragma warning disable 162,429
                    // way to optional element
                    AddWayNode(ends, 1);

					// Inner pairs are worked out before this level's own identifier and 9, so the
					// pair taken here is the last one before the prefix ends.
					Opt36(ends);
					identifierWayCalc(ends);
					Expect(ends, 9);
				}

				ends.AddFrom(variantEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(variantEnds);
			}
		}
		#endregion
		#region Optional [36]

		/// <summary>
		/// Second level of the Opt35 chain; it has the same shape and delegates deeper to Opt37.
		/// </summary>
		protected void Opt36(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList variantEnds = Helpers.WayPointListCache.Get();
			try
			{
				variantEnds.CopyFrom(ends);

				if (CheckLAToken(variantEnds, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
				{
					AddWayNode(variantEnds, 0);	// no optional token variant
				}

				if (CheckLAToken(ends, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
				{
#pragma warning disable 162,429
                    // way to optional element
                    AddWayNode(ends, 1);

					Opt37(ends);
					identifierWayCalc(ends);
					Expect(ends, 9);
				}

				ends.AddFrom(variantEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(variantEnds);
			}
		}
		#endregion
		#region Optional [37]

		/// <summary>
		/// Third level of the chain, delegating to Opt38.
		/// </summary>
		protected void Opt37(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList variantEnds = Helpers.WayPointListCache.Get();
			try
			{
				variantEnds.CopyFrom(ends);

				if (CheckLAToken(variantEnds, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
				{
					AddWayNode(variantEnds, 0);	// no optional token variant
				}

				if (CheckLAToken(ends, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
				{
#pragma warning disable 162,429
                    // way to optional element
                    AddWayNode(ends, 1);

					Opt38(ends);
					identifierWayCalc(ends);
					Expect(ends, 9);
				}

				ends.AddFrom(variantEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(variantEnds);
			}
		}
		#endregion
		#region Optional [38]

		/// <summary>
		/// Innermost level with no further nested optional, which limits the chain to four pairs.
		/// </summary>
		protected void Opt38(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList variantEnds = Helpers.WayPointListCache.Get();
			try
			{
				variantEnds.CopyFrom(ends);

				if (CheckLAToken(variantEnds, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
				{
					AddWayNode(variantEnds, 0);	// no optional token variant
				}

				if (CheckLAToken(ends, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
				{
#pragma warning disable 162,429
                    // way to optional element
                    AddWayNode(ends, 1);

					// Only one identifier-9 pair is possible at this depth.
					identifierWayCalc(ends);
					Expect(ends, 9);
				}

				ends.AddFrom(variantEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(variantEnds);
			}
		}
		#endregion
		#region Alternative 32

		/// <summary>
		/// A function name is either a built-in name from a 31-code set (index 0) or a qualified
		/// name that starts with an identifier-start code (index 1). The two sets share no code.
		/// </summary>
		protected void Alt32(WayPointList ends)
		{
			if(ends.Count == 0) return;

			// execute recursively for each variant of way point set
			WayPointList tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.MoveFrom(ends);

				WayPointList nexts_32 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 41, 191, 57, 36, 49, 108, 11, 154, 293, 152, 249, 239, 198, 281, 106, 43, 269, 113, 179, 72, 73, 255, 197, 174, 40, 273, 153, 177, 150, 162, 45))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 0);
						builtInFunctionNameWayCalc(ends);
						nexts_32.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
						qualifiedNameWayCalc(ends);
						nexts_32.AddFrom(ends);
					}
					ends.MoveFrom(nexts_32);
				}
				finally
				{
					Helpers.WayPointListCache.Put(nexts_32);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		#endregion
		#region Alternative 33

		/// <summary>
		/// Either the single code 307 (index 0), or an optional choice between 12 and 91 followed
		/// by a function parameter list (index 1).
		/// </summary>
		protected void Alt33(WayPointList ends)
		{
			if(ends.Count == 0) return;

			// execute recursively for each variant of way point set
			WayPointList tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.MoveFrom(ends);

				WayPointList nexts_33 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 307))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 0);
						Expect(ends, 307);
						nexts_33.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					// This guard is Opt39's skip set plus 12 and 91, so it admits input that
					// starts with the optional code as well as input that goes straight to the
					// parameters.
					if (CheckLAToken(ends, 75, 7, 255, 179, 43, 60, 319, 57, 278, 38, 177, 317, 239, 162, 191, 301, 70, 4, 264, 108, 8, 281, 153, 273, 284, 320, 156, 11, 152, 25, 73, 197, 91, 49, 41, 316, 310, 113, 311, 174, 3, 249, 69, 238, 150, 321, 154, 259, 45, 6, 2, 256, 176, 160, 36, 78, 109, 300, 1, 12, 274, 269, 5, 106, 140, 74, 72, 39, 263, 40, 315, 198, 282, 293, 71))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
                        // Opt39 must run before the parameter list, because it moves ends past 12
                        // or 91 when one is present.
                        Opt39(ends);
						functionParametersListWayCalc(ends);
						nexts_33.AddFrom(ends);
					}
					ends.MoveFrom(nexts_33);
				}
				finally
				{
					Helpers.WayPointListCache.Put(nexts_33);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		#endregion
		#region Optional [39]

		/// <summary>
		/// Makes a leading 12 or 91 optional before a parameter list.
		/// </summary>
		protected void Opt39(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList variantEnds = Helpers.WayPointListCache.Get();
			try
			{
				variantEnds.CopyFrom(ends);

				// The skip path is marked only when a parameter-start code or 301 is ahead. 12 and
				// 91 are not in this set, so the skip path and the taken path never share a guard
				// code.
				if (CheckLAToken(variantEnds, 75, 274, 255, 179, 43, 60, 319, 57, 278, 38, 177, 317, 239, 162, 191, 70, 4, 264, 108, 8, 281, 153, 284, 320, 156, 11, 152, 25, 73, 197, 273, 7, 49, 41, 316, 310, 113, 311, 174, 3, 249, 69, 238, 150, 321, 154, 259, 45, 6, 2, 256, 176, 160, 36, 78, 109, 300, 1, 301, 269, 5, 106, 140, 74, 72, 39, 263, 40, 315, 198, 282, 293, 71))
				{
					AddWayNode(variantEnds, 0);	// no optional token variant
				}

				// With 12 or 91 ahead, Alt34 picks which one and adds its own branch index.
				if (CheckLAToken(ends, 12, 91))
				{
#pragma warning disable 162,429
                    // way to optional element
                    AddWayNode(ends, 1);

					Alt34(ends);
				}

				ends.AddFrom(variantEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(variantEnds);
			}
		}
		#endregion
		#region Alternative 34

		/// <summary>
		/// Takes 12 (index 0) or 91 (index 1).
		/// </summary>
		protected void Alt34(WayPointList ends)
		{
			if(ends.Count == 0) return;

			// execute recursively for each variant of way point set
			WayPointList tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.MoveFrom(ends);

				WayPointList nexts_34 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 12))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 0);
						Expect(ends, 12);
						nexts_34.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 91))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
						Expect(ends, 91);
						nexts_34.AddFrom(ends);
					}
					ends.MoveFrom(nexts_34);
				}
				finally
				{
					Helpers.WayPointListCache.Put(nexts_34);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		#endregion
		#region Alternative 35

		/// <summary>
		/// Two shapes. Branch 0 starts with an expression and needs one group of 290 expression 262
		/// expression before Iter15 adds more. Branch 1 starts straight with 290 and uses
		/// expressionLogicalWayCalc between 290 and 262 before Iter16. 290 is not in branch 0's
		/// guard, so the two branches never match on the same code.
		/// </summary>
		protected void Alt35(WayPointList ends)
		{
			if(ends.Count == 0) return;

			// execute recursively for each variant of way point set
			WayPointList tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.MoveFrom(ends);

				WayPointList nexts_35 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 75, 274, 255, 179, 43, 60, 319, 57, 278, 38, 177, 317, 239, 162, 191, 70, 4, 264, 108, 8, 281, 153, 284, 320, 156, 11, 152, 25, 73, 197, 273, 7, 49, 41, 316, 310, 113, 311, 174, 3, 249, 69, 238, 150, 321, 154, 259, 45, 6, 2, 256, 176, 160, 36, 78, 109, 300, 1, 269, 5, 106, 140, 74, 72, 39, 263, 40, 315, 198, 282, 293, 71))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 0);
						// This leading expression comes before the first required group.
						expressionWayCalc(ends);
						Expect(ends, 290);
						expressionWayCalc(ends);
						Expect(ends, 262);
						expressionWayCalc(ends);
						// Iter15 adds zero or more further groups of the same kind.
						Iter15(ends);
						nexts_35.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 290))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
						Expect(ends, 290);
						// In this shape the part between 290 and 262 goes through
						// expressionLogicalWayCalc and not expressionWayCalc.
						expressionLogicalWayCalc(ends);
						Expect(ends, 262);
						expressionWayCalc(ends);
						// Iter16 repeats groups in this shape.
						Iter16(ends);
						nexts_35.AddFrom(ends);
					}
					ends.MoveFrom(nexts_35);
				}
				finally
				{
					Helpers.WayPointListCache.Put(nexts_35);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		#endregion
		#region Iteration [15]

		/// <summary>
		/// Zero or more further groups of 290 expression 262 expression. result_45 starts as a copy
		/// of ends and gathers the exit points, while each pass of the loop moves ends forward by
		/// one group.
		/// </summary>
		protected void Iter15(WayPointList ends)
		{
			if(ends.Count == 0) return;

			WayPointList result_45 = Helpers.WayPointListCache.Get();
			try
			{
				result_45.CopyFrom(ends);

				// The exit without a further group is offered only when 98 or 97 is ahead; these
				// are the two codes that Opt40 branches on.
				if (CheckLAToken(result_45, 98, 97))
				{
#pragma warning disable 162,429
					AddWayNode(result_45, 0);
				}

				// iteration block start
				do
				{
					// A pass runs only while 290 is ahead. The do-while repeats for as long as
					// ends still holds points.
					if (CheckLAToken(ends, 290))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
						Expect(ends, 290);
						expressionWayCalc(ends);
						Expect(ends, 262);
						expressionWayCalc(ends);

						// After each pass the new ends are added to result_45 under index 0.
						// Traced: after two passes result_45 holds the exits after zero, one and
						// two groups.
						ListAddWithWayNode(result_45, ends, 0);
					}
				} while (ends.Count != 0);
				// iteration block end

				ends.MoveFrom(result_45);
			}
			finally
			{
				// result_45 is returned to the pool once its contents have been moved into ends.
				Helpers.WayPointListCache.Put(result_45);
			}
		}
		#endregion
		#region Iteration [16]

		/// <summary>
		/// The same loop as Iter15, except that each group uses expressionLogicalWayCalc between
		/// 290 and 262, as branch 1 of Alt35 does.
		/// </summary>
		protected void Iter16(WayPointList ends)
		{
			if(ends.Count == 0) return;

			WayPointList result_46 = Helpers.WayPointListCache.Get();
			try
			{
				result_46.CopyFrom(ends);

				if (CheckLAToken(result_46, 98, 97))
				{
#pragma warning disable 162,429
					AddWayNode(result_46, 0);
				}

				// iteration block start
				do
				{
					if (CheckLAToken(ends, 290))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
						Expect(ends, 290);
						expressionLogicalWayCalc(ends);
						Expect(ends, 262);
						expressionWayCalc(ends);

						// Every finished pass adds its ends to result_46 under index 0, so every
						// count of groups stays available as an exit.
						ListAddWithWayNode(result_46, ends, 0);
					}
				} while (ends.Count != 0);
				// iteration block end

				ends.MoveFrom(result_46);
			}
			finally
			{
				Helpers.WayPointListCache.Put(result_46);
			}
		}
		#endregion
		#region Optional [40]

		/// <summary>
		/// An optional part made of 97 followed by an expression, under index 1. The skip path,
		/// under index 0, is marked when 98 is ahead.
		/// </summary>
		protected void Opt40(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList variantEnds = Helpers.WayPointListCache.Get();
			try
			{
				variantEnds.CopyFrom(ends);

				if (CheckLAToken(variantEnds, 98))
				{
					AddWayNode(variantEnds, 0);	// no optional token variant
				}

				// 97 is taken and then a full expression must follow.
				if (CheckLAToken(ends, 97))
				{
#pragma warning disable 162,429
                    // way to optional element
                    AddWayNode(ends, 1);

					Expect(ends, 97);
					expressionWayCalc(ends);
				}

				ends.AddFrom(variantEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(variantEnds);
			}
		}
		#endregion
		#region Optional [41]

		/// <summary>
		/// An optional part made of 114 followed by an expression, under index 1. The skip path,
		/// under index 0, is marked when 301 is ahead.
		/// </summary>
		protected void Opt41(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList variantEnds = Helpers.WayPointListCache.Get();
			try
			{
				variantEnds.CopyFrom(ends);

				if (CheckLAToken(variantEnds, 301))
				{
					AddWayNode(variantEnds, 0);	// no optional token variant
				}

				// 114 is taken and then a full expression must follow.
				if (CheckLAToken(ends, 114))
				{
#pragma warning disable 162,429
                    // way to optional element
                    AddWayNode(ends, 1);

					Expect(ends, 114);
					expressionWayCalc(ends);
				}

				ends.AddFrom(variantEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(variantEnds);
			}
		}
		#endregion
		#region Alternative 36

		/// <summary>
		/// A field name: branch 0 covers the six datetime-field codes and branch 1 covers the two
		/// time-zone codes.
		/// </summary>
		protected void Alt36(WayPointList ends)
		{
			if(ends.Count == 0) return;

			// execute recursively for each variant of way point set
			WayPointList tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.MoveFrom(ends);

				WayPointList nexts_36 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 128, 165, 235, 298, 79, 161))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 0);
						datetimeFieldWayCalc(ends);
						nexts_36.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 265, 266))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
						timeZoneFieldWayCalc(ends);
						nexts_36.AddFrom(ends);
					}
					ends.MoveFrom(nexts_36);
				}
				finally
				{
					Helpers.WayPointListCache.Put(nexts_36);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		#endregion
		#region Alternative 37

		/// <summary>
		/// Splits the datetime fields. The five codes other than 235 go to
		/// nonSecondDatetimeFieldWayCalc, and 235 alone is taken directly; together these are the
		/// six codes of Alt36's branch 0.
		/// </summary>
		protected void Alt37(WayPointList ends)
		{
			if(ends.Count == 0) return;

			// execute recursively for each variant of way point set
			WayPointList tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.MoveFrom(ends);

				WayPointList nexts_37 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 128, 165, 298, 79, 161))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 0);
						nonSecondDatetimeFieldWayCalc(ends);
						nexts_37.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 235))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
						Expect(ends, 235);
						nexts_37.AddFrom(ends);
					}
					ends.MoveFrom(nexts_37);
				}
				finally
				{
					Helpers.WayPointListCache.Put(nexts_37);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		#endregion
		#region Alternative 38

		/// <summary>
		/// Takes 265 (index 0) or 266 (index 1), the codes that guard Alt36's branch 1.
		/// </summary>
		protected void Alt38(WayPointList ends)
		{
			if(ends.Count == 0) return;

			// execute recursively for each variant of way point set
			WayPointList tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.MoveFrom(ends);

				WayPointList nexts_38 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 265))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 0);
						Expect(ends, 265);
						nexts_38.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 266))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
						Expect(ends, 266);
						nexts_38.AddFrom(ends);
					}
					ends.MoveFrom(nexts_38);
				}
				finally
				{
					Helpers.WayPointListCache.Put(nexts_38);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		#endregion
		#region Alternative 39

		/// <summary>
		/// Takes one of the five codes that guard Alt37's branch 0, each as its own branch: 298,
		/// 165, 79, 128 and 161 under indexes 0 to 4.
		/// </summary>
		protected void Alt39(WayPointList ends)
		{
			if(ends.Count == 0) return;

			// execute recursively for each variant of way point set
			WayPointList tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.MoveFrom(ends);

				WayPointList nexts_39 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 298))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 0);
						Expect(ends, 298);
						nexts_39.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 165))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
						Expect(ends, 165);
						nexts_39.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 79))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 2);
						Expect(ends, 79);
						nexts_39.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 128))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 3);
						Expect(ends, 128);
						nexts_39.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 161))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 4);
						Expect(ends, 161);
						nexts_39.AddFrom(ends);
					}
					ends.MoveFrom(nexts_39);
				}
				finally
				{
					Helpers.WayPointListCache.Put(nexts_39);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		#endregion
		#region Iteration [17]

		/// <summary>
		/// Zero or more identifier-9 pairs; unlike the Opt35 chain, this loop has no upper bound.
		/// </summary>
		protected void Iter17(WayPointList ends)
		{
			if(ends.Count == 0) return;

			WayPointList result_47 = Helpers.WayPointListCache.Get();
			try
			{
				result_47.CopyFrom(ends);

				// The exit guard and the loop guard are the same identifier-start set, so with an
				// identifier ahead both the exit and the next pass are kept.
				if (CheckLAToken(result_47, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
				{
#pragma warning disable 162,429
					AddWayNode(result_47, 0);
				}

				// iteration block start
				do
				{
					if (CheckLAToken(ends, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
						identifierWayCalc(ends);
						Expect(ends, 9);

						// Each finished pair adds its ends to result_47 under index 0, so the
						// exits after every count of pairs are gathered.
						ListAddWithWayNode(result_47, ends, 0);
					}
				} while (ends.Count != 0);
				// iteration block end

				ends.MoveFrom(result_47);
			}
			finally
			{
				Helpers.WayPointListCache.Put(result_47);
			}
		}
		#endregion
		#region Alternative 40

		/// <summary>
		/// A data type: a user-defined type through dataTypeUserWayCalc for identifier-start codes
		/// (index 0), or one of twenty-six other codes routed to Alt41 (index 1).
		/// </summary>
		protected void Alt40(WayPointList ends)
		{
			if(ends.Count == 0) return;

			// execute recursively for each variant of way point set
			WayPointList tail = Helpers.WayPointListCache.Get();
			try
			{
				tail.MoveFrom(ends);

				WayPointList nexts_40 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 0);
						dataTypeUserWayCalc(ends);
						nexts_40.AddFrom(ends);
					}
					ends.CopyFrom(tail);
					if (CheckLAToken(ends, 208, 288, 78, 112, 169, 29, 44, 30, 42, 241, 263, 178, 264, 28, 228, 92, 140, 170, 47, 136, 82, 137, 31, 206, 167, 81))
					{
#pragma warning disable 162,429
                        AddWayNode(ends, 1);
						// Alt41 is given the same ends and starts with the guarded code still
						// ahead.
						Alt41(ends);
						nexts_40.AddFrom(ends);
					}
					ends.MoveFrom(nexts_40);
				}
				finally
				{
					Helpers.WayPointListCache.Put(nexts_40);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tail);
			}
		}

		#endregion
		#endregion Way calculation implementation
	}
}
