/*
 * Computes which grammar positions a statement parse can reach after each optional, repeated or
 * alternative piece of a query by passing one WayPointList of current positions through small rule
 * methods, each of which rewrites that list in place. Opt rules keep a copy of the incoming
 * positions as the skip path, follow the tokens only when CheckLAToken passes, then add the copy
 * back. Iter rules repeat a body and gather the positions after each round. Alt rules start every
 * branch from the same saved positions and gather the ends of each branch that matches. Rules call
 * one another and the ...WayCalc methods in grammar order, borrowing scratch lists from
 * Helpers.WayPointListCache, and some branches depend on ServerVersion or
 * SQLContext.SyntaxProvider.DenyIntoClause.
 */
using System.Windows.Forms;

namespace CyviNix.SyveVio

{
	internal partial class MSSQLParser : BaseParser
	{
		/// <summary>
		/// Hands the scanner and SQL context to BaseParser; the rules below read
		/// SQLContext.SyntaxProvider and ServerVersion each time they run, not at construction.
		/// </summary>
		public MSSQLParser(BaseScanner scanner, BaseSQLContext sqlContext) : base(scanner, sqlContext) {}
		#region Syntax Rules

		/// <summary>
		/// Optional token 200. The copy in opt1, tagged with way node 0, stands for skipping the
		/// token, while ends follows it under way node 1 when the lookahead allows; merging the
		/// copy back gives the caller the positions both with and without the token.
		/// </summary>
		protected void Opt1(WayPointList ends) {
			// The same guard opens every rule here: an empty list means no reachable position, so
			// there is nothing to extend and no pooled list is taken.
			if (ends.Count == 0)
				return;
			// Scratch lists come from a shared cache and go back through Put in the finally block,
			// so an exception thrown by Expect or a WayCalc call still returns the list.
			WayPointList opt1 = Helpers.WayPointListCache.Get();
			try
			{
				// The copy must be made before any token is read, because the branch below changes
				// ends in place and the skip path would otherwise be lost.
				opt1.CopyFrom(ends);
				AddWayNode(opt1, 0);
				
				if (CheckLAToken(ends, new int[]{200})) {
					AddWayNode(ends, 1);

					Expect(ends, 200);
				};
				
				ends.AddFrom(opt1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt1);
			}
		}

		/// <summary>
		/// Zero or more rounds of token 201. iter1 holds the positions after zero rounds, and
		/// ListAddWithWayNode adds the positions after each further round, so the result covers
		/// every repetition count.
		/// </summary>
		protected void Iter1(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList iter1 = Helpers.WayPointListCache.Get();
			try
			{
				iter1.CopyFrom(ends);
				AddWayNode(iter1, 0);
				// The loop exits only once ends is empty; nothing in the body breaks out, so exit
				// depends on CheckLAToken, Expect or ListAddWithWayNode leaving ends empty when no
				// further round can match.
				do
				{
					if (CheckLAToken(ends, new int[]{201})) {
						AddWayNode(ends, 1);

						Expect(ends, 201);

						ListAddWithWayNode(iter1, ends, 0);
						
					};
				} while (ends.Count != 0);

				// MoveFrom hands the gathered positions back in ends before iter1 returns to the
				// cache.
				ends.MoveFrom(iter1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(iter1);
			}
		}

		/// <summary>
		/// Two alternatives: way node 0 when the lookahead is 103 or 203, and way node 1 for a
		/// clause that starts at 196 and is handled by withClauseWayCalc. Each branch restarts from
		/// the positions saved in alt1, and alt1_alt1 gathers the ends of every branch taken.
		/// </summary>
		protected void Alt1(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList alt1 = Helpers.WayPointListCache.Get();
			try
			{
				// Saving the start in alt1 lets each branch below rebuild ends from the same
				// positions; when no branch matches, alt1_alt1 receives nothing.
				alt1.MoveFrom(ends);
				WayPointList alt1_alt1 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(alt1);
					if (CheckLAToken(ends, new int[]{103, 203})) {
						AddWayNode(ends, 0);
						alt1_alt1.AddFrom(ends);
					};

					ends.CopyFrom(alt1);
					// With ServerVersion below 9 this branch is never tried, so only the 103/203
					// branch can contribute.
					if (ServerVersion >= 9)
					{
						if (CheckLAToken(ends, new int[]{196})) {
							// "WITH" "(" QueryHint { "," QueryHint } ")" | QueryHint { "," QueryHint }
					
							// "WITH"
							AddWayNode(ends, 1);

							// handle with clause
							withClauseWayCalc(ends);
							alt1_alt1.AddFrom(ends);
						};
					}

					ends.MoveFrom(alt1_alt1);
				}
				finally
				{
					Helpers.WayPointListCache.Put(alt1_alt1);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(alt1);
			}
		}

		/// <summary>
		/// Optional clause taken when the lookahead is 192; no Expect is called here, so reading
		/// the clause's tokens is left to orderByClauseWayCalc.
		/// </summary>
		protected void Opt2(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt2 = Helpers.WayPointListCache.Get();
			try
			{
				opt2.CopyFrom(ends);
				AddWayNode(opt2, 0);
				
				if (CheckLAToken(ends, new int[]{192})) {
					// "ORDER""BY" OrderByItem { "," OrderByItem } [Identifier]
					
					// "ORDER""BY"
					AddWayNode(ends, 1);

					// order by clause
					orderByClauseWayCalc(ends);
				};
				
				ends.AddFrom(opt2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt2);
			}
		}

		/// <summary>
		/// Optional clause taken when the lookahead is 101; as in Opt2, computeClauseWayCalc reads
		/// the clause and no Expect is called here.
		/// </summary>
		protected void Opt3(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt3 = Helpers.WayPointListCache.Get();
			try
			{
				opt3.CopyFrom(ends);
				AddWayNode(opt3, 0);
				
				if (CheckLAToken(ends, new int[]{101})) {
					AddWayNode(ends, 1);

					// "COMPUTE" ComputeFunction "(" Expression ")" { "," ComputeFunction "(" Expression ")" } [ "BY" Expression { "," Expression } ]

					// handle "compute" clause
					computeClauseWayCalc(ends);
					
				};
				
				ends.AddFrom(opt3);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt3);
			}
		}

		/// <summary>
		/// Optional clause taken when the lookahead is 52, read by forClauseWayCalc; the skip copy
		/// carries way node 0 and the taken path way node 1.
		/// </summary>
		protected void Opt4(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt4 = Helpers.WayPointListCache.Get();
			try
			{
				opt4.CopyFrom(ends);
				AddWayNode(opt4, 0);
				
				if (CheckLAToken(ends, new int[]{52})) {
					// "FOR" { "BROWSE"} | { "XML" { "RAW" [ "(" ElementName ")" ] | "AUTO" | "EXPLICIT" } { "[" { "XMLDATA" | "ELEMENTS" | "BINARY" BASE64 } "]" }}
					AddWayNode(ends, 1);
					
					// handle "for" clause
					forClauseWayCalc(ends);
				};
				
				ends.AddFrom(opt4);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt4);
			}
		}

		/// <summary>
		/// Optional clause taken when the lookahead is 186, read by optionClauseWayCalc, with the
		/// skip copy merged back afterwards.
		/// </summary>
		protected void Opt5(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt5 = Helpers.WayPointListCache.Get();
			try
			{
				opt5.CopyFrom(ends);
				AddWayNode(opt5, 0);
				
				if (CheckLAToken(ends, new int[]{186})) {
					// "OPTION" "(" OptionItem { "," OptionItem } ")" 

					// "OPTION"
					AddWayNode(ends, 1);

					// handle option clause
					optionClauseWayCalc(ends);
				};
				
				ends.AddFrom(opt5);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt5);
			}
		}

		/// <summary>
		/// Same shape as Opt1: optional token 200, with skip and taken paths merged into ends.
		/// </summary>
		protected void Opt6(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt6 = Helpers.WayPointListCache.Get();
			try
			{
				opt6.CopyFrom(ends);
				AddWayNode(opt6, 0);
				
				if (CheckLAToken(ends, new int[]{200})) {
					AddWayNode(ends, 1);

					Expect(ends, 200);
				};
				
				ends.AddFrom(opt6);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt6);
			}
		}

		/// <summary>
		/// Same shape as Iter1: zero or more rounds of token 201, gathered in iter2.
		/// </summary>
		protected void Iter2(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList iter2 = Helpers.WayPointListCache.Get();
			try
			{
				iter2.CopyFrom(ends);
				AddWayNode(iter2, 0);
				do
				{
					if (CheckLAToken(ends, new int[]{201})) {
						AddWayNode(ends, 1);

						Expect(ends, 201);

						ListAddWithWayNode(iter2, ends, 0);

					};
				} while (ends.Count != 0);

				ends.MoveFrom(iter2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(iter2);
			}
		}

		/// <summary>
		/// Zero or more rounds of token 202 followed by withClauseItemWayCalc; iter3 gathers the
		/// positions after each complete round.
		/// </summary>
		protected void Iter3(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList iter3 = Helpers.WayPointListCache.Get();
			try
			{
				iter3.CopyFrom(ends);
				AddWayNode(iter3, 0);
				do
				{
					if (CheckLAToken(ends, new int[]{202})) {
						AddWayNode(ends, 1);
						
						Expect(ends, 202);

						// QueryHint
						withClauseItemWayCalc(ends);
						// QueryHint
						ListAddWithWayNode(iter3, ends, 0);
					};					
				} while (ends.Count != 0);

				ends.MoveFrom(iter3);
			}
			finally
			{
				Helpers.WayPointListCache.Put(iter3);
			}
		}

		/// <summary>
		/// Each round is entered when the lookahead is 28, 157 or 111; Alt2 picks and reads the
		/// token itself, so no Expect is called here, and subQueryExpressionWayCalc continues from
		/// Alt2's ends.
		/// </summary>
		protected void Iter4(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList iter4 = Helpers.WayPointListCache.Get();
			try
			{
				iter4.CopyFrom(ends);
				AddWayNode(iter4, 0);
				do
				{
					if (CheckLAToken(ends, new int[]{28, 157, 111})) {
						AddWayNode(ends, 1);

						Alt2(ends);

						subQueryExpressionWayCalc(ends);
						ListAddWithWayNode(iter4, ends, 0);
					};
				} while (ends.Count != 0);

				ends.MoveFrom(iter4);
			}
			finally
			{
				Helpers.WayPointListCache.Put(iter4);
			}
		}

		/// <summary>
		/// Three branches: 157 followed by Opt7 (way node 0), 28 (way node 1) and 111 (way node 2).
		/// The last two exist only when ServerVersion is 9 or higher.
		/// </summary>
		protected void Alt2(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList alt2 = Helpers.WayPointListCache.Get();
			try
			{
				alt2.MoveFrom(ends);
				WayPointList alt2_alt2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(alt2);
					if (CheckLAToken(ends, new int[]{157})) {
						AddWayNode(ends, 0);
						Expect(ends, 157);

						Opt7(ends);

						alt2_alt2.AddFrom(ends);
					};

					ends.CopyFrom(alt2);
					if (ServerVersion >= 9)
					{
						if (CheckLAToken(ends, new int[]{28})) {
							AddWayNode(ends, 1);
							Expect(ends, 28);

							alt2_alt2.AddFrom(ends);
						};
					}

					ends.CopyFrom(alt2);
					if (ServerVersion >= 9)
					{
						if (CheckLAToken(ends, new int[]{111})) {
							AddWayNode(ends, 2);
							Expect(ends, 111);

							alt2_alt2.AddFrom(ends);
						};
					}

					ends.MoveFrom(alt2_alt2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(alt2_alt2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(alt2);
			}
		}

		/// <summary>
		/// Optional token 30. Unlike most Opt rules, the skip copy is tagged with way node 0 only
		/// when its own lookahead is 103 or 203; the copy is merged back into ends either way.
		/// </summary>
		protected void Opt7(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt7 = Helpers.WayPointListCache.Get();
			try
			{
				opt7.CopyFrom(ends);
				
				if (CheckLAToken(opt7, new int[]{103, 203})) {
					AddWayNode(opt7, 0);
				};
				
				if (CheckLAToken(ends, new int[]{30})) {
					AddWayNode(ends, 1);
					Expect(ends, 30);
				};
				
				ends.AddFrom(opt7);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt7);
			}
		}

		/// <summary>
		/// Zero or more rounds of token 202 followed by orderByItemWayCalc, gathered in iter5.
		/// </summary>
		protected void Iter5(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList iter5 = Helpers.WayPointListCache.Get();
			try
			{
				iter5.CopyFrom(ends);
				AddWayNode(iter5, 0);
				do
				{
					if (CheckLAToken(ends, new int[]{202})) {
						// comma
						AddWayNode(ends, 1);

						Expect(ends, 202);

						// OrderByItem
						orderByItemWayCalc(ends);
						// OrderByItem
						ListAddWithWayNode(iter5, ends, 0);
					};
				} while (ends.Count != 0);

				ends.MoveFrom(iter5);
			}
			finally
			{
				Helpers.WayPointListCache.Put(iter5);
			}
		}

		/// <summary>
		/// One round reads 202, then computeFunctionWayCalc, then 203, expressionWayCalc and 204,
		/// in that order; only the positions after 204 are added to iter6, so a round cut short
		/// contributes nothing.
		/// </summary>
		protected void Iter6(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList iter6 = Helpers.WayPointListCache.Get();
			try
			{
				iter6.CopyFrom(ends);
				AddWayNode(iter6, 0);
				do
				{
					if (CheckLAToken(ends, new int[]{202})) {
						AddWayNode(ends, 1);
						
						Expect(ends, 202);

						// compute function
						computeFunctionWayCalc(ends);
						
						Expect(ends, 203);

						// expression
						expressionWayCalc(ends);

						Expect(ends, 204);

						ListAddWithWayNode(iter6, ends, 0);
					};					
				} while (ends.Count != 0);

				ends.MoveFrom(iter6);
			}
			finally
			{
				Helpers.WayPointListCache.Put(iter6);
			}
		}

		/// <summary>
		/// Optional list taken at token 69. For input 69 e1 202 e2, the taken path reads 69 and e1,
		/// Iter7 then yields the positions after e1 (zero rounds) and after 202 e2 (one round), and
		/// opt8 adds the positions before 69.
		/// </summary>
		protected void Opt8(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt8 = Helpers.WayPointListCache.Get();
			try
			{
				opt8.CopyFrom(ends);
				AddWayNode(opt8, 0);
				
				if (CheckLAToken(ends, new int[]{69})) {
					
					// "BY" Expression { "," Expression }
					AddWayNode(ends, 1);
					
					Expect(ends, 69);
					// expression
					expressionWayCalc(ends);

					Iter7(ends);
				};
				
				ends.AddFrom(opt8);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt8);
			}
		}

		/// <summary>
		/// Zero or more rounds of token 202 followed by expressionWayCalc, gathered in iter7.
		/// </summary>
		protected void Iter7(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList iter7 = Helpers.WayPointListCache.Get();
			try
			{
				iter7.CopyFrom(ends);
				AddWayNode(iter7, 0);
				do
				{
					if (CheckLAToken(ends, new int[]{202})) {
						AddWayNode(ends, 1);
						
						Expect(ends, 202);

						expressionWayCalc(ends);
						
						ListAddWithWayNode(iter7, ends, 0);
					};					
				} while (ends.Count != 0);

				ends.MoveFrom(iter7);
			}
			finally
			{
				Helpers.WayPointListCache.Put(iter7);
			}
		}

		/// <summary>
		/// Two branches: the single token 63 (way node 0), or token 229 (way node 1) followed by
		/// Alt4 and then Opt11, Opt12, Opt13, Opt15, Opt16 and Opt18. The order matters because
		/// each call starts from the ends the previous one left; each of these six Opt rules checks
		/// for 202.
		/// </summary>
		protected void Alt3(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList alt3 = Helpers.WayPointListCache.Get();
			try
			{
				alt3.MoveFrom(ends);
				WayPointList alt3_alt3 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(alt3);
					if (CheckLAToken(ends, new int[]{63})) {
						AddWayNode(ends, 0);
						
						Expect(ends, 63);

						alt3_alt3.AddFrom(ends);
					};

					ends.CopyFrom(alt3);
					if (CheckLAToken(ends, new int[]{229})) {
						AddWayNode(ends, 1);
						Expect(ends, 229);

						Alt4(ends);

						Opt11(ends);

						Opt12(ends);

						Opt13(ends);

						Opt15(ends);

						Opt16(ends);

						Opt18(ends);

						alt3_alt3.AddFrom(ends);
					};

					ends.MoveFrom(alt3_alt3);
				}
				finally
				{
					Helpers.WayPointListCache.Put(alt3_alt3);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(alt3);
			}
		}

		/// <summary>
		/// Four branches, tagged with way nodes 0 to 3: 230 followed by Opt9, 231, 232, and 233
		/// followed by Opt10; the ends of every matching branch are gathered in alt4_alt4.
		/// </summary>
		protected void Alt4(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList alt4 = Helpers.WayPointListCache.Get();
			try
			{
				alt4.MoveFrom(ends);
				WayPointList alt4_alt4 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(alt4);
					if (CheckLAToken(ends, new int[]{230})) {
						AddWayNode(ends, 0);
						Expect(ends, 230);

						Opt9(ends);

						alt4_alt4.AddFrom(ends);
					};

					ends.CopyFrom(alt4);
					if (CheckLAToken(ends, new int[]{231})) {
						AddWayNode(ends, 1);
						Expect(ends, 231);

						alt4_alt4.AddFrom(ends);
					};

					ends.CopyFrom(alt4);
					if (CheckLAToken(ends, new int[]{232})) {
						AddWayNode(ends, 2);
						Expect(ends, 232);

						alt4_alt4.AddFrom(ends);
					};

					ends.CopyFrom(alt4);
					if (CheckLAToken(ends, new int[]{233})) {
						AddWayNode(ends, 3);
						Expect(ends, 233);

						Opt10(ends);

						alt4_alt4.AddFrom(ends);
					};

					ends.MoveFrom(alt4_alt4);
				}
				finally
				{
					Helpers.WayPointListCache.Put(alt4_alt4);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(alt4);
			}
		}

		/// <summary>
		/// Optional part taken at 203: reads 203, then stringLiteralWayCalc, then 204; the skip
		/// copy covers the form without it.
		/// </summary>
		protected void Opt9(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt9 = Helpers.WayPointListCache.Get();
			try
			{
				opt9.CopyFrom(ends);
				AddWayNode(opt9, 0);
				
				if (CheckLAToken(ends, new int[]{203})) {
					AddWayNode(ends, 1);

					Expect(ends, 203);
					// string literal
					stringLiteralWayCalc(ends);
					
					Expect(ends, 204);

				};
				
				ends.AddFrom(opt9);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt9);
			}
		}

		/// <summary>
		/// Same shape as Opt9, used after token 233 in Alt4.
		/// </summary>
		protected void Opt10(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt10 = Helpers.WayPointListCache.Get();
			try
			{
				opt10.CopyFrom(ends);
				AddWayNode(opt10, 0);
				
				if (CheckLAToken(ends, new int[]{203})) {
					AddWayNode(ends, 1);

					Expect(ends, 203);
					// string literal
					stringLiteralWayCalc(ends);
					
					Expect(ends, 204);

				};
				
				ends.AddFrom(opt10);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt10);
			}
		}

		/// <summary>
		/// Optional part taken at 202; once taken, 202, 234 and 235 are all required in that order.
		/// </summary>
		protected void Opt11(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt11 = Helpers.WayPointListCache.Get();
			try
			{
				opt11.CopyFrom(ends);
				AddWayNode(opt11, 0);
				
				if (CheckLAToken(ends, new int[]{202})) {
					AddWayNode(ends, 1);
					Expect(ends, 202);

					Expect(ends, 234);

					Expect(ends, 235);
				};
				
				ends.AddFrom(opt11);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt11);
			}
		}

		/// <summary>
		/// Optional part taken at 202, requiring 202 and then 236.
		/// </summary>
		protected void Opt12(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt12 = Helpers.WayPointListCache.Get();
			try
			{
				opt12.CopyFrom(ends);
				AddWayNode(opt12, 0);
				
				if (CheckLAToken(ends, new int[]{202})) {
					// [ "," "KEEPIDENTITY" ]

					AddWayNode(ends, 1);
					Expect(ends, 202);

					Expect(ends, 236);
				};
				
				ends.AddFrom(opt12);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt12);
			}
		}

		/// <summary>
		/// Optional part taken at 202, requiring 202 and 237 and then allowing the bracketed string
		/// of Opt14.
		/// </summary>
		protected void Opt13(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt13 = Helpers.WayPointListCache.Get();
			try
			{
				opt13.CopyFrom(ends);
				AddWayNode(opt13, 0);
				
				if (CheckLAToken(ends, new int[]{202})) {
					// [ "," "CHECK_CONSTRAINTS" ]

					AddWayNode(ends, 1);
					Expect(ends, 202);
					
					Expect(ends, 237);
					Opt14(ends);
				};
				
				ends.AddFrom(opt13);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt13);
			}
		}

		/// <summary>
		/// Same 203, string literal, 204 shape as Opt9, following token 237.
		/// </summary>
		protected void Opt14(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt14 = Helpers.WayPointListCache.Get();
			try
			{
				opt14.CopyFrom(ends);
				AddWayNode(opt14, 0);
				
				if (CheckLAToken(ends, new int[]{203})) {
					// [ "(" string_literal ")" ]

					AddWayNode(ends, 1);
					Expect(ends, 203);

					// string literal
					stringLiteralWayCalc(ends);
					
					Expect(ends, 204);
				};
				
				ends.AddFrom(opt14);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt14);
			}
		}

		/// <summary>
		/// Optional part taken at 202, requiring 202 and then 238.
		/// </summary>
		protected void Opt15(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt15 = Helpers.WayPointListCache.Get();
			try
			{
				opt15.CopyFrom(ends);
				AddWayNode(opt15, 0);
				
				if (CheckLAToken(ends, new int[]{202})) {
					AddWayNode(ends, 1);
					// [ ",""FIRE_TRIGGERS" ]

					Expect(ends, 202);

					Expect(ends, 238);
				};
				
				ends.AddFrom(opt15);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt15);
			}
		}

		/// <summary>
		/// Optional part taken at 202, requiring 202 and 239 and then allowing the bracketed string
		/// of Opt17.
		/// </summary>
		protected void Opt16(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt16 = Helpers.WayPointListCache.Get();
			try
			{
				opt16.CopyFrom(ends);
				AddWayNode(opt16, 0);
				
				if (CheckLAToken(ends, new int[]{202})) {
					AddWayNode(ends, 1);
					Expect(ends, 202);

					Expect(ends, 239);

					Opt17(ends);
				};
				
				ends.AddFrom(opt16);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt16);
			}
		}

		/// <summary>
		/// Same 203, string literal, 204 shape as Opt9, following token 239.
		/// </summary>
		protected void Opt17(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt17 = Helpers.WayPointListCache.Get();
			try
			{
				opt17.CopyFrom(ends);
				AddWayNode(opt17, 0);
				
				if (CheckLAToken(ends, new int[]{203})) {
					AddWayNode(ends, 1);
					Expect(ends, 203);

					// string literal
					stringLiteralWayCalc(ends);
					
					Expect(ends, 204);
				};
				
				ends.AddFrom(opt17);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt17);
			}
		}

		/// <summary>
		/// Optional part taken at 202, requiring 202 and 240 and then the optional choice of Opt19.
		/// </summary>
		protected void Opt18(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt18 = Helpers.WayPointListCache.Get();
			try
			{
				opt18.CopyFrom(ends);
				AddWayNode(opt18, 0);
				
				if (CheckLAToken(ends, new int[]{202})) {
					AddWayNode(ends, 1);

					Expect(ends, 202);

					Expect(ends, 240);

					Opt19(ends);
				};
				
				ends.AddFrom(opt18);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt18);
			}
		}

		/// <summary>
		/// The lookahead set is exactly the two tokens Alt5 tests, so Alt5 is entered only when one
		/// of its branches can match.
		/// </summary>
		protected void Opt19(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt19 = Helpers.WayPointListCache.Get();
			try
			{
				opt19.CopyFrom(ends);
				AddWayNode(opt19, 0);
				
				if (CheckLAToken(ends, new int[]{242, 241})) {
					
					AddWayNode(ends, 1);

					Alt5(ends);
				};
				
				ends.AddFrom(opt19);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt19);
			}
		}

		/// <summary>
		/// Two single-token branches: 241 (way node 0) and 242 (way node 1).
		/// </summary>
		protected void Alt5(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList alt5 = Helpers.WayPointListCache.Get();
			try
			{
				alt5.MoveFrom(ends);
				WayPointList alt5_alt5 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(alt5);
					if (CheckLAToken(ends, new int[]{241})) {
						AddWayNode(ends, 0);
						Expect(ends, 241);

						alt5_alt5.AddFrom(ends);
					};

					ends.CopyFrom(alt5);
					if (CheckLAToken(ends, new int[]{242})) {
						AddWayNode(ends, 1);
						Expect(ends, 242);

						alt5_alt5.AddFrom(ends);
					};

					ends.MoveFrom(alt5_alt5);
				}
				finally
				{
					Helpers.WayPointListCache.Put(alt5_alt5);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(alt5);
			}
		}

		/// <summary>
		/// The zero-round path is tagged with way node 0 only when the copy's lookahead is 204, as
		/// in Opt7; each round reads 202 and then queryHintWayCalc, and iter8 gathers the result of
		/// every round.
		/// </summary>
		protected void Iter8(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList iter8 = Helpers.WayPointListCache.Get();
			try
			{
				iter8.CopyFrom(ends);
				
				if (CheckLAToken(iter8, new int[]{204})) {
					AddWayNode(iter8, 0);
				};
				
				do
				{
					if (CheckLAToken(ends, new int[]{202})) {
						// comma
						AddWayNode(ends, 1);

						Expect(ends, 202);
						
						queryHintWayCalc(ends);
						// QueryHint
						ListAddWithWayNode(iter8, ends, 0);
					};
				} while (ends.Count != 0);

				ends.MoveFrom(iter8);
			}
			finally
			{
				Helpers.WayPointListCache.Put(iter8);
			}
		}

		/// <summary>
		/// Same shape as Opt2: optional clause at 192, read by orderByClauseWayCalc.
		/// </summary>
		protected void Opt20(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt20 = Helpers.WayPointListCache.Get();
			try
			{
				opt20.CopyFrom(ends);
				AddWayNode(opt20, 0);
				
				if (CheckLAToken(ends, new int[]{192})) {
					// "ORDER""BY" OrderByItem { "," OrderByItem } [Identifier]
					
					// "ORDER""BY"
					AddWayNode(ends, 1);

					// order by clause
					orderByClauseWayCalc(ends);
				};
				
				ends.AddFrom(opt20);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt20);
			}
		}

		/// <summary>
		/// Zero or more rounds of token 202 followed by aliasExpressionWayCalc, gathered in iter9.
		/// </summary>
		protected void Iter9(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList iter9 = Helpers.WayPointListCache.Get();
			try
			{
				iter9.CopyFrom(ends);
				AddWayNode(iter9, 0);
				do
				{
					if (CheckLAToken(ends, new int[]{202})) {
						AddWayNode(ends, 1);
						Expect(ends, 202);

						aliasExpressionWayCalc(ends);
						ListAddWithWayNode(iter9, ends, 0);
					};
				} while (ends.Count != 0);

				ends.MoveFrom(iter9);
			}
			finally
			{
				Helpers.WayPointListCache.Put(iter9);
			}
		}

		/// <summary>
		/// Two branches: the long lookahead list leads to identifierWayCalc (way node 0), and
		/// tokens 8 or 9 lead to stringLiteralWayCalc (way node 1). Neither branch calls Expect, so
		/// the called methods read the tokens.
		/// </summary>
		protected void Alt6(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList alt6 = Helpers.WayPointListCache.Get();
			try
			{
				alt6.MoveFrom(ends);
				WayPointList alt6_alt6 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(alt6);
					if (CheckLAToken(ends, new int[]{235, 326, 274, 244, 278, 15, 344, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 6, 275, 260, 271, 140, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 5, 229, 206, 18, 345, 16, 325, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 224, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 4, 338, 35, 209, 265})) {
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						alt6_alt6.AddFrom(ends);
					};

					ends.CopyFrom(alt6);
					if (CheckLAToken(ends, new int[]{8, 9})) {
						AddWayNode(ends, 1);

						stringLiteralWayCalc(ends);
						alt6_alt6.AddFrom(ends);
					};

					ends.MoveFrom(alt6_alt6);
				}
				finally
				{
					Helpers.WayPointListCache.Put(alt6_alt6);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(alt6);
			}
		}

		/// <summary>
		/// The skip copy is tagged with way node 0 only when its lookahead is 42; the taken path
		/// reads 203, then aliasExpressionListWayCalc, then 204, and both paths are merged.
		/// </summary>
		protected void Opt21(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt21 = Helpers.WayPointListCache.Get();
			try
			{
				opt21.CopyFrom(ends);
				
				if (CheckLAToken(opt21, new int[]{42})) {
					AddWayNode(opt21, 0);
				};
				
				if (CheckLAToken(ends, new int[]{203})) {
					AddWayNode(ends, 1);
					// ["AS"] "(" AliasExpression { "," AliasExpression } ")"
					Expect(ends, 203);

					aliasExpressionListWayCalc(ends);
					Expect(ends, 204);
				};
				
				ends.AddFrom(opt21);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt21);
			}
		}

		/// <summary>
		/// Four branches: single tokens 4, 5 and 6 (way nodes 0 to 2), or a token from the long
		/// list handed to keywordAsIdentifierWayCalc (way node 3). The long list contains none of
		/// 4, 5 or 6.
		/// </summary>
		protected void Alt7(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList alt7 = Helpers.WayPointListCache.Get();
			try
			{
				alt7.MoveFrom(ends);
				WayPointList alt7_alt7 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(alt7);
					if (CheckLAToken(ends, new int[]{4})) {
						AddWayNode(ends, 0);
						Expect(ends, 4);

						alt7_alt7.AddFrom(ends);
					};

					ends.CopyFrom(alt7);
					if (CheckLAToken(ends, new int[]{5})) {
						AddWayNode(ends, 1);
						Expect(ends, 5);

						alt7_alt7.AddFrom(ends);
					};

					ends.CopyFrom(alt7);
					if (CheckLAToken(ends, new int[]{6})) {
						AddWayNode(ends, 2);
						Expect(ends, 6);

						alt7_alt7.AddFrom(ends);
					};

					ends.CopyFrom(alt7);
					if (CheckLAToken(ends, new int[]{235, 326, 274, 244, 278, 15, 140, 22, 323, 339, 212, 243, 191, 205, 207, 222, 234, 275, 260, 271, 325, 19, 280, 17, 346, 270, 331, 262, 334, 328, 333, 287, 232, 14, 211, 224, 229, 206, 18, 345, 16, 209, 343, 223, 24, 337, 221, 231, 332, 20, 268, 327, 213, 238, 281, 344, 330, 329, 25, 341, 225, 266, 273, 26, 214, 21, 230, 210, 276, 259, 240, 340, 342, 279, 208, 23, 324, 335, 277, 336, 338, 35, 265})) {
						AddWayNode(ends, 3);
						keywordAsIdentifierWayCalc(ends);
						alt7_alt7.AddFrom(ends);
					};

					ends.MoveFrom(alt7_alt7);
				}
				finally
				{
					Helpers.WayPointListCache.Put(alt7_alt7);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(alt7);
			}
		}

		/// <summary>
		/// Optional choice entered when the lookahead is 45 or 164, the same two tokens Alt8 tests;
		/// Alt8 then reads whichever one is present.
		/// </summary>
		protected void Opt22(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt22 = Helpers.WayPointListCache.Get();
			try
			{
				opt22.CopyFrom(ends);
				AddWayNode(opt22, 0);
				
				if (CheckLAToken(ends, new int[]{45, 164})) {
					AddWayNode(ends, 1);

					Alt8(ends);
				};
				
				ends.AddFrom(opt22);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt22);
			}
		}

		/// <summary>
		/// Two single-token branches: 45 (way node 0) and 164 (way node 1).
		/// </summary>
		protected void Alt8(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList alt8 = Helpers.WayPointListCache.Get();
			try
			{
				alt8.MoveFrom(ends);
				WayPointList alt8_alt8 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(alt8);
					if (CheckLAToken(ends, new int[]{45})) {
						AddWayNode(ends, 0);
						Expect(ends, 45);

						alt8_alt8.AddFrom(ends);
					};

					ends.CopyFrom(alt8);
					if (CheckLAToken(ends, new int[]{164})) {
						AddWayNode(ends, 1);
						Expect(ends, 164);

						alt8_alt8.AddFrom(ends);
					};

					ends.MoveFrom(alt8_alt8);
				}
				finally
				{
					Helpers.WayPointListCache.Put(alt8_alt8);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(alt8);
			}
		}

		/// <summary>
		/// Two branches: at 103, querySpecificationWayCalc reads the whole specification with no
		/// Expect here (way node 0); at 203, a query expression is read between 203 and 204 (way
		/// node 1).
		/// </summary>
		protected void Alt9(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList alt9 = Helpers.WayPointListCache.Get();
			try
			{
				alt9.MoveFrom(ends);
				WayPointList alt9_alt9 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(alt9);
					
					if (CheckLAToken(ends, new int[]{103})) {
						AddWayNode(ends, 0);
						// "SELECT" [DuplicateProcessing] SelectList [IntoClause] FromClause [WhereClause] [GroupByClause] [HavingClause]

						// sql select statement
						querySpecificationWayCalc(ends);
						alt9_alt9.AddFrom(ends);
					};

					ends.CopyFrom(alt9);
					if (CheckLAToken(ends, new int[]{203})) {
						AddWayNode(ends, 1);
						Expect(ends, 203);

						queryExpressionWayCalc(ends);
						Expect(ends, 204);
						alt9_alt9.AddFrom(ends);
					};

					ends.MoveFrom(alt9_alt9);
				}
				finally
				{
					Helpers.WayPointListCache.Put(alt9_alt9);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(alt9);
			}
		}

		/// <summary>
		/// Branch 0 reads an INTO clause through intoClauseWayCalc; branch 1 is empty and always
		/// adds its copy, so the start positions reach the caller whether or not INTO is present.
		/// </summary>
		protected void Alt10(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList alt10 = Helpers.WayPointListCache.Get();
			try
			{
				alt10.MoveFrom(ends);
				WayPointList alt10_alt10 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(alt10);
					
					// When the syntax provider sets DenyIntoClause, branch 0 is never tried and
					// only the empty branch contributes.
					if (!SQLContext.SyntaxProvider.DenyIntoClause)
						if (CheckLAToken(ends, new int[]{114})) {
							// ("INTO" [TableName])
							AddWayNode(ends, 0);

							intoClauseWayCalc(ends);
							alt10_alt10.AddFrom(ends);
						};

					ends.CopyFrom(alt10);
					// (empty)
					AddWayNode(ends, 1);

					alt10_alt10.AddFrom(ends);
					ends.MoveFrom(alt10_alt10);
				}
				finally
				{
					Helpers.WayPointListCache.Put(alt10_alt10);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(alt10);
			}
		}

		/// <summary>
		/// Optional clause taken at 64; no Expect is called here, so fromClauseWayCalc reads the
		/// tokens from 64 on.
		/// </summary>
		protected void Opt23(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt23 = Helpers.WayPointListCache.Get();
			try
			{
				opt23.CopyFrom(ends);
				AddWayNode(opt23, 0);
				
				if (CheckLAToken(ends, new int[]{64})) {
					AddWayNode(ends, 1);

					fromClauseWayCalc(ends);
				};
				
				ends.AddFrom(opt23);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt23);
			}
		}

		/// <summary>
		/// Optional part taken at 190: reads 190 and then expressionLogicalWayCalc.
		/// </summary>
		protected void Opt24(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt24 = Helpers.WayPointListCache.Get();
			try
			{
				opt24.CopyFrom(ends);
				AddWayNode(opt24, 0);
				
				if (CheckLAToken(ends, new int[]{190})) {
					AddWayNode(ends, 1);
					Expect(ends, 190);

					// ExpressionLogical
					expressionLogicalWayCalc(ends);
				};
				
				ends.AddFrom(opt24);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt24);
			}
		}

		/// <summary>
		/// Optional clause taken at 79; groupByListWayCalc reads it with no Expect here.
		/// </summary>
		protected void Opt25(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt25 = Helpers.WayPointListCache.Get();
			try
			{
				opt25.CopyFrom(ends);
				AddWayNode(opt25, 0);
				
				if (CheckLAToken(ends, new int[]{79})) {
					AddWayNode(ends, 1);

					// "GROUP" "BY" GroupByItem { "," GroupByItem }
					groupByListWayCalc(ends);
				};
				
				ends.AddFrom(opt25);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt25);
			}
		}

		/// <summary>
		/// Optional part taken at 82: reads 82 and then expressionLogicalWayCalc.
		/// </summary>
		protected void Opt26(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList opt26 = Helpers.WayPointListCache.Get();
			try
			{
				opt26.CopyFrom(ends);
				AddWayNode(opt26, 0);
				
				if (CheckLAToken(ends, new int[]{82})) {
					AddWayNode(ends, 1);
					Expect(ends, 82);

					// ExpressionLogical
					expressionLogicalWayCalc(ends);
				};
				
				ends.AddFrom(opt26);
			}
			finally
			{
				Helpers.WayPointListCache.Put(opt26);
			}
		}

		/// <summary>
		/// Three branches: an empty branch that always contributes the start positions (way node
		/// 0), token 30 (way node 1) and token 170 (way node 2).
		/// </summary>
		protected void Alt11(WayPointList ends) {
			if (ends.Count == 0)
				return;
			WayPointList alt11 = Helpers.WayPointListCache.Get();
			try
			{
				alt11.MoveFrom(ends);
				WayPointList alt11_alt11 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(alt11);
					// (empty)
					AddWayNode(ends, 0);

					alt11_alt11.AddFrom(ends);

					ends.CopyFrom(alt11);
					if (CheckLAToken(ends, new int[]{30})) {
						// "ALL"
						AddWayNode(ends, 1);
						Expect(ends, 30);

						alt11_alt11.AddFrom(ends);
					};

					ends.CopyFrom(alt11);
					if (CheckLAToken(ends, new int[]{170})) {
						// "DISTINCT"
						AddWayNode(ends, 2);
						Expect(ends, 170);

						alt11_alt11.AddFrom(ends);
					};

					ends.MoveFrom(alt11_alt11);
				}
				finally
				{
					Helpers.WayPointListCache.Put(alt11_alt11);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(alt11);
			}
		}
		#endregion
	}
}
