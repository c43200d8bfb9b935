/*
 * Implements one SQL select-statement grammar in two passes. In the first pass the WayCalc methods
 * and the numbered Alt, Opt and Iter helpers move a set of candidate parse positions (a
 * WayPointList) through the grammar. Each step tests the lookahead with CheckLAToken, consumes
 * tokens with Expect and records the branch taken with AddWayNode. In the second pass the methods
 * without the WayCalc suffix build SQLSelectStatement objects by reading those recorded branch
 * numbers back with GetWayNode().Data and consuming tokens with Get. Each replay method reads its
 * choices in the same order that its WayCalc counterpart records them. The helpers borrow
 * temporary lists from Helpers.WayPointListCache and return them in finally blocks.
 */
using System;
namespace CyviNix.SyveVio
{
	internal partial class OracleParser : BaseParser
	{
		/// <summary>
		/// Tries 63 single-token alternatives, numbered 0 to 62, against every incoming position,
		/// and leaves in ends the union of the positions that survive each branch. The recorded
		/// number is the branch index, not the token. For example, a position whose next token is
		/// 212 matches only the fourth test, records 3, consumes 212, and is added to ends3.
		/// </summary>
		protected void Alt77(WayPointList ends)
		{
			// An empty set means no path reaches this point, so there is nothing to extend.
			// Returning here also skips the pool traffic.
			if (ends.Count == 0)
			{
				return;
			}
			// ends2 keeps the untouched starting positions, so that every alternative is tried
			// from the same place rather than from where the previous one left off.
			WayPointList ends2 = Helpers.WayPointListCache.Get();
			try
			{
				// After the move the caller's list is used only as scratch space; the real input
				// now lives in ends2.
				ends2.MoveFrom(ends);
				WayPointList ends3 = Helpers.WayPointListCache.Get();
				try
				{
					// Resets ends to the original positions before each branch, because the
					// previous branch's Expect call advanced them.
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						236
					}))
					{
						// The branch number is recorded before Expect so that, on replay, the
						// choice is read ahead of the token it selects.
						AddWayNode(ends, 0);

						Expect(ends, 236);

						// ends3 collects the survivors of every matching branch. If several
						// alternatives match, all of their paths are kept.
						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						237
					}))
					{
						AddWayNode(ends, 1);

						Expect(ends, 237);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						238
					}))
					{
						AddWayNode(ends, 2);

						Expect(ends, 238);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					// Token 212 is also the first token that castFunctionWayCalc expects. Listing
					// it here lets a path treat it as an identifier as well, and the two readings
					// can coexist in the candidate set.
					if (CheckLAToken(ends, new int[1]
					{
						212
					}))
					{
						AddWayNode(ends, 3);

						Expect(ends, 212);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						239
					}))
					{
						AddWayNode(ends, 4);

						Expect(ends, 239);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						240
					}))
					{
						AddWayNode(ends, 5);

						Expect(ends, 240);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						241
					}))
					{
						AddWayNode(ends, 6);

						Expect(ends, 241);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						242
					}))
					{
						AddWayNode(ends, 7);

						Expect(ends, 242);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						243
					}))
					{
						AddWayNode(ends, 8);

						Expect(ends, 243);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						244
					}))
					{
						AddWayNode(ends, 9);

						Expect(ends, 244);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						245
					}))
					{
						AddWayNode(ends, 10);

						Expect(ends, 245);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						246
					}))
					{
						AddWayNode(ends, 11);

						Expect(ends, 246);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						247
					}))
					{
						AddWayNode(ends, 12);

						Expect(ends, 247);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						156
					}))
					{
						AddWayNode(ends, 13);

						Expect(ends, 156);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						248
					}))
					{
						AddWayNode(ends, 14);

						Expect(ends, 248);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						249
					}))
					{
						AddWayNode(ends, 15);

						Expect(ends, 249);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						250
					}))
					{
						AddWayNode(ends, 16);

						Expect(ends, 250);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						251
					}))
					{
						AddWayNode(ends, 17);

						Expect(ends, 251);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					// Token 137 also opens modelClauseWayCalc, so a position can continue both as
					// an identifier and as a model clause.
					if (CheckLAToken(ends, new int[1]
					{
						137
					}))
					{
						AddWayNode(ends, 18);

						Expect(ends, 137);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						252
					}))
					{
						AddWayNode(ends, 19);

						Expect(ends, 252);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						253
					}))
					{
						AddWayNode(ends, 20);

						Expect(ends, 253);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						95
					}))
					{
						AddWayNode(ends, 21);

						Expect(ends, 95);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						254
					}))
					{
						AddWayNode(ends, 22);

						Expect(ends, 254);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						255
					}))
					{
						AddWayNode(ends, 23);

						Expect(ends, 255);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						256
					}))
					{
						AddWayNode(ends, 24);

						Expect(ends, 256);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						257
					}))
					{
						AddWayNode(ends, 25);

						Expect(ends, 257);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						258
					}))
					{
						AddWayNode(ends, 26);

						Expect(ends, 258);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						259
					}))
					{
						AddWayNode(ends, 27);

						Expect(ends, 259);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						260
					}))
					{
						AddWayNode(ends, 28);

						Expect(ends, 260);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						261
					}))
					{
						AddWayNode(ends, 29);

						Expect(ends, 261);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						221
					}))
					{
						AddWayNode(ends, 30);

						Expect(ends, 221);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						262
					}))
					{
						AddWayNode(ends, 31);

						Expect(ends, 262);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						263
					}))
					{
						AddWayNode(ends, 32);

						Expect(ends, 263);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						264
					}))
					{
						AddWayNode(ends, 33);

						Expect(ends, 264);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						265
					}))
					{
						AddWayNode(ends, 34);

						Expect(ends, 265);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						266
					}))
					{
						AddWayNode(ends, 35);

						Expect(ends, 266);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						267
					}))
					{
						AddWayNode(ends, 36);

						Expect(ends, 267);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						268
					}))
					{
						AddWayNode(ends, 37);

						Expect(ends, 268);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						269
					}))
					{
						AddWayNode(ends, 38);

						Expect(ends, 269);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						270
					}))
					{
						AddWayNode(ends, 39);

						Expect(ends, 270);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						176
					}))
					{
						AddWayNode(ends, 40);

						Expect(ends, 176);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						177
					}))
					{
						AddWayNode(ends, 41);

						Expect(ends, 177);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						178
					}))
					{
						AddWayNode(ends, 42);

						Expect(ends, 178);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						179
					}))
					{
						AddWayNode(ends, 43);

						Expect(ends, 179);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						175
					}))
					{
						AddWayNode(ends, 44);

						Expect(ends, 175);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						210
					}))
					{
						AddWayNode(ends, 45);

						Expect(ends, 210);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						12
					}))
					{
						AddWayNode(ends, 46);

						Expect(ends, 12);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						13
					}))
					{
						AddWayNode(ends, 47);

						Expect(ends, 13);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						14
					}))
					{
						AddWayNode(ends, 48);

						Expect(ends, 14);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						15
					}))
					{
						AddWayNode(ends, 49);

						Expect(ends, 15);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						16
					}))
					{
						AddWayNode(ends, 50);

						Expect(ends, 16);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						17
					}))
					{
						AddWayNode(ends, 51);

						Expect(ends, 17);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						18
					}))
					{
						AddWayNode(ends, 52);

						Expect(ends, 18);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						19
					}))
					{
						AddWayNode(ends, 53);

						Expect(ends, 19);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						20
					}))
					{
						AddWayNode(ends, 54);

						Expect(ends, 20);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						159
					}))
					{
						AddWayNode(ends, 55);

						Expect(ends, 159);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						160
					}))
					{
						AddWayNode(ends, 56);

						Expect(ends, 160);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						190
					}))
					{
						AddWayNode(ends, 57);

						Expect(ends, 190);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						200
					}))
					{
						AddWayNode(ends, 58);

						Expect(ends, 200);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						133
					}))
					{
						AddWayNode(ends, 59);

						Expect(ends, 133);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						207
					}))
					{
						AddWayNode(ends, 60);

						Expect(ends, 207);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						216
					}))
					{
						AddWayNode(ends, 61);

						Expect(ends, 216);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					// Token 211 is also the opening token of intervalLiteralWayCalc, so this last
					// alternative overlaps with that rule in the same way.
					if (CheckLAToken(ends, new int[1]
					{
						211
					}))
					{
						AddWayNode(ends, 62);

						Expect(ends, 211);

						ends3.AddFrom(ends);
					}
					// Hands the merged survivors back through the caller's list. If no alternative
					// matched, ends ends up holding whatever ends3 holds, which is nothing.
					ends.MoveFrom(ends3);
				}
				finally
				{
					// Each borrowed list goes back to the cache even if Expect or a nested call
					// throws. The inner list is released first, in reverse order of borrowing.
					Helpers.WayPointListCache.Put(ends3);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends2);
			}
		}
		/// <summary>
		/// Optional part of intervalLiteralWayCalc, between token 211 and the string literal.
		/// Branch 0 skips the part and branch 1 takes it through Alt78. The replay side reads 1 as
		/// "present", matching the checks like GetWayNode().Data == 1 further down.
		/// </summary>
		protected void Opt89(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList ends2 = Helpers.WayPointListCache.Get();
			try
			{
				// The skip path is built on a copy, so the original positions stay available for
				// the take branch tested on ends.
				ends2.CopyFrom(ends);
				// The skip branch is recorded only where the next token is 7, which is the token
				// stringLiteralWayCalc expects immediately afterwards.
				if (CheckLAToken(ends2, new int[1]
				{
					7
				}))
				{
					AddWayNode(ends2, 0);
				}
				// The take branch requires 163 or 164, the two tokens Alt78 distinguishes.
				if (CheckLAToken(ends, new int[2]
				{
					163,
					164
				}))
				{
					AddWayNode(ends, 1);

					Alt78(ends);
				}
				// Merges the skip path back in, so ends carries both the taken and the skipped
				// continuations to the caller.
				ends.AddFrom(ends2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends2);
			}
		}
		/// <summary>
		/// Two-way choice between tokens 163 (branch 0) and 164 (branch 1). It uses the same copy,
		/// test, record, consume and collect cycle as Alt77.
		/// </summary>
		protected void Alt78(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList ends2 = Helpers.WayPointListCache.Get();
			try
			{
				ends2.MoveFrom(ends);
				WayPointList ends3 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						163
					}))
					{
						AddWayNode(ends, 0);

						Expect(ends, 163);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[1]
					{
						164
					}))
					{
						AddWayNode(ends, 1);

						Expect(ends, 164);

						ends3.AddFrom(ends);
					}
					ends.MoveFrom(ends3);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends3);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends2);
			}
		}
		/// <summary>
		/// Chooses how an interval qualifier is written. Branch 0 is a start field, token 113, then
		/// an end field. Branch 1 is a single datetime field.
		/// </summary>
		protected void Alt79(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList ends2 = Helpers.WayPointListCache.Get();
			try
			{
				ends2.MoveFrom(ends);
				WayPointList ends3 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends2);
					// These five lookahead tokens are all in branch 1's set too, so a position
					// starting with any of them can follow both branches. Only token 174 leads to
					// branch 1 alone.
					if (CheckLAToken(ends, new int[5]
					{
						177,
						178,
						176,
						179,
						175
					}))
					{
						AddWayNode(ends, 0);

						// The start field consumes its own optional part (Opt68) before token 113
						// is required.
						startFieldWayCalc(ends);

						Expect(ends, 113);

						endFieldWayCalc(ends);

						ends3.AddFrom(ends);
					}
					ends.CopyFrom(ends2);
					if (CheckLAToken(ends, new int[6]
					{
						177,
						178,
						176,
						174,
						179,
						175
					}))
					{
						AddWayNode(ends, 1);

						singleDatetimeFieldWayCalc(ends);

						ends3.AddFrom(ends);
					}
					// ends keeps whichever branch paths survived, which may be paths from both
					// branches when their lookaheads overlap.
					ends.MoveFrom(ends3);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends3);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends2);
			}
		}
		/// <summary>
		/// Entry point of the path-calculation pass. It mirrors the replay method below, which runs
		/// selectStatement and then the trailing optional Get.
		/// </summary>
		public void OracleWayCalc(WayPointList ends)
		{
			selectStatementWayCalc(ends);
			Opt1(ends);
		}
		/// <summary>
		/// The order here fixes the order of recorded choices. It is Alt1 for the optional WITH
		/// part, then the query expression, then Opt2 to Opt5. selectStatement reads them back in
		/// exactly this sequence.
		/// </summary>
		public void selectStatementWayCalc(WayPointList ends)
		{
			Alt1(ends);

			queryExpressionWayCalc(ends);

			Opt2(ends);

			Opt3(ends);

			Opt4(ends);

			Opt5(ends);
		}
		/// <summary>
		/// Token 127 opens the clause. Iter1 repeats further items, and the replay in withClause
		/// consumes one token before each repeated item.
		/// </summary>
		public void withClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 127);

			withClauseItemWayCalc(ends);

			Iter1(ends);
		}
		public void queryExpressionWayCalc(WayPointList ends)
		{
			subQueryExpressionWayCalc(ends);

			Iter2(ends);
		}
		/// <summary>
		/// The ORDER BY rule expects token 90, an optional part (Opt7), token 31, then one or more
		/// items. orderByClause replays the same steps with Get in place of Expect.
		/// </summary>
		public void orderByClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 90);

			Opt7(ends);

			Expect(ends, 31);

			orderByItemWayCalc(ends);

			Iter3(ends);
		}
		/// <summary>
		/// Both tokens 53 and 118 are required; the two options after them are independent.
		/// </summary>
		public void forUpdateClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 53);

			Expect(ends, 118);

			Opt8(ends);

			Opt9(ends);
		}
		public void subQueryRestrictionWayCalc(WayPointList ends)
		{
			Expect(ends, 127);

			Alt4(ends);
		}
		/// <summary>
		/// Matches the outer statement minus its trailing options: an alternative prefix, a query
		/// expression, and one option.
		/// </summary>
		public void subSelectStatementWayCalc(WayPointList ends)
		{
			Alt5(ends);

			queryExpressionWayCalc(ends);

			Opt11(ends);
		}
		public void withClauseItemWayCalc(WayPointList ends)
		{
			identifierWayCalc(ends);

			Expect(ends, 27);

			Expect(ends, 130);

			subSelectStatementWayCalc(ends);

			Expect(ends, 131);
		}
		public void identifierWayCalc(WayPointList ends)
		{
			Alt6(ends);
		}
		public void orderByItemWayCalc(WayPointList ends)
		{
			expressionWayCalc(ends);

			Opt12(ends);

			Opt13(ends);
		}
		public void expressionWayCalc(WayPointList ends)
		{
			expressionAddWayCalc(ends);
		}
		public void subQueryExpressionWayCalc(WayPointList ends)
		{
			Alt9(ends);
		}
		/// <summary>
		/// Only the select clause and Alt10 are mandatory; the five optional parts are each tried
		/// in this fixed order.
		/// </summary>
		public void querySpecificationWayCalc(WayPointList ends)
		{
			selectClauseWayCalc(ends);

			Opt14(ends);

			Opt15(ends);

			Alt10(ends);

			Opt16(ends);

			Opt17(ends);

			Opt18(ends);
		}
		public void selectClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 101);

			Alt11(ends);

			selectListWayCalc(ends);
		}
		public void fromClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 54);

			Opt19(ends);
		}
		public void expressionLogicalWayCalc(WayPointList ends)
		{
			expressionAndWayCalc(ends);

			Iter5(ends);
		}
		public void hierarchicalQueryClauseWayCalc(WayPointList ends)
		{
			Alt12(ends);
		}
		public void groupByListWayCalc(WayPointList ends)
		{
			Expect(ends, 56);

			Expect(ends, 31);

			expressionWayCalc(ends);

			Iter6(ends);
		}
		/// <summary>
		/// Token 137 starts this rule, which is why Alt77 also lists 137 as a keyword usable as an
		/// identifier.
		/// </summary>
		public void modelClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 137);

			Opt21(ends);

			Opt22(ends);

			Iter7(ends);

			modelMainWayCalc(ends);
		}
		public void modelCellReferenceOptionsWayCalc(WayPointList ends)
		{
			Alt15(ends);

			Alt16(ends);
		}
		public void modelReturnRowsClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 152);

			Alt17(ends);

			Expect(ends, 100);
		}
		public void modelReferenceWayCalc(WayPointList ends)
		{
			Expect(ends, 148);

			identifierWayCalc(ends);

			Expect(ends, 86);

			Expect(ends, 130);

			subSelectStatementWayCalc(ends);

			Expect(ends, 131);

			modelColumnClausesWayCalc(ends);

			Opt23(ends);
		}
		public void modelMainWayCalc(WayPointList ends)
		{
			Opt24(ends);

			modelColumnClausesWayCalc(ends);

			Opt25(ends);

			modelRulesClauseWayCalc(ends);
		}
		/// <summary>
		/// Two parenthesised column lists follow tokens 149 and 150. Each list is wrapped in tokens
		/// 130 and 131, the same pair used for parentheses throughout this file.
		/// </summary>
		public void modelColumnClausesWayCalc(WayPointList ends)
		{
			Opt26(ends);

			Expect(ends, 149);

			Expect(ends, 31);

			Expect(ends, 130);

			modelColumnsListWayCalc(ends);

			Expect(ends, 131);

			Expect(ends, 150);

			Expect(ends, 130);

			modelColumnsListWayCalc(ends);

			Expect(ends, 131);
		}
		public void modelRulesClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 139);

			Alt18(ends);

			Alt19(ends);

			Opt29(ends);

			Expect(ends, 130);

			modelRuleItemWayCalc(ends);

			Iter8(ends);

			Expect(ends, 131);
		}
		public void modelRuleItemWayCalc(WayPointList ends)
		{
			Alt21(ends);

			modelCellAssignmentWayCalc(ends);

			Opt32(ends);

			Expect(ends, 145);

			expressionWayCalc(ends);
		}
		public void modelCellAssignmentWayCalc(WayPointList ends)
		{
			dbColumnWayCalc(ends);

			Expect(ends, 146);

			modelCellAssignmentItemWayCalc(ends);

			Iter9(ends);

			Expect(ends, 147);
		}
		public void dbColumnWayCalc(WayPointList ends)
		{
			Iter10(ends);

			Alt22(ends);

			Opt33(ends);

			Opt34(ends);
		}
		public void modelCellAssignmentItemWayCalc(WayPointList ends)
		{
			Alt23(ends);
		}
		public void queryPartitionClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 151);

			Expect(ends, 31);

			expressionWayCalc(ends);

			Iter11(ends);
		}
		public void modelColumnsListWayCalc(WayPointList ends)
		{
			modelColumnWayCalc(ends);

			Iter12(ends);
		}
		public void modelColumnWayCalc(WayPointList ends)
		{
			expressionWayCalc(ends);

			Opt35(ends);
		}
		public void aliasExpressionWayCalc(WayPointList ends)
		{
			Alt24(ends);
		}
		public void selectListWayCalc(WayPointList ends)
		{
			Opt37(ends);
		}
		public void expressionsListWayCalc(WayPointList ends)
		{
			expressionWayCalc(ends);

			Iter14(ends);
		}
		public void expressionAndWayCalc(WayPointList ends)
		{
			expressionNotWayCalc(ends);

			Iter15(ends);
		}
		public void expressionNotWayCalc(WayPointList ends)
		{
			Alt25(ends);
		}
		public void expressionLogicalTermWayCalc(WayPointList ends)
		{
			Alt26(ends);
		}
		public void comparisonOperatorWayCalc(WayPointList ends)
		{
			Alt32(ends);
		}
		public void expressionCompWithSetWayCalc(WayPointList ends)
		{
			Alt33(ends);

			Expect(ends, 130);

			subSelectStatementWayCalc(ends);

			Expect(ends, 131);
		}
		public void expressionAddWayCalc(WayPointList ends)
		{
			expressionFactorWayCalc(ends);

			Iter16(ends);
		}
		public void expressionFactorWayCalc(WayPointList ends)
		{
			expressionUnaryWayCalc(ends);

			Iter17(ends);
		}
		public void expressionUnaryWayCalc(WayPointList ends)
		{
			Alt36(ends);
		}
		public void expressionTermWayCalc(WayPointList ends)
		{
			Alt38(ends);
		}
		public void constantWayCalc(WayPointList ends)
		{
			Alt39(ends);
		}
		/// <summary>
		/// Both the function-name choice (Alt40) and the argument form (Alt41) are recorded as
		/// separate choices around the parentheses.
		/// </summary>
		public void SQLFunctionWayCalc(WayPointList ends)
		{
			Alt40(ends);

			Expect(ends, 130);

			Alt41(ends);

			Expect(ends, 131);
		}
		/// <summary>
		/// An analytic expression is a full function call followed by token 180 and a parenthesised
		/// body whose two parts are both optional.
		/// </summary>
		public void analyticExpressionWayCalc(WayPointList ends)
		{
			SQLFunctionWayCalc(ends);

			Expect(ends, 180);

			Expect(ends, 130);

			Opt44(ends);

			Opt45(ends);

			Expect(ends, 131);
		}
		public void caseFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 230);

			Alt45(ends);

			Opt47(ends);

			Expect(ends, 232);
		}
		/// <summary>
		/// Starts with 212, the same token Alt77 accepts as an identifier, so a bare 212 can lead
		/// to either reading.
		/// </summary>
		public void castFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 212);

			Expect(ends, 130);

			Alt46(ends);

			Expect(ends, 27);

			SQLTypeWayCalc(ends);

			Expect(ends, 131);
		}
		/// <summary>
		/// Token 54 separates the two required expressions here, the same token that
		/// fromClauseWayCalc and extractExpressionWayCalc expect.
		/// </summary>
		public void substringFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 229);

			Expect(ends, 130);

			expressionWayCalc(ends);

			Expect(ends, 54);

			expressionWayCalc(ends);

			Opt48(ends);

			Expect(ends, 131);
		}
		/// <summary>
		/// The optional part between the two expressions (Opt49) lets both forms of the call share
		/// one rule.
		/// </summary>
		public void translateFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 168);

			Expect(ends, 130);

			expressionWayCalc(ends);

			Opt49(ends);

			expressionWayCalc(ends);

			Opt50(ends);

			Expect(ends, 131);
		}
		public void extractExpressionWayCalc(WayPointList ends)
		{
			Expect(ends, 171);

			Expect(ends, 130);

			extractFieldWayCalc(ends);

			Expect(ends, 54);

			expressionWayCalc(ends);

			Expect(ends, 131);
		}
		public void cursorExpressionWayCalc(WayPointList ends)
		{
			Expect(ends, 170);

			Expect(ends, 130);

			subSelectStatementWayCalc(ends);

			Expect(ends, 131);
		}
		public void extractFieldWayCalc(WayPointList ends)
		{
			Alt48(ends);
		}
		public void datetimeFieldWayCalc(WayPointList ends)
		{
			Alt49(ends);
		}
		public void timeZoneFieldWayCalc(WayPointList ends)
		{
			Alt50(ends);
		}
		public void nonSecondDatetimeFieldWayCalc(WayPointList ends)
		{
			Alt51(ends);
		}
		public void windowingItemWayCalc(WayPointList ends)
		{
			Alt52(ends);
		}
		public void SQLTypeUserWayCalc(WayPointList ends)
		{
			qualifiedNameWayCalc(ends);
		}
		public void qualifiedNameWayCalc(WayPointList ends)
		{
			Iter21(ends);

			identifierWayCalc(ends);

			Opt51(ends);
		}
		public void SQLTypeWayCalc(WayPointList ends)
		{
			Alt55(ends);
		}
		public void startFieldWayCalc(WayPointList ends)
		{
			nonSecondDatetimeFieldWayCalc(ends);

			Opt68(ends);
		}
		public void endFieldWayCalc(WayPointList ends)
		{
			Alt64(ends);
		}
		public void singleDatetimeFieldWayCalc(WayPointList ends)
		{
			Alt65(ends);
		}
		public void selectItemWayCalc(WayPointList ends)
		{
			Alt66(ends);
		}
		public void dbObjectWayCalc(WayPointList ends)
		{
			Opt75(ends);

			identifierWayCalc(ends);

			Opt76(ends);
		}
		public void tableSourceWayCalc(WayPointList ends)
		{
			subTableSourceWayCalc(ends);

			Iter22(ends);
		}
		public void subTableSourceWayCalc(WayPointList ends)
		{
			Alt67(ends);
		}
		public void joinedTableWayCalc(WayPointList ends)
		{
			Alt68(ends);
		}
		public void subTableSourceSimpleWayCalc(WayPointList ends)
		{
			Alt71(ends);
		}
		public void aliasObjectWayCalc(WayPointList ends)
		{
			Opt86(ends);

			identifierWayCalc(ends);
		}
		public void functionParametersListWayCalc(WayPointList ends)
		{
			Opt87(ends);
		}
		public void partitionClauseWayCalc(WayPointList ends)
		{
			Alt72(ends);

			Expect(ends, 130);

			identifierWayCalc(ends);

			Expect(ends, 131);
		}
		public void sampleClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 219);

			Opt88(ends);

			Expect(ends, 130);

			Alt73(ends);

			Expect(ends, 131);

			Alt74(ends);
		}
		public void builtInFunctionNameWayCalc(WayPointList ends)
		{
			Alt76(ends);
		}
		/// <summary>
		/// Delegates entirely to the 63-way alternative Alt77.
		/// </summary>
		public void keywordAsIdentifierWayCalc(WayPointList ends)
		{
			Alt77(ends);
		}
		public void stringLiteralWayCalc(WayPointList ends)
		{
			Expect(ends, 7);
		}
		/// <summary>
		/// Fixed order: token 211, the optional Opt89 part, a string literal, then the qualifier.
		/// Opt89's skip test depends on this order, because it looks for the string literal's
		/// token.
		/// </summary>
		public void intervalLiteralWayCalc(WayPointList ends)
		{
			Expect(ends, 211);

			Opt89(ends);

			stringLiteralWayCalc(ends);

			intervalQualifierWayCalc(ends);
		}
		/// <summary>
		/// Both Alt79 branches may survive, so the choice is settled by whichever paths remain
		/// valid further on.
		/// </summary>
		public void intervalQualifierWayCalc(WayPointList ends)
		{
			Alt79(ends);
		}
		/// <summary>
		/// Replay entry point. It parses one select statement and then consumes one more token only
		/// if the last recorded option was taken. The built statement is not returned.
		/// </summary>
		public void Oracle()
		{
			SQLSelectStatement stmt;
			selectStatement(out stmt);

			// Mirrors the Opt1 call in OracleWayCalc; a recorded 0 leaves the token stream
			// untouched.
			if (GetWayNode().Data == 1) Get();
		}
		/// <summary>
		/// Builds the statement tree by reading recorded choices, so it assumes a successful
		/// path-calculation pass has already run over the same input.
		/// </summary>
		public void selectStatement(out SQLSelectStatement stmt)
		{
			stmt = new SQLSelectStatement(SQLContext);

			// The cast assumes this parser's SQLContext creates statements whose Extender is the
			// extender type named here; otherwise it throws InvalidCastException.
			OracleSQLSelectStatementExtender extnd = (OracleSQLSelectStatementExtender)stmt.Extender;
			// Reads the Alt1 choice. A value of 1 means a WITH clause comes first, and any other
			// recorded value than 0 or 1 means the replay is out of step.
			switch (GetWayNode().Data)
			{
			case 1:
				withClause(out stmt.WithClause);

				// Falls through into the shared path, so a statement with a WITH clause still
				// parses its query expression and trailing options.
				goto case 0;
			case 0:

				queryExpression(stmt);

				// Each of these four checks reads the next of Opt2 to Opt5, so they must stay in
				// this order. The extender receives the two clauses the base statement has no
				// field for.
				if (GetWayNode().Data == 1) orderByClause(out stmt.OrderBy);

				if (GetWayNode().Data == 1) forUpdateClause(out extnd.ForUpdate);

				if (GetWayNode().Data == 1) subQueryRestriction(out extnd.SubQueryRestriction);

				// Consumes the token matched by Opt5 without adding anything to the tree.
				if (GetWayNode().Data == 1) Get();

				break;
			default:
				// Reached only when a recorded branch number falls outside the two branches Alt1
				// can produce.
				throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// The first Get consumes the opening token, 127, that withClauseWayCalc matched. The loop
		/// consumes a separator before each extra item.
		/// </summary>
		public void withClause(out SQLWithClause wc)
		{
			wc = new SQLWithClause(SQLContext);

			Get();

			SQLWithClauseItem withItem;
			withClauseItem(out withItem);

			wc.Add(withItem);

			// A recorded 1 means Iter1 chose another repetition. The loop stops at the first 0.
			while (GetWayNode().Data == 1)
			{
				Get();

				withClauseItem(out withItem);

				wc.Add(withItem);
			}
		}
		/// <summary>
		/// Adds the first subquery, then one subquery per recorded Iter2 repetition, and labels
		/// each later one with the set operator that preceded it.
		/// </summary>
		public void queryExpression(SQLSubQueryExpressions QueryExpressions)
		{
			SQLSubQueryExpression queryExpr;
			subQueryExpression(out queryExpr);

			// A null result is skipped rather than added. For a later subquery this also drops the
			// operator that was read for it.
			if (queryExpr != null)
			{
				QueryExpressions.Add(queryExpr);
			}

			// This read decides whether to loop again. The switch below then reads a separate
			// recorded choice for which operator follows.
			while (GetWayNode().Data == 1)
			{
				// The first subquery never passes through here, so only the second and later
				// entries get a UnionOperator and All value.
				string unionOperator = String.Empty;

				bool isUnionAll = false;

				switch (GetWayNode().Data)
				{
				case 0:
					Get();
					unionOperator = "Union";

					// A nested option is read only in the Union branch. For example, a recorded 1
					// here consumes one more token and marks the entry as a union-all.
					if (GetWayNode().Data == 1)
					{
						Get();

						isUnionAll = true;
					}
					break;
				case 1:
					Get();
					unionOperator = "Intersect";

					break;
				case 2:
					Get();
					unionOperator = "Minus";

					break;
				default:
					throw new Exception("Inadmissible value.");
				}

				// Each loop pass consumes exactly one operator choice before parsing its subquery,
				// keeping reads aligned with Iter2's recording order.
				subQueryExpression(out queryExpr);

				if (queryExpr != null)
				{
					QueryExpressions.Add(queryExpr);

					queryExpr.UnionOperator = unionOperator;

					queryExpr.All = isUnionAll;
				}
			}
		}
		/// <summary>
		/// Get consumes token 90, the option sets Siblings, and the second Get consumes token 31,
		/// in the same order as orderByClauseWayCalc. At least one item is always parsed.
		/// </summary>
		public void orderByClause(out SQLOrderByClause ob)
		{
			ob = new SQLOrderByClause(SQLContext);

			Get();

			// Reads the Opt7 choice. Only a 1 consumes a token and sets Siblings.
			if (GetWayNode().Data == 1)
			{
				Get();

				ob.Siblings = true;
			}

			// Consumed unconditionally because orderByClauseWayCalc required token 31 on every
			// surviving path.
			Get();

			SQLOrderByItem item;
			orderByItem(out item);

			ob.Add(item);

			// Each recorded 1 means another Iter3 pass: one separator token, then another item.
			while (GetWayNode().Data == 1)
			{
				Get();

				orderByItem(out item);

				ob.Add(item);
			}
		}
	}
}
