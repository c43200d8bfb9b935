/*
 * Parses SQL SELECT statements in two passes over the same grammar. The ...WayCalc methods and
 * their OptN, IterN and AltN helpers walk the grammar over a WayPointList of live parse paths.
 * They test lookahead with CheckLAToken and mark each decision with AddWayNode: the index of an
 * alternative, 1 for an optional part or loop pass that is taken, and 0 for one that is skipped or
 * left. Each alternative is tried on its own copy of the paths, so branches whose lookahead
 * overlaps can all stay live. The parse methods named after the rules then read those decisions
 * back in the same order through GetWayNode().Data, consume tokens with Get() and build the SQL
 * node tree, so any change on one side must be matched on the other.
 */
using System;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Holds both halves of every rule. The protected helpers model optional parts (OptN), loops
	/// (IterN) and choices (AltN). The public ...WayCalc methods chain those helpers, and the
	/// public parse methods rebuild the same walk as SQL nodes. The one setting that changes the
	/// accepted grammar here is fStrictLogicalExpressions, which is read only in Alt12 and Alt13.
	/// </summary>
	internal class SQL89Parser : BaseParser
	{
		/// <summary>
		/// Only hands the scanner and the SQL context to BaseParser; nothing else is set up here.
		/// </summary>
		public SQL89Parser(BaseScanner scanner, BaseSQLContext sqlContext) : base(scanner,sqlContext){}

		/// <summary>
		/// Optional part pattern, used by every OptN. endsG keeps a copy of the live paths and
		/// marks them with node 0 as the skip. The paths left in ends are marked with node 1 only
		/// when CheckLAToken accepts token 16, and the token is then expected. AddFrom then merges
		/// both sets, so the caller continues with every path that either skipped or took the
		/// option. SQL89 reads this node as the if in front of its last Get().
		/// </summary>
		protected void Opt1(WayPointList ends)
		{
			  // An empty list means no path is still alive at this point, so nothing is marked and
			  // no pooled list is taken.
			  if(ends.Count == 0) return;
			// The scratch list comes from Helpers.WayPointListCache and goes back in the finally
			// block, so it is returned even when Expect or a nested rule throws.
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {16})){AddWayNode(ends, 1); Expect(ends, 16);}
					// Without this merge, the skip paths in endsG would be lost and the caller
					// would see only inputs that contain the optional token.
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional order-by clause after the top-level query expression, entered only when token
		/// 17 is next. selectStatement reads node 1 as a call to orderByClause, which consumes that
		/// token itself.
		/// </summary>
		protected void Opt2(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {17})){AddWayNode(ends, 1); orderByClauseWayCalc(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Same optional token 16 as Opt1, but at the end of selectStatement. Because SQL89WayCalc
		/// runs Opt1 right after selectStatementWayCalc, a full statement accepts up to two of
		/// these tokens in a row, and SQL89 and selectStatement each read one node for them.
		/// </summary>
		protected void Opt3(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {16})){AddWayNode(ends, 1); Expect(ends, 16);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Loop pattern, used by every IterN. endsG collects the paths that leave the loop. It
		/// starts as a copy of the incoming paths marked with node 0, and after each pass
		/// ListAddWithWayNode adds the paths that finished that pass, again with node 0. A pass is
		/// entered on token 22, 23 or 24, is marked with node 1, and runs the operator (Alt1), the
		/// optional Opt4 and one more subquery expression. queryExpression loops while it reads 1.
		/// </summary>
		protected void Iter1(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					// The do-while only stops once ends is empty after a pass, and MoveFrom then
					// makes the collected exit paths the result. Zero passes are allowed because
					// the first exit was recorded before the loop.
					do{if(CheckLAToken(ends, new int[] {22, 24, 23})){AddWayNode(ends, 1); Alt1(ends); Opt4(ends); subQueryExpressionWayCalc(ends); ListAddWithWayNode(endsG, ends, 0);}}
					while (ends.Count != 0);
					ends.MoveFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Alternative pattern, used by every AltN. endsG takes all live paths, and each branch
		/// starts from a fresh copy of them. A branch marks its index (token 22 gives 0, token 23
		/// gives 1, token 24 gives 2), consumes its token and adds its surviving paths to endsM.
		/// endsM then becomes ends. Every branch is tried, so overlapping lookahead leaves more
		/// than one branch live. In queryExpression every case only calls Get(), and the operator
		/// text is read afterwards.
		/// </summary>
		protected void Alt1(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {22})){AddWayNode(ends, 0); Expect(ends, 22); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {23})){AddWayNode(ends, 1); Expect(ends, 23); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {24})){AddWayNode(ends, 2); Expect(ends, 24); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional token 25 before the next operand of a set operation; queryExpression stores it
		/// as All. Unlike Opt1, the skip path gets node 0 only when CheckLAToken on endsG passes
		/// for 30 or 26, the two tokens with which Alt3 can start the next subquery expression.
		/// </summary>
		protected void Opt4(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {30, 26})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {25})){AddWayNode(ends, 1); Expect(ends, 25);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Further order-by items, each after token 19. orderByClause loops while it reads 1 and
		/// adds every item to the same SQLOrderByItem list.
		/// </summary>
		protected void Iter2(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					do{if(CheckLAToken(ends, new int[] {19})){AddWayNode(ends, 1); Expect(ends, 19); orderByItemWayCalc(ends); ListAddWithWayNode(endsG, ends, 0);}}
					while (ends.Count != 0);
					ends.MoveFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional order-by clause of a sub-select, entered on token 17 like Opt2.
		/// subSelectStatement reads it to fill OrderBy of the SQLSubSelectStatement.
		/// </summary>
		protected void Opt5(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {17})){AddWayNode(ends, 1); orderByClauseWayCalc(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional sort direction after an order-by expression, entered on token 20 or 21. Node 1
		/// is followed by Alt2's index, which orderByItem reads with a second GetWayNode() inside
		/// its if.
		/// </summary>
		protected void Opt6(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {20, 21})){AddWayNode(ends, 1); Alt2(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Direction choice: index 0 for token 20 and 1 for token 21. orderByItem sets Sort to
		/// SQLOrderByOrders.Desc only for index 1. Index 0 and a skipped Opt6 both leave Sort as
		/// SQLOrderByItem was built.
		/// </summary>
		protected void Alt2(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {20})){AddWayNode(ends, 0); Expect(ends, 20); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {21})){AddWayNode(ends, 1); Expect(ends, 21); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Start of a subquery expression. Index 0 is a query specification opened by token 30.
		/// Index 1 is a whole query expression between tokens 26 and 27, which subQueryExpression
		/// builds as a nested SQLSubQueryExpressions, so bracketed set operations nest to any
		/// depth.
		/// </summary>
		protected void Alt3(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {30})){AddWayNode(ends, 0); querySpecificationWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {26})){AddWayNode(ends, 1); Expect(ends, 26); queryExpressionWayCalc(ends); Expect(ends, 27); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional from clause (token 37) of a query specification. Opt7 to Opt10 run in fixed
		/// order after the select clause, and querySpecification reads their nodes in that same
		/// order: from, where, group by, having. Reordering one side alone would give the nodes to
		/// the wrong clauses.
		/// </summary>
		protected void Opt7(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {37})){AddWayNode(ends, 1); fromClauseWayCalc(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional where condition: token 28 and a logical expression. querySpecification consumes
		/// the token with Get() and stores the expression in Where.
		/// </summary>
		protected void Opt8(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {28})){AddWayNode(ends, 1); Expect(ends, 28); expressionLogicalWayCalc(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional group-by part, entered on token 32. Tokens 32 and 18 are expected inside
		/// groupByListWayCalc, and groupByList consumes them with two plain Get() calls.
		/// </summary>
		protected void Opt9(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {32})){AddWayNode(ends, 1); groupByListWayCalc(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional having condition: token 29 and a logical expression, stored by
		/// querySpecification in Having.
		/// </summary>
		protected void Opt10(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {29})){AddWayNode(ends, 1); Expect(ends, 29); expressionLogicalWayCalc(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Select mode. Index 0 is an empty branch that is marked without any lookahead check, so
		/// it stays open for every path. Index 1 takes token 25 and index 2 takes token 31.
		/// selectClause turns them into SelectMode null, SQLSubQuerySelectModeAll and
		/// SQLSubQuerySelectModeDistinct, and calls Get() only for 1 and 2.
		/// </summary>
		protected void Alt4(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						AddWayNode(ends, 0); endsM.AddFrom(ends);
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {25})){AddWayNode(ends, 1); Expect(ends, 25); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {31})){AddWayNode(ends, 2); Expect(ends, 31); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// The table list after token 37 is optional: on node 0, fromClause returns an
		/// SQLFromClause with no sources. The lookahead of the taken branch is the start set of a
		/// table source: token 26 or a name token.
		/// </summary>
		protected void Opt11(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {88, 8, 26, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 110, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 1); tableSourceWayCalc(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// OR chain: further and-terms, each after token 38. expressionLogical folds all of them
		/// into one SQLExpressionOr instead of nesting one per operator.
		/// </summary>
		protected void Iter3(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					do{if(CheckLAToken(ends, new int[] {38})){AddWayNode(ends, 1); Expect(ends, 38); expressionAndWayCalc(ends); ListAddWithWayNode(endsG, ends, 0);}}
					while (ends.Count != 0);
					ends.MoveFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Further group-by expressions, each after token 19, added by groupByList to the same
		/// SQLGroupByList.
		/// </summary>
		protected void Iter4(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					do{if(CheckLAToken(ends, new int[] {19})){AddWayNode(ends, 1); Expect(ends, 19); expressionWayCalc(ends); ListAddWithWayNode(endsG, ends, 0);}}
					while (ends.Count != 0);
					ends.MoveFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// The whole select list is optional. On node 0, selectList returns an empty
		/// SQLSelectItems. When the branch is taken, one selectItem is followed by the Iter5 loop,
		/// and selectList reads the option node, then the item, then the loop nodes in that order.
		/// </summary>
		protected void Opt12(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {3, 119, 87, 115, 94, 102, 33, 124, 109, 116, 89, 10, 6, 4, 96, 91, 76, 7, 85, 55, 106, 97, 104, 82, 77, 50, 101, 126, 57, 121, 41, 1, 44, 78, 5, 84, 128, 105, 90, 103, 118, 114, 54, 111, 122, 11, 125, 107, 81, 120, 100, 99, 123, 112, 98, 9, 86, 113, 79, 108, 26, 80, 92, 42, 129, 95, 12, 8, 117, 74, 93, 56, 110, 2, 49, 83, 127, 88})){AddWayNode(ends, 1); selectItemWayCalc(ends); Iter5(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}
		/// <summary>
		/// Further select items, each after token 19.
		/// </summary>
		protected void Iter5(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					do{if(CheckLAToken(ends, new int[] {19})){AddWayNode(ends, 1); Expect(ends, 19); selectItemWayCalc(ends); ListAddWithWayNode(endsG, ends, 0);}}
					while (ends.Count != 0);
					ends.MoveFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Four shapes of a select item, read back as the cases of selectItem. 0 is token 33 alone,
		/// meaning all columns. 1 is an alias, token 34 and an expression. 2 is a database object
		/// followed by token 35, meaning all columns of that object. 3 is an expression with an
		/// optional alias. Branches 1 to 3 share their name tokens in the lookahead, so more than
		/// one of them can be marked live for the same input.
		/// </summary>
		protected void Alt5(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {33})){AddWayNode(ends, 0); Expect(ends, 33); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 7, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 1); aliasExpressionWayCalc(ends); Expect(ends, 34); expressionWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 2); dbObjectWayCalc(ends); Expect(ends, 35); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 26, 97, 95, 112, 127, 113, 83, 41, 121, 42, 98, 101, 116, 110, 85, 124, 81, 78, 10, 111, 120, 115, 54, 50, 2, 100, 12, 1, 56, 57, 93, 94, 128, 119, 122, 108, 11, 106, 9, 117, 49, 105, 84, 89, 102, 129, 123, 90, 96, 5, 77, 7, 6, 44, 74, 99, 79, 92, 126, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 55, 107, 3, 104, 91, 86})){AddWayNode(ends, 3); expressionWayCalc(ends); Opt13(ends); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional alias after an expression select item. Node 1 is followed by Opt14's node, and
		/// selectItem reads both in that order before it calls aliasExpression.
		/// </summary>
		protected void Opt13(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 36, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 7, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 42, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 1); Opt14(ends); aliasExpressionWayCalc(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional token 36 in front of the alias. Its skip path gets node 0 only when the next
		/// token can start an aliasExpression. In the parse, selectItem sets AsKeyword only when it
		/// reads 1.
		/// </summary>
		protected void Opt14(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 7, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {36})){AddWayNode(ends, 1); Expect(ends, 36);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Alias text: index 0 is an identifier and index 1 is a string literal (token 7).
		/// aliasExpression stores either one in the same Alias property.
		/// </summary>
		protected void Alt6(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 0); identifierWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {7})){AddWayNode(ends, 1); stringLiteralWayCalc(ends); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Outermost of three nested optional qualifiers of a database object, each an identifier
		/// followed by token 75. Opt16 sits inside Opt15 and Opt17 inside Opt16, so up to three
		/// qualifiers can come before the final identifier. dbObject mirrors this with three nested
		/// ifs. Each skip node needs a name token next, because a name must still follow.
		/// </summary>
		protected void Opt15(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 1); Opt16(ends); identifierWayCalc(ends); Expect(ends, 75);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Second qualifier level, reached only when Opt15 took its branch.
		/// </summary>
		protected void Opt16(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 1); Opt17(ends); identifierWayCalc(ends); Expect(ends, 75);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Innermost qualifier level; it contains no further option, which caps a database object
		/// at four name parts.
		/// </summary>
		protected void Opt17(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 1); identifierWayCalc(ends); Expect(ends, 75);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Further table sources in a from list, each after token 19. tableSource adds every one of
		/// them to the same SQLFromGroup.
		/// </summary>
		protected void Iter6(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					do{if(CheckLAToken(ends, new int[] {19})){AddWayNode(ends, 1); Expect(ends, 19); subTableSourceWayCalc(ends); ListAddWithWayNode(endsG, ends, 0);}}
					while (ends.Count != 0);
					ends.MoveFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Table source forms, matching the cases of subTableSource. 0 is token 26 followed by
		/// Alt8. 1 is a function source: an object name, parameters between 26 and 27, and an
		/// optional alias. 2 is a plain object name with an optional alias. Branches 1 and 2 have
		/// the same lookahead, so both start live, and only branch 1 expects token 26 after the
		/// name.
		/// </summary>
		protected void Alt7(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {26})){AddWayNode(ends, 0); Expect(ends, 26); Alt8(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 1); dbObjectWayCalc(ends); Expect(ends, 26); functionParametersListWayCalc(ends); Expect(ends, 27); Opt19(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 2); dbObjectWayCalc(ends); Opt20(ends); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// What follows an opening 26 in a table source. 0 is a nested table list closed by token
		/// 27, built as SQLFromGroup. 1 is a sub-select closed by token 27 with an optional alias,
		/// built as SQLFromQuery. Both lookahead sets contain 26, so a second bracket here keeps
		/// both branches live.
		/// </summary>
		protected void Alt8(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 26, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 110, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 0); tableSourceWayCalc(ends); Expect(ends, 27); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {30, 26})){AddWayNode(ends, 1); subSelectStatementWayCalc(ends); Expect(ends, 27); Opt18(ends); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional alias after a bracketed sub-select in a from list. Its lookahead is token 36 or
		/// a name token, the same set aliasObjectWayCalc starts with.
		/// </summary>
		protected void Opt18(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 36, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 42, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 1); aliasObjectWayCalc(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional alias after a function table source; subTableSource reads it right after the
		/// closing Get() of the parameters.
		/// </summary>
		protected void Opt19(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 36, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 42, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 1); aliasObjectWayCalc(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional alias after a plain object table source, read by the if right after dbObject in
		/// subTableSource.
		/// </summary>
		protected void Opt20(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 36, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 42, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 1); aliasObjectWayCalc(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional token 36 in front of an object alias. The skip node needs a name token next.
		/// aliasObject sets AsKeyword when it reads 1.
		/// </summary>
		protected void Opt21(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {36})){AddWayNode(ends, 1); Expect(ends, 36);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Function parameters are optional. On node 0, functionParametersList leaves its result
		/// null rather than returning an empty SQLExpressionList, so code that reads Params must
		/// allow null.
		/// </summary>
		protected void Opt22(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {88, 8, 26, 97, 95, 112, 127, 113, 83, 41, 121, 42, 98, 101, 116, 110, 85, 124, 81, 78, 10, 111, 120, 115, 54, 50, 2, 100, 12, 1, 56, 57, 93, 94, 128, 119, 122, 108, 11, 106, 9, 117, 49, 105, 84, 89, 102, 129, 123, 90, 96, 5, 77, 7, 6, 44, 74, 99, 79, 92, 126, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 55, 107, 3, 104, 91, 86})){AddWayNode(ends, 1); expressionWayCalc(ends); Iter7(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Further function parameters, each after token 19.
		/// </summary>
		protected void Iter7(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					do{if(CheckLAToken(ends, new int[] {19})){AddWayNode(ends, 1); Expect(ends, 19); expressionWayCalc(ends); ListAddWithWayNode(endsG, ends, 0);}}
					while (ends.Count != 0);
					ends.MoveFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Identifier forms: 0 is token 4, 1 is token 5, and 2 is one of the keyword tokens
		/// accepted by Alt35. identifier keeps the token text for 0 and 2. For 1 it drops the first
		/// and last character and passes true.
		/// </summary>
		protected void Alt9(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {4})){AddWayNode(ends, 0); Expect(ends, 4); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {5})){AddWayNode(ends, 1); Expect(ends, 5); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 78, 105, 84, 89, 11, 90, 77, 94, 9, 102, 99, 79, 122, 109, 76, 114, 123, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 2); keywordAsIdentifierWayCalc(ends); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Further items of an expression list, each after token 19. It is reached only through
		/// Alt16, the list form inside token 15's brackets.
		/// </summary>
		protected void Iter8(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					do{if(CheckLAToken(ends, new int[] {19})){AddWayNode(ends, 1); Expect(ends, 19); expressionWayCalc(ends); ListAddWithWayNode(endsG, ends, 0);}}
					while (ends.Count != 0);
					ends.MoveFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// AND chain: further not-terms, each after token 39. expressionAnd folds them into one
		/// SQLExpressionAnd.
		/// </summary>
		protected void Iter9(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					do{if(CheckLAToken(ends, new int[] {39})){AddWayNode(ends, 1); Expect(ends, 39); expressionNotWayCalc(ends); ListAddWithWayNode(endsG, ends, 0);}}
					while (ends.Count != 0);
					ends.MoveFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Negation or plain term. Branch 0 takes token 40 and recurses into expressionNot, but
		/// only when CheckLA2NotToken rejects 13, 14 and 15. Those are the tokens that Alt13's
		/// branches 3 to 5 expect after their optional 40, so a 40 that opens one of those forms is
		/// left to branch 1, whose lookahead includes 40.
		/// </summary>
		protected void Alt10(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						// The two conditions nest without braces, so the second if and its block
						// run only when the first check passes.
						if(CheckLA2NotToken(ends, new int[] {13,14,15}))
						if(CheckLAToken(ends, new int[] {40})){AddWayNode(ends, 0); Expect(ends, 40); expressionNotWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {3, 119, 87, 115, 94, 43, 102, 74, 55, 109, 116, 89, 10, 6, 4, 78, 96, 91, 76, 136, 7, 132, 85, 118, 49, 97, 104, 82, 26, 124, 9, 126, 57, 121, 41, 133, 1, 101, 14, 44, 130, 128, 105, 13, 103, 135, 137, 114, 77, 111, 90, 11, 125, 107, 81, 120, 100, 99, 5, 123, 122, 112, 134, 98, 83, 86, 113, 42, 79, 108, 106, 84, 80, 92, 54, 129, 131, 95, 12, 8, 50, 117, 15, 93, 56, 110, 2, 40, 46, 127, 88, 34})){AddWayNode(ends, 1); expressionLogicalTermWayCalc(ends); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Logical term forms, matching the outer switch of expressionLogicalTerm. 0 is a bracketed
		/// logical expression. 1 is an operand (Alt12) followed by a predicate (Alt13). 2 is token
		/// 46 with a bracketed sub-select, built as SQLExpressionExists. Branch 1's lookahead also
		/// has token 26, so an opening bracket keeps both 0 and 1 live: as a logical group and as
		/// the start of an arithmetic operand.
		/// </summary>
		protected void Alt11(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {26})){AddWayNode(ends, 0); Expect(ends, 26); expressionLogicalWayCalc(ends); Expect(ends, 27); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {3, 119, 87, 115, 94, 43, 102, 74, 55, 109, 116, 89, 10, 6, 4, 78, 96, 91, 76, 136, 7, 132, 85, 118, 49, 97, 104, 82, 26, 124, 9, 126, 57, 121, 41, 133, 1, 101, 14, 44, 130, 128, 105, 13, 103, 135, 137, 114, 77, 111, 90, 11, 125, 107, 81, 120, 100, 99, 5, 123, 122, 112, 134, 98, 83, 86, 113, 42, 79, 108, 106, 84, 80, 92, 54, 129, 131, 95, 12, 8, 50, 117, 15, 93, 56, 110, 2, 40, 127, 88, 34})){AddWayNode(ends, 1); Alt12(ends); Alt13(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {46})){AddWayNode(ends, 2); Expect(ends, 46); Expect(ends, 26); subSelectStatementWayCalc(ends); Expect(ends, 27); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Left operand of a predicate. Branch 0 is an empty operand. It is allowed only while
		/// fStrictLogicalExpressions is false and the next token already starts a predicate, and
		/// the parse then leaves ei null. Branch 1 parses a full expression. With the flag set, a
		/// predicate without a left operand has no branch left.
		/// </summary>
		protected void Alt12(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
				{
					ends.CopyFrom(endsG);
					if(!fStrictLogicalExpressions)if(CheckLAToken(ends, new int[] {40, 136, 130, 135, 133, 131, 134, 137, 15, 43, 13, 132, 14, 34})){AddWayNode(ends, 0); endsM.AddFrom(ends);}
					ends.CopyFrom(endsG);
					if(CheckLAToken(ends, new int[] {88, 8, 26, 97, 95, 112, 127, 113, 83, 41, 121, 42, 98, 101, 116, 110, 85, 124, 81, 78, 10, 111, 120, 115, 54, 50, 2, 100, 12, 1, 56, 57, 93, 94, 128, 119, 122, 108, 11, 106, 9, 117, 49, 105, 84, 89, 102, 129, 123, 90, 96, 5, 77, 7, 6, 44, 74, 99, 79, 92, 126, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 55, 107, 3, 104, 91, 86})){AddWayNode(ends, 1); expressionWayCalc(ends); endsM.AddFrom(ends);}
					ends.MoveFrom(endsM);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsM);
				}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Predicate forms, read by the second switch of expressionLogicalTerm. 0 is token 34 then
		/// Alt14, allowed only when fStrictLogicalExpressions is false. 1 is a comparison operator
		/// and its right side. 2 is token 43, an optional 40 and token 44. 3 is an optional 40,
		/// token 13, an expression and an optional escape. 4 is an optional 40, token 14, an
		/// expression, token 39 and another expression. 5 is an optional 40, token 15 and a
		/// bracketed Alt16. Token 34 is in both 0 and 1.
		/// </summary>
		protected void Alt13(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(!fStrictLogicalExpressions)
						if(CheckLAToken(ends, new int[] {34})){AddWayNode(ends, 0); Expect(ends, 34); Alt14(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {136, 130, 135, 133, 131, 134, 137, 132, 34})){AddWayNode(ends, 1); comparisonOperatorWayCalc(ends); Alt15(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {43})){AddWayNode(ends, 2); Expect(ends, 43); Opt23(ends); Expect(ends, 44); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {40,13})){AddWayNode(ends, 3); Opt24(ends); Expect(ends, 13); expressionWayCalc(ends); Opt25(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {14,40})){AddWayNode(ends, 4); Opt26(ends); Expect(ends, 14); expressionWayCalc(ends); Expect(ends, 39); expressionWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {15,40})){AddWayNode(ends, 5); Opt27(ends); Expect(ends, 15); Expect(ends, 26); Alt16(ends); Expect(ends, 27); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Right side of predicate 0: index 0 for token 41 and index 1 for token 42.
		/// expressionLogicalTerm turns them into the keywords True and False, compared with an "="
		/// operator.
		/// </summary>
		protected void Alt14(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {41})){AddWayNode(ends, 0); Expect(ends, 41); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {42})){AddWayNode(ends, 1); Expect(ends, 42); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Right side of a comparison: 0 is a plain expression and 1 is a set comparison that
		/// starts with 48, 47 or 25. The two lookahead sets do not overlap on those three tokens.
		/// </summary>
		protected void Alt15(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 26, 97, 95, 112, 127, 113, 83, 41, 121, 42, 98, 101, 116, 110, 85, 124, 81, 78, 10, 111, 120, 115, 54, 50, 2, 100, 12, 1, 56, 57, 93, 94, 128, 119, 122, 108, 11, 106, 9, 117, 49, 105, 84, 89, 102, 129, 123, 90, 96, 5, 77, 7, 6, 44, 74, 99, 79, 92, 126, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 55, 107, 3, 104, 91, 86})){AddWayNode(ends, 0); expressionWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {48, 47, 25})){AddWayNode(ends, 1); expressionCompWithSetWayCalc(ends); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional token 40 inside the token 43 predicate. The skip node is kept only when token
		/// 44 comes next. Node 1 makes the parse mark the SQLExpressionIsNull with HaveNot.
		/// </summary>
		protected void Opt23(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {44})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {40})){AddWayNode(ends, 1); Expect(ends, 40);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional 40 in front of token 13. The skip node needs 13 next. Reading 1 sets HaveNot on
		/// the SQLExpressionLikeTemplate.
		/// </summary>
		protected void Opt24(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {13})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {40})){AddWayNode(ends, 1); Expect(ends, 40);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional token 45 and an expression after the pattern. expressionLogicalTerm stores the
		/// expression in Escape, which is left unset when this is skipped.
		/// </summary>
		protected void Opt25(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {45})){AddWayNode(ends, 1); Expect(ends, 45); expressionWayCalc(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional 40 in front of token 14. The skip node needs 14 next. Reading 1 sets HaveNot on
		/// the SQLExpressionBetween.
		/// </summary>
		protected void Opt26(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {14})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {40})){AddWayNode(ends, 1); Expect(ends, 40);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional 40 in front of token 15. Reading 1 sets _not, which is copied to HaveNot once
		/// the set node has been built.
		/// </summary>
		protected void Opt27(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {15})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {40})){AddWayNode(ends, 1); Expect(ends, 40);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Contents of token 15's brackets. 0 is a sub-select, built as SQLExpressionInSubQuery. 1
		/// is an expression list, built as SQLExpressionInSet. Both lookahead sets contain 26, so a
		/// bracket in the first position keeps both live.
		/// </summary>
		protected void Alt16(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {30, 26})){AddWayNode(ends, 0); subSelectStatementWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 26, 97, 95, 112, 127, 113, 83, 41, 121, 42, 98, 101, 116, 110, 85, 124, 81, 78, 10, 111, 120, 115, 54, 50, 2, 100, 12, 1, 56, 57, 93, 94, 128, 119, 122, 108, 11, 106, 9, 117, 49, 105, 84, 89, 102, 129, 123, 90, 96, 5, 77, 7, 6, 44, 74, 99, 79, 92, 126, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 55, 107, 3, 104, 91, 86})){AddWayNode(ends, 1); expressionsListWayCalc(ends); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Nine comparison operators: index 0 for token 34 and indices 1 to 8 for tokens 130 to
		/// 137. comparisonOperator consumes the chosen token and builds SQLOperator from t.val, so
		/// the index only decides the case and is not stored.
		/// </summary>
		protected void Alt17(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {34})){AddWayNode(ends, 0); Expect(ends, 34); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {130})){AddWayNode(ends, 1); Expect(ends, 130); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {131})){AddWayNode(ends, 2); Expect(ends, 131); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {132})){AddWayNode(ends, 3); Expect(ends, 132); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {133})){AddWayNode(ends, 4); Expect(ends, 133); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {134})){AddWayNode(ends, 5); Expect(ends, 134); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {135})){AddWayNode(ends, 6); Expect(ends, 135); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {136})){AddWayNode(ends, 7); Expect(ends, 136); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {137})){AddWayNode(ends, 8); Expect(ends, 137); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Set quantifier: index 0 for token 25, 1 for token 47 and 2 for token 48.
		/// expressionCompWithSet maps them to All, Some and Any.
		/// </summary>
		protected void Alt18(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {25})){AddWayNode(ends, 0); Expect(ends, 25); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {47})){AddWayNode(ends, 1); Expect(ends, 47); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {48})){AddWayNode(ends, 2); Expect(ends, 48); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Additive chain. Each pass takes one operator token 49, 50 or 51 through Alt19 and then
		/// another factor. expressionAdd turns the passes into left-nested
		/// SQLExpressionOperatorBinary nodes.
		/// </summary>
		protected void Iter10(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					do{if(CheckLAToken(ends, new int[] {49, 50, 51})){AddWayNode(ends, 1); Alt19(ends); expressionFactorWayCalc(ends); ListAddWithWayNode(endsG, ends, 0);}}
					while (ends.Count != 0);
					ends.MoveFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Which of the three operator tokens was taken. The parse consumes it and keeps its text
		/// as the operator.
		/// </summary>
		protected void Alt19(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {49})){AddWayNode(ends, 0); Expect(ends, 49); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {50})){AddWayNode(ends, 1); Expect(ends, 50); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {51})){AddWayNode(ends, 2); Expect(ends, 51); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Multiplicative chain: operator tokens 53, 52 or 33 (through Alt20) between unary
		/// operands. expressionFactor nests them to the left in the same way as expressionAdd.
		/// Because it sits under the additive chain, these operators bind tighter than Alt19's.
		/// </summary>
		protected void Iter11(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					do{if(CheckLAToken(ends, new int[] {53, 52, 33})){AddWayNode(ends, 1); Alt20(ends); expressionUnaryWayCalc(ends); ListAddWithWayNode(endsG, ends, 0);}}
					while (ends.Count != 0);
					ends.MoveFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Which of the three multiplicative operator tokens was taken: index 0 for 33, 1 for 52
		/// and 2 for 53.
		/// </summary>
		protected void Alt20(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {33})){AddWayNode(ends, 0); Expect(ends, 33); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {52})){AddWayNode(ends, 1); Expect(ends, 52); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {53})){AddWayNode(ends, 2); Expect(ends, 53); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Unary expression. 0 is a prefix operator (50, 49 or 54) applied to another unary
		/// expression, so prefixes can repeat. 1 is a term. Branch 1's lookahead has none of 49, 50
		/// and 54, so a leading operator token only ever goes to branch 0.
		/// </summary>
		protected void Alt21(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {49, 50, 54})){AddWayNode(ends, 0); Alt22(ends); expressionUnaryWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 26, 97, 95, 112, 127, 113, 83, 41, 121, 42, 98, 101, 116, 110, 85, 124, 81, 78, 10, 111, 120, 92, 128, 2, 100, 12, 1, 56, 57, 93, 94, 115, 119, 122, 108, 11, 106, 9, 117, 5, 105, 84, 89, 102, 129, 123, 90, 96, 77, 7, 6, 44, 74, 99, 79, 126, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 55, 107, 3, 104, 91, 86})){AddWayNode(ends, 1); expressionTermWayCalc(ends); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Prefix operator: index 0 for 50, 1 for 49 and 2 for 54. The order differs from Iter10's
		/// set, but only the token text reaches the tree.
		/// </summary>
		protected void Alt22(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {50})){AddWayNode(ends, 0); Expect(ends, 50); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {49})){AddWayNode(ends, 1); Expect(ends, 49); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {54})){AddWayNode(ends, 2); Expect(ends, 54); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Term forms, matching the cases of expressionTerm. 0 is a bracketed expression, 1 a
		/// constant, 2 a column, 3 a function call, 4 a bracketed sub-select, 5 a case form (57), 6
		/// a cast (74), 7 a parameter after token 55, and 8 a parameter after token 56. Branches 0
		/// and 4 both start with 26, and 2 and 3 share their lookahead, so those inputs keep
		/// several branches live at once.
		/// </summary>
		protected void Alt23(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {26})){AddWayNode(ends, 0); Expect(ends, 26); expressionWayCalc(ends); Expect(ends, 27); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {2, 7, 3, 129, 128, 1, 6, 126, 44, 127})){AddWayNode(ends, 1); constantWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 2); dbColumnWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 3); SQLFunctionWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {26})){AddWayNode(ends, 4); Expect(ends, 26); subSelectStatementWayCalc(ends); Expect(ends, 27); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {57})){AddWayNode(ends, 5); caseFunctionWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {74})){AddWayNode(ends, 6); castFunctionWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {55})){AddWayNode(ends, 7); Expect(ends, 55); Opt28(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {56})){AddWayNode(ends, 8); Expect(ends, 56); Alt24(ends); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional number token 1 after token 55. expressionTerm stores it as the parameter Name;
		/// when it is skipped, Name is not set here.
		/// </summary>
		protected void Opt28(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {1})){AddWayNode(ends, 1); Expect(ends, 1);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Parameter name after token 56: 0 is an identifier and 1 is number token 1, stored as
		/// AstTokenNumber.
		/// </summary>
		protected void Alt24(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 0); identifierWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {1})){AddWayNode(ends, 1); Expect(ends, 1); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Constant kinds, index to token: 0 is 1, 1 is 2, 2 is 44, 3 is 7, 4 is 6, 5 is 3, and 6
		/// to 9 are 126 to 129. constant makes numbers of 0, 1 and 4, the keyword Null of 2, a
		/// string literal of 3, a string from the token text of 5, and fixed keywords of 6 to 9.
		/// </summary>
		protected void Alt25(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {1})){AddWayNode(ends, 0); Expect(ends, 1); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {2})){AddWayNode(ends, 1); Expect(ends, 2); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {44})){AddWayNode(ends, 2); Expect(ends, 44); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {7})){AddWayNode(ends, 3); stringLiteralWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {6})){AddWayNode(ends, 4); Expect(ends, 6); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {3})){AddWayNode(ends, 5); Expect(ends, 3); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {126})){AddWayNode(ends, 6); Expect(ends, 126); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {127})){AddWayNode(ends, 7); Expect(ends, 127); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {128})){AddWayNode(ends, 8); Expect(ends, 128); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {129})){AddWayNode(ends, 9); Expect(ends, 129); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Outermost of four nested optional qualifiers of a column (Opt29 to Opt32), each an
		/// identifier followed by token 75. dbColumn mirrors them with four nested ifs, so a column
		/// has at most five name parts. Each skip node needs a name token next.
		/// </summary>
		protected void Opt29(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 1); Opt30(ends); identifierWayCalc(ends); Expect(ends, 75);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}
		
		/// <summary>
		/// Second column qualifier level, reached only when Opt29 took its branch.
		/// </summary>
		protected void Opt30(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 1); Opt31(ends); identifierWayCalc(ends); Expect(ends, 75);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Third column qualifier level, inside Opt30.
		/// </summary>
		protected void Opt31(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 1); Opt32(ends); identifierWayCalc(ends); Expect(ends, 75);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Innermost column qualifier level, with no further option inside.
		/// </summary>
		protected void Opt32(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 1); identifierWayCalc(ends); Expect(ends, 75);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Inside function brackets. 0 is token 33 alone, which SQLFunction builds as an
		/// SQLExpressionAggregate with a Name and no parameters. 1 is an optional prefix (Opt33)
		/// and then a parameter list. That list may be empty, which is why token 27 is in branch
		/// 1's lookahead.
		/// </summary>
		protected void Alt26(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {33})){AddWayNode(ends, 0); Expect(ends, 33); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {3, 119, 87, 115, 94, 102, 55, 109, 116, 27, 89, 10, 114, 4, 96, 91, 76, 7, 85, 118, 106, 97, 104, 82, 26, 124, 50, 126, 57, 121, 41, 1, 101, 78, 44, 128, 105, 31, 103, 127, 77, 111, 90, 6, 125, 107, 81, 120, 100, 99, 12, 5, 123, 122, 112, 98, 9, 86, 113, 25, 42, 79, 108, 84, 80, 92, 54, 129, 95, 11, 8, 117, 74, 93, 56, 110, 2, 49, 83, 88})){AddWayNode(ends, 1); Opt33(ends); functionParametersListWayCalc(ends); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional prefix token 25 or 31 before function parameters. The skip node needs a
		/// parameter start or token 27 next, and SQLFunction reads it as the if around its prefix
		/// switch.
		/// </summary>
		protected void Opt33(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {3, 119, 87, 115, 94, 102, 109, 116, 27, 89, 10, 114, 4, 96, 91, 76, 7, 85, 55, 106, 97, 104, 82, 26, 124, 50, 126, 57, 121, 41, 1, 101, 78, 44, 128, 105, 103, 118, 77, 111, 90, 6, 125, 107, 81, 120, 100, 99, 12, 5, 123, 122, 112, 98, 9, 86, 113, 42, 79, 108, 84, 80, 92, 54, 129, 95, 11, 8, 110, 117, 74, 93, 56, 2, 49, 83, 127, 88})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {25, 31})){AddWayNode(ends, 1); Alt27(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Prefix choice: index 0 for 25 and index 1 for 31. SQLFunction keeps the default All for
		/// 0 and sets Distinct for 1.
		/// </summary>
		protected void Alt27(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {25})){AddWayNode(ends, 0); Expect(ends, 25); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {31})){AddWayNode(ends, 1); Expect(ends, 31); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Two forms of a case expression. 0 begins with a value expression, then token 58 with a
		/// test expression, token 59 and a result. 1 begins directly with token 58 and uses a
		/// logical condition as the test. caseFunction mirrors both, storing the first form's value
		/// in Value.
		/// </summary>
		protected void Alt28(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 26, 97, 95, 112, 127, 113, 83, 41, 121, 42, 98, 101, 116, 110, 85, 124, 81, 78, 10, 111, 120, 115, 54, 50, 2, 100, 12, 1, 56, 57, 93, 94, 128, 119, 122, 108, 11, 106, 9, 117, 49, 105, 84, 89, 102, 129, 123, 90, 96, 5, 77, 7, 6, 44, 74, 99, 79, 92, 126, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 55, 107, 3, 104, 91, 86})){AddWayNode(ends, 0); expressionWayCalc(ends); Expect(ends, 58); expressionWayCalc(ends); Expect(ends, 59); expressionWayCalc(ends); Iter12(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {58})){AddWayNode(ends, 1); Expect(ends, 58); expressionLogicalWayCalc(ends); Expect(ends, 59); expressionWayCalc(ends); Iter13(ends); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Further 58 test and 59 result pairs for the value form. The exit taken before any extra
		/// pair is recorded only when token 60 or 61 follows; exits after a pass need no check.
		/// </summary>
		protected void Iter12(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {60, 61})){AddWayNode(endsG, 0);}
					do{if(CheckLAToken(ends, new int[] {58})){AddWayNode(ends, 1); Expect(ends, 58); expressionWayCalc(ends); Expect(ends, 59); expressionWayCalc(ends); ListAddWithWayNode(endsG, ends, 0);}}
					while (ends.Count != 0);
					ends.MoveFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Further pairs for the condition form, with logical tests. The first exit is gated on 60
		/// or 61 in the same way as in Iter12.
		/// </summary>
		protected void Iter13(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {60, 61})){AddWayNode(endsG, 0);}
					do{if(CheckLAToken(ends, new int[] {58})){AddWayNode(ends, 1); Expect(ends, 58); expressionLogicalWayCalc(ends); Expect(ends, 59); expressionWayCalc(ends); ListAddWithWayNode(endsG, ends, 0);}}
					while (ends.Count != 0);
					ends.MoveFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional else part: token 60 and an expression. The skip node is recorded only when
		/// token 61, which caseFunctionWayCalc expects next, is the lookahead.
		/// </summary>
		protected void Opt34(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {61})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {60})){AddWayNode(ends, 1); Expect(ends, 60); expressionWayCalc(ends);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Qualifier loop of a qualified name: each pass is an identifier and token 75. The exit
		/// before the first pass needs a name token next, because qualifiedNameWayCalc still parses
		/// the final identifier after the loop.
		/// </summary>
		protected void Iter14(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(endsG, 0);}
					do{if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 1); identifierWayCalc(ends); Expect(ends, 75); ListAddWithWayNode(endsG, ends, 0);}}
					while (ends.Count != 0);
					ends.MoveFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Cast target type. 0 is a user type given as a qualified name. 1 is a standard type
		/// (Alt30) opened by one of tokens 62 to 66 or 68 to 73. The branches differ in lookahead,
		/// and SQLType reads the index as its outer switch.
		/// </summary>
		protected void Alt29(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88, 8, 110, 97, 95, 112, 113, 83, 121, 42, 123, 101, 116, 85, 124, 81, 10, 111, 120, 92, 41, 100, 119, 93, 115, 108, 96, 106, 98, 117, 5, 105, 84, 89, 11, 90, 77, 94, 78, 9, 102, 99, 79, 122, 109, 76, 114, 4, 103, 82, 87, 118, 125, 80, 107, 12, 104, 91, 86})){AddWayNode(ends, 0); SQLTypeUserWayCalc(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {66, 62, 69, 72, 65, 63, 64, 71, 68, 73, 70})){AddWayNode(ends, 1); Alt30(ends); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Standard type groups: 0 (62 to 66) takes no size, 1 (68 to 70) may take one number in
		/// brackets, and 2 (71 to 73) may take one or two numbers.
		/// </summary>
		protected void Alt30(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {66, 64, 63, 65, 62})){AddWayNode(ends, 0); Alt31(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {69, 70, 68})){AddWayNode(ends, 1); Alt32(ends); Opt35(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {73, 72, 71})){AddWayNode(ends, 2); Alt34(ends); Opt36(ends); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Simple numeric types: indices 0 to 4 for tokens 62 to 66. Token 66 must be followed by
		/// 67, and for it SQLType consumes two tokens and adds the keywords Double and Precision.
		/// </summary>
		protected void Alt31(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {62})){AddWayNode(ends, 0); Expect(ends, 62); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {63})){AddWayNode(ends, 1); Expect(ends, 63); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {64})){AddWayNode(ends, 2); Expect(ends, 64); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {65})){AddWayNode(ends, 3); Expect(ends, 65); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {66})){AddWayNode(ends, 4); Expect(ends, 66); Expect(ends, 67); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Character or bit type: 0 goes on to Alt33 for token 68 or 69, and 1 is token 70, which
		/// SQLType records as Bit.
		/// </summary>
		protected void Alt32(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {69, 68})){AddWayNode(ends, 0); Alt33(ends); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {70})){AddWayNode(ends, 1); Expect(ends, 70); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Character keyword: index 0 for 68 and index 1 for 69, added as Char and Character.
		/// </summary>
		protected void Alt33(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {68})){AddWayNode(ends, 0); Expect(ends, 68); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {69})){AddWayNode(ends, 1); Expect(ends, 69); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional size in brackets: 26, number token 1, 27. SQLType adds "(", the number text and
		/// ")" to the token list.
		/// </summary>
		protected void Opt35(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {26})){AddWayNode(ends, 1); Expect(ends, 26); Expect(ends, 1); Expect(ends, 27);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Decimal family: indices 0 to 2 for tokens 71 to 73, added as Decimal, Dec and Numeric.
		/// </summary>
		protected void Alt34(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {71})){AddWayNode(ends, 0); Expect(ends, 71); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {72})){AddWayNode(ends, 1); Expect(ends, 72); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {73})){AddWayNode(ends, 2); Expect(ends, 73); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional precision in brackets, with a second number allowed by Opt37 before the closing
		/// 27.
		/// </summary>
		protected void Opt36(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					AddWayNode(endsG, 0);
					if(CheckLAToken(ends, new int[] {26})){AddWayNode(ends, 1); Expect(ends, 26); Expect(ends, 1); Opt37(ends); Expect(ends, 27);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Optional token 19 and a second number inside the decimal brackets. The skip node needs
		/// the closing 27 next. SQLType adds "," and the number text for it.
		/// </summary>
		protected void Opt37(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try
				{
					endsG.CopyFrom(ends);
					if(CheckLAToken(endsG, new int[] {27})){AddWayNode(endsG, 0);}
					if(CheckLAToken(ends, new int[] {19})){AddWayNode(ends, 1); Expect(ends, 19); Expect(ends, 1);}
					ends.AddFrom(endsG);
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}

		/// <summary>
		/// Keyword tokens accepted as names. Indices 0 to 4 are tokens 8, 10, 9, 11 and 12, indices
		/// 5 to 54 are tokens 76 to 125 in order, and 55 and 56 are tokens 41 and 42.
		/// keywordAsIdentifier has one case per index and only consumes the token; identifier takes
		/// the text afterwards.
		/// </summary>
		protected void Alt35(WayPointList ends)
		{
			  if(ends.Count == 0) return;
			WayPointList endsG = Helpers.WayPointListCache.Get();
				try 
				{
					endsG.MoveFrom(ends);
					WayPointList endsM = Helpers.WayPointListCache.Get();
					try
					{
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {8})){AddWayNode(ends, 0); Expect(ends, 8); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {10})){AddWayNode(ends, 1); Expect(ends, 10); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {9})){AddWayNode(ends, 2); Expect(ends, 9); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {11})){AddWayNode(ends, 3); Expect(ends, 11); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {12})){AddWayNode(ends, 4); Expect(ends, 12); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {76})){AddWayNode(ends, 5); Expect(ends, 76); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {77})){AddWayNode(ends, 6); Expect(ends, 77); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {78})){AddWayNode(ends, 7); Expect(ends, 78); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {79})){AddWayNode(ends, 8); Expect(ends, 79); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {80})){AddWayNode(ends, 9); Expect(ends, 80); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {81})){AddWayNode(ends, 10); Expect(ends, 81); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {82})){AddWayNode(ends, 11); Expect(ends, 82); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {83})){AddWayNode(ends, 12); Expect(ends, 83); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {84})){AddWayNode(ends, 13); Expect(ends, 84); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {85})){AddWayNode(ends, 14); Expect(ends, 85); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {86})){AddWayNode(ends, 15); Expect(ends, 86); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {87})){AddWayNode(ends, 16); Expect(ends, 87); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {88})){AddWayNode(ends, 17); Expect(ends, 88); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {89})){AddWayNode(ends, 18); Expect(ends, 89); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {90})){AddWayNode(ends, 19); Expect(ends, 90); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {91})){AddWayNode(ends, 20); Expect(ends, 91); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {92})){AddWayNode(ends, 21); Expect(ends, 92); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {93})){AddWayNode(ends, 22); Expect(ends, 93); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {94})){AddWayNode(ends, 23); Expect(ends, 94); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {95})){AddWayNode(ends, 24); Expect(ends, 95); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {96})){AddWayNode(ends, 25); Expect(ends, 96); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {97})){AddWayNode(ends, 26); Expect(ends, 97); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {98})){AddWayNode(ends, 27); Expect(ends, 98); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {99})){AddWayNode(ends, 28); Expect(ends, 99); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {100})){AddWayNode(ends, 29); Expect(ends, 100); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {101})){AddWayNode(ends, 30); Expect(ends, 101); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {102})){AddWayNode(ends, 31); Expect(ends, 102); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {103})){AddWayNode(ends, 32); Expect(ends, 103); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {104})){AddWayNode(ends, 33); Expect(ends, 104); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {105})){AddWayNode(ends, 34); Expect(ends, 105); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {106})){AddWayNode(ends, 35); Expect(ends, 106); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {107})){AddWayNode(ends, 36); Expect(ends, 107); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {108})){AddWayNode(ends, 37); Expect(ends, 108); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {109})){AddWayNode(ends, 38); Expect(ends, 109); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {110})){AddWayNode(ends, 39); Expect(ends, 110); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {111})){AddWayNode(ends, 40); Expect(ends, 111); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {112})){AddWayNode(ends, 41); Expect(ends, 112); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {113})){AddWayNode(ends, 42); Expect(ends, 113); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {114})){AddWayNode(ends, 43); Expect(ends, 114); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {115})){AddWayNode(ends, 44); Expect(ends, 115); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {116})){AddWayNode(ends, 45); Expect(ends, 116); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {117})){AddWayNode(ends, 46); Expect(ends, 117); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {118})){AddWayNode(ends, 47); Expect(ends, 118); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {119})){AddWayNode(ends, 48); Expect(ends, 119); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {120})){AddWayNode(ends, 49); Expect(ends, 120); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {121})){AddWayNode(ends, 50); Expect(ends, 121); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {122})){AddWayNode(ends, 51); Expect(ends, 122); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {123})){AddWayNode(ends, 52); Expect(ends, 123); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {124})){AddWayNode(ends, 53); Expect(ends, 124); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {125})){AddWayNode(ends, 54); Expect(ends, 125); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {41})){AddWayNode(ends, 55); Expect(ends, 41); endsM.AddFrom(ends);}
						ends.CopyFrom(endsG);
						if(CheckLAToken(ends, new int[] {42})){AddWayNode(ends, 56); Expect(ends, 42); endsM.AddFrom(ends);}
						ends.MoveFrom(endsM);
					}
					finally
					{
						Helpers.WayPointListCache.Put(endsM);
					}
				}
				finally
				{
					Helpers.WayPointListCache.Put(endsG);
				}
		}
#region Selectors
		/// <summary>
		/// Start of the way calculation for a full statement: the select statement, then Opt1's
		/// optional token. Fixed tokens in all of these selectors go through Expect with no
		/// AddWayNode, so the parse methods consume them with plain Get() calls and read no node
		/// for them.
		/// </summary>
		public void SQL89WayCalc(WayPointList ends){selectStatementWayCalc(ends); Opt1(ends); }
		/// <summary>
		/// Query expression, optional order-by (Opt2), then optional token 16 (Opt3), read by
		/// selectStatement in that order.
		/// </summary>
		public void selectStatementWayCalc(WayPointList ends){queryExpressionWayCalc(ends); Opt2(ends); Opt3(ends); }
		/// <summary>
		/// One subquery expression, then any number of set-operator continuations.
		/// </summary>
		public void queryExpressionWayCalc(WayPointList ends){subQueryExpressionWayCalc(ends); Iter1(ends); }
		/// <summary>
		/// Tokens 17 and 18, then at least one order-by item and the Iter2 loop. orderByClause
		/// matches them with two Get() calls, one item, and the loop.
		/// </summary>
		public void orderByClauseWayCalc(WayPointList ends){Expect(ends, 17); Expect(ends, 18); orderByItemWayCalc(ends); Iter2(ends); }
		/// <summary>
		/// Like selectStatementWayCalc but without the trailing token, with Opt5 for the order-by.
		/// </summary>
		public void subSelectStatementWayCalc(WayPointList ends){queryExpressionWayCalc(ends); Opt5(ends); }
		/// <summary>
		/// An expression followed by an optional direction.
		/// </summary>
		public void orderByItemWayCalc(WayPointList ends){expressionWayCalc(ends); Opt6(ends); }
		/// <summary>
		/// The general expression rule is the additive level. The chain from here down through
		/// factor and unary to term sets operator precedence, so a rule added at one level changes
		/// how far its operators bind.
		/// </summary>
		public void expressionWayCalc(WayPointList ends){expressionAddWayCalc(ends); }
		public void subQueryExpressionWayCalc(WayPointList ends){Alt3(ends); }
		/// <summary>
		/// Select clause, then the optional from, where, group-by and having parts in fixed order.
		/// </summary>
		public void querySpecificationWayCalc(WayPointList ends){selectClauseWayCalc(ends); Opt7(ends); Opt8(ends); Opt9(ends); Opt10(ends); }
		/// <summary>
		/// Token 30, the select mode and the select list. selectClause consumes token 30 with its
		/// first Get().
		/// </summary>
		public void selectClauseWayCalc(WayPointList ends){Expect(ends, 30); Alt4(ends); selectListWayCalc(ends); }
		/// <summary>
		/// Token 37 and an optional table list.
		/// </summary>
		public void fromClauseWayCalc(WayPointList ends){Expect(ends, 37); Opt11(ends); }
		/// <summary>
		/// The OR level: and-terms separated by token 38.
		/// </summary>
		public void expressionLogicalWayCalc(WayPointList ends){expressionAndWayCalc(ends); Iter3(ends); }
		/// <summary>
		/// Tokens 32 and 18, then one or more expressions.
		/// </summary>
		public void groupByListWayCalc(WayPointList ends){Expect(ends, 32); Expect(ends, 18); expressionWayCalc(ends); Iter4(ends); }
		public void selectListWayCalc(WayPointList ends){Opt12(ends); }
		public void selectItemWayCalc(WayPointList ends){Alt5(ends); }
		public void aliasExpressionWayCalc(WayPointList ends){Alt6(ends); }
		/// <summary>
		/// Up to three qualifiers (Opt15 to Opt17), then the final identifier.
		/// </summary>
		public void dbObjectWayCalc(WayPointList ends){Opt15(ends); identifierWayCalc(ends); }
		/// <summary>
		/// One table source, then further ones after token 19.
		/// </summary>
		public void tableSourceWayCalc(WayPointList ends){subTableSourceWayCalc(ends); Iter6(ends); }
		public void subTableSourceWayCalc(WayPointList ends){Alt7(ends); }
		/// <summary>
		/// Optional token 36 (Opt21) and an identifier.
		/// </summary>
		public void aliasObjectWayCalc(WayPointList ends){Opt21(ends); identifierWayCalc(ends); }
		public void functionParametersListWayCalc(WayPointList ends){Opt22(ends); }
		public void identifierWayCalc(WayPointList ends){Alt9(ends); }
		public void stringLiteralWayCalc(WayPointList ends){Expect(ends, 7); }
		public void expressionsListWayCalc(WayPointList ends){expressionWayCalc(ends); Iter8(ends); }
		/// <summary>
		/// The AND level: not-terms separated by token 39.
		/// </summary>
		public void expressionAndWayCalc(WayPointList ends){expressionNotWayCalc(ends); Iter9(ends); }
		public void expressionNotWayCalc(WayPointList ends){Alt10(ends); }
		public void expressionLogicalTermWayCalc(WayPointList ends){Alt11(ends); }
		public void comparisonOperatorWayCalc(WayPointList ends){Alt17(ends); }
		/// <summary>
		/// Quantifier (Alt18), then a sub-select between tokens 26 and 27.
		/// </summary>
		public void expressionCompWithSetWayCalc(WayPointList ends){Alt18(ends); Expect(ends, 26); subSelectStatementWayCalc(ends); Expect(ends, 27); }
		/// <summary>
		/// Factors joined by 49, 50 or 51.
		/// </summary>
		public void expressionAddWayCalc(WayPointList ends){expressionFactorWayCalc(ends); Iter10(ends); }
		/// <summary>
		/// Unary operands joined by 53, 52 or 33.
		/// </summary>
		public void expressionFactorWayCalc(WayPointList ends){expressionUnaryWayCalc(ends); Iter11(ends); }
		public void expressionUnaryWayCalc(WayPointList ends){Alt21(ends); }
		public void expressionTermWayCalc(WayPointList ends){Alt23(ends); }
		public void constantWayCalc(WayPointList ends){Alt25(ends); }
		/// <summary>
		/// Up to four qualifiers (Opt29 to Opt32), then the column identifier.
		/// </summary>
		public void dbColumnWayCalc(WayPointList ends){Opt29(ends); identifierWayCalc(ends); }
		/// <summary>
		/// Qualified name, token 26, the contents (Alt26) and token 27. SQLFunction's Get() calls
		/// match the two fixed tokens.
		/// </summary>
		public void SQLFunctionWayCalc(WayPointList ends){qualifiedNameWayCalc(ends); Expect(ends, 26); Alt26(ends); Expect(ends, 27); }
		/// <summary>
		/// Token 57, one of the two forms, an optional else part and token 61.
		/// </summary>
		public void caseFunctionWayCalc(WayPointList ends){Expect(ends, 57); Alt28(ends); Opt34(ends); Expect(ends, 61); }
		/// <summary>
		/// Token 74, 26, an expression, 36, a type and 27. castFunction consumes the fixed tokens
		/// with Get() in the same positions.
		/// </summary>
		public void castFunctionWayCalc(WayPointList ends){Expect(ends, 74); Expect(ends, 26); expressionWayCalc(ends); Expect(ends, 36); SQLTypeWayCalc(ends); Expect(ends, 27); }
		public void SQLTypeUserWayCalc(WayPointList ends){qualifiedNameWayCalc(ends); }
		/// <summary>
		/// Qualifier loop, then the last identifier.
		/// </summary>
		public void qualifiedNameWayCalc(WayPointList ends){Iter14(ends); identifierWayCalc(ends); }
		public void SQLTypeWayCalc(WayPointList ends){Alt29(ends); }
		public void keywordAsIdentifierWayCalc(WayPointList ends){Alt35(ends); }
#endregion

#region Parsers

		/// <summary>
		/// Replays SQL89WayCalc: the statement, then Opt1's node for the trailing token.
		/// </summary>
		public void SQL89()
		{
			SQLSelectStatement stmt;
			this.selectStatement(out stmt);
			if (GetWayNode().Data == 1) Get();
		}
		/// <summary>
		/// Creates the statement first and hands it to queryExpression as its list of parts. It
		/// then reads Opt2's node for the order-by clause and Opt3's node for the trailing token.
		/// </summary>
		public void selectStatement(out SQLSelectStatement stmt)
		{
			stmt = new SQLSelectStatement(SQLContext);
			queryExpression(stmt);
			if (GetWayNode().Data == 1) this.orderByClause(out stmt.OrderBy);
			if (GetWayNode().Data == 1) Get();
		}
		/// <summary>
		/// Fills QueryExpressions with the first part and then one more part per loop pass. The
		/// while reads Iter1's node and the switch reads Alt1's index, two nodes per pass in the
		/// order Iter1 marked them. A final read of 0 ends the loop.
		/// </summary>
		public void queryExpression(SQLSubQueryExpressions QueryExpressions)
		{SQLSubQueryExpression s;
			subQueryExpression(out s); if (s != null) QueryExpressions.Add(s); while (GetWayNode().Data == 1)
			{ switch (GetWayNode().Data) {
				case 0: Get(); break;
				case 1: Get(); break;
				case 2: Get(); break;
				default: throw new Exception("Inadmissible value.");}bool _All;
			 // UnOp is read right after the operator's Get() and before Opt4's token can be
			 // consumed, so it holds the operator text. _All is true only when Opt4 took token 25.
			 string UnOp=t.val; _All = false; if (GetWayNode().Data == 1) {Get(); _All = true;}
			subQueryExpression(out s); if (s != null){QueryExpressions.Add(s); s.UnionOperator=UnOp; s.All = _All;}			}
		}
		/// <summary>
		/// The first two Get() calls consume tokens 17 and 18. Items are then parsed while Iter2's
		/// nodes read 1, each after a Get() for token 19.
		/// </summary>
		public void orderByClause(out SQLOrderByClause ob)
		{ob = new SQLOrderByClause(SQLContext);SQLOrderByItem obi;
			Get(); 				Get(); 				orderByItem(out obi); ob.Add(obi); while (GetWayNode().Data == 1)
			{Get(); 				orderByItem(out obi); ob.Add(obi); 			}
		}
		/// <summary>
		/// Same as selectStatement minus the trailing token, reading Opt5's node for the order-by
		/// clause.
		/// </summary>
		public void subSelectStatement(out SQLSubSelectStatement stmt)
		{stmt = new SQLSubSelectStatement(SQLContext);
			queryExpression(stmt);
			if (GetWayNode().Data == 1) orderByClause(out stmt.OrderBy);
		}

		/// <summary>
		/// Reads Opt6's node, then Alt2's index inside the if. Only index 1 changes Sort, to
		/// SQLOrderByOrders.Desc.
		/// </summary>
		public void orderByItem(out SQLOrderByItem obi)
		{obi = new SQLOrderByItem(SQLContext);
			expression(out obi.Expression);
			if (GetWayNode().Data == 1)
			{switch (GetWayNode().Data) {
				case 0: Get(); break;
				case 1: Get(); obi.Sort = SQLOrderByOrders.Desc; break;
				default: throw new Exception("Inadmissible value.");}
			}
		}
		public void expression(out SQLExpressionItem ei)
		{
			expressionAdd(out ei);}
		/// <summary>
		/// Case 0 builds a query specification. Case 1 consumes token 26, parses a nested query
		/// expression into a new SQLSubQueryExpressions, and consumes token 27.
		/// </summary>
		public void subQueryExpression(out SQLSubQueryExpression subExpr)
		{subExpr = null;
		switch (GetWayNode().Data) {
				case 0: { querySpecification(out  subExpr); break;}
				case 1: { Get(); subExpr= new SQLSubQueryExpressions(SQLContext); queryExpression((SQLSubQueryExpressions)subExpr); Get(); break;}
				default: throw new Exception("Inadmissible value.");			}
		}
		/// <summary>
		/// Reads the four optional-part nodes in the order Opt7 to Opt10 marked them. The where and
		/// having branches consume their leading token here; from and group-by consume theirs
		/// inside fromClause and groupByList.
		/// </summary>
		public void querySpecification(out SQLSubQueryExpression subExpr)
		{subExpr = new SQLSubQuerySelectExpression(SQLContext); selectClause((SQLSubQuerySelectExpression)subExpr); if (GetWayNode().Data == 1) fromClause(out ((SQLSubQuerySelectExpression)subExpr).From); if (GetWayNode().Data == 1) {Get(); expressionLogical(out ((SQLSubQuerySelectExpression)subExpr).Where);}if (GetWayNode().Data == 1) groupByList(out ((SQLSubQuerySelectExpression)subExpr).GroupBy); if (GetWayNode().Data == 1) {Get(); expressionLogical(out ((SQLSubQuerySelectExpression)subExpr).Having);}
		}
		/// <summary>
		/// The first Get() consumes token 30. Case 0 is Alt4's empty branch, so it consumes
		/// nothing.
		/// </summary>
		public void selectClause(SQLSubQuerySelectExpression subExpr)
		{Get(); switch (GetWayNode().Data) {
				case 0:	subExpr.SelectMode = null; break;
				case 1:	{Get(); subExpr.SelectMode = new SQLSubQuerySelectModeAll(SQLContext); break;}
				case 2:	{Get(); subExpr.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext); break;}
				default: throw new Exception("Inadmissible value.");			}
			selectList(out subExpr.SelectItems);
		}

		/// <summary>
		/// Get() consumes token 37. Sources are added only when Opt11 read 1, so an empty from list
		/// is possible.
		/// </summary>
		public void fromClause(out SQLFromClause fc)
		{fc = new SQLFromClause(SQLContext);
			Get(); if (GetWayNode().Data == 1) tableSource(fc);
		}
		/// <summary>
		/// For input a, token 38, b, token 38, c, ei starts as a. The first pass creates Or with a
		/// and adds b, and the second pass adds c, giving one flat SQLExpressionOr of three items.
		/// With no 38 the single and-term is returned as it is.
		/// </summary>
		public void expressionLogical(out SQLExpressionItem ei)
		{SQLExpressionOr Or=null;SQLExpressionItem Term;
			expressionAnd(out ei); while (GetWayNode().Data == 1)
			{Get();
				if(Or == null){Or = new SQLExpressionOr(SQLContext); Or.Add(ei);}
				expressionAnd(out Term); Or.Add(Term);			}
			if(Or != null) ei = Or;
		}
		/// <summary>
		/// Two Get() calls consume tokens 32 and 18. The first expression is mandatory; each
		/// further one follows a Get() for token 19.
		/// </summary>
		public void groupByList(out SQLGroupByList gbc)
		{gbc = new SQLGroupByList(SQLContext);
			Get(); 				Get(); 					SQLExpressionItem ei; 				expression(out ei); gbc.Add(ei); while (GetWayNode().Data == 1)
			{Get(); 				expression(out ei); gbc.Add(ei); 			}
		}

		/// <summary>
		/// The outer if reads Opt12's node. When it reads 0, the empty SQLSelectItems is returned.
		/// </summary>
		public void selectList(out SQLSelectItems selectList)
		{selectList = new SQLSelectItems(SQLContext);
		SQLSelectItem si;if (GetWayNode().Data == 1)
		{
			selectItem(out si); selectList.Add(si);  while (GetWayNode().Data == 1)
			{Get();
				selectItem(out si); selectList.Add(si);			}
		}
		}
		/// <summary>
		/// Case 1 builds the alias first, then consumes token 34 and parses the expression. Case 2
		/// consumes token 35 after the object name. Case 3 reads Opt13's node and then Opt14's
		/// node, setting AsKeyword only when token 36 was taken.
		/// </summary>
		public void selectItem(out SQLSelectItem si)
		{si=null;SQLAliasExpression Alias;switch (GetWayNode().Data) {
				case 0:
					{Get();
					si=new SQLSelectItemAllColumns(SQLContext);
					break;}
				case 1:
					{
					Alias = new SQLAliasEqualsExpression(SQLContext); aliasExpression(Alias); Get();
					si = new SQLSelectItemExpression(SQLContext);
					expression(out ((SQLSelectItemExpression)si).Expression);
					((SQLSelectItemExpression)si).Alias=Alias;
					break;}
				case 2:
					{
					si = new SQLSelectItemAllTableColumns(SQLContext);
					dbObject(out ((SQLSelectItemAllTableColumns)si).DatabaseObject );Get();
					break;}
				case 3:
					{
					si=new SQLSelectItemExpression(SQLContext);
					expression(out ((SQLSelectItemExpression)si).Expression);
					if (GetWayNode().Data == 1){
					Alias = new SQLAliasExpressionAlias(SQLContext);
							if (GetWayNode().Data == 1)
							{
								Get();
									((SQLAliasExpressionAlias)Alias).AsKeyword = true;
							}
							aliasExpression(Alias);
						((SQLSelectItemExpression)si).Alias=Alias;}
					break;}
				default: throw new Exception("Inadmissible value.");			}
		}
		
		/// <summary>
		/// Reads Alt6's index: 0 gives an AstTokenIdentifier and 1 an AstTokenString; both are
		/// stored in the same Alias property.
		/// </summary>
		public void aliasExpression(SQLAliasExpression a)
		{switch (GetWayNode().Data) {
				case 0: {AstTokenIdentifier AA; identifier(out AA); a.Alias=AA; 	break;}
				case 1: {AstTokenString ASL; stringLiteral(out ASL); a.Alias=ASL; break;}
				default: throw new Exception("Inadmissible value.");			}
		}
		/// <summary>
		/// Each identifier is inserted at index 0, so the parts end up in reverse order. For a, 75,
		/// b, 75, c, the list grows [a], then [b, a], then [c, b, a], leaving the final name first.
		/// Each Get() inside the ifs consumes the token 75 after a qualifier.
		/// </summary>
		public void dbObject(out SQLDatabaseObject o)
		{o = new SQLDatabaseObject(SQLContext);AstTokenIdentifier AStr;
			if (GetWayNode().Data == 1){
				if (GetWayNode().Data == 1){
					if (GetWayNode().Data == 1){
						identifier(out AStr); o.Insert(0, AStr); Get();
					}
					identifier(out AStr); o.Insert(0, AStr);Get();
				}
				identifier(out AStr); o.Insert(0, AStr);Get();
			}
			identifier(out AStr); o.Insert(0, AStr);		}
		/// <summary>
		/// Adds the first source and then one per Iter6 pass, each after a Get() for token 19.
		/// </summary>
		public void tableSource(SQLFromGroup fi)
		{SQLFromSource fs;
			subTableSource(out fs); fi.Add(fs); while (GetWayNode().Data == 1)
			{Get();
				subTableSource(out fs); fi.Add(fs);			}
		}
		/// <summary>
		/// Case 0 consumes token 26, then reads Alt8's index. Its case 0 parses a nested group and
		/// consumes 27. Its case 1 parses a sub-select, consumes 27 and reads the alias node. Case
		/// 1 consumes 26 and 27 around the parameters. Case 2 is a plain name with an optional
		/// alias.
		/// </summary>
		public void subTableSource(out SQLFromSource fs)
		{switch (GetWayNode().Data) {
				case 0:
					{ Get();
					switch (GetWayNode().Data) {
				case 0:{fs = new SQLFromGroup(SQLContext); tableSource((SQLFromGroup)fs); Get();
					break;}
				case 1:{fs = new SQLFromQuery(SQLContext);
					subSelectStatement(out ((SQLFromQuery)fs).SubQuery);Get(); 
					if (GetWayNode().Data == 1)	aliasObject(out fs.Alias);
					break;}
				default: throw new Exception("Inadmissible value.");					}
					break;}
				case 1:
					{fs = new SQLFromFunction(SQLContext);
					dbObject(out ((SQLFromFunction)fs).Name); Get();
					functionParametersList(out ((SQLFromFunction)fs).Params);Get(); 
					if (GetWayNode().Data == 1)	aliasObject(out fs.Alias);
					break;}
				case 2:
					{fs = new SQLFromObject(SQLContext); dbObject(out ((SQLFromObject)fs).Name);
					if (GetWayNode().Data == 1)	aliasObject(out fs.Alias);
					break;}
				default: throw new Exception("Inadmissible value.");			}
		}
		/// <summary>
		/// Reads Opt21's node: on 1 it consumes token 36 and sets AsKeyword before the identifier.
		/// </summary>
		public void aliasObject(out SQLAliasObjectAlias a)
		{a=new SQLAliasObjectAlias(SQLContext);if (GetWayNode().Data == 1) {Get(); a.AsKeyword = true;}
			identifier(out a.Alias);
		}
		/// <summary>
		/// Reads Opt22's node. Only when it reads 1 is a list created, holding the first expression
		/// and one more per Iter7 pass.
		/// </summary>
		public void functionParametersList(out SQLExpressionList parameters)
		{parameters=null;if (GetWayNode().Data == 1)		{
			SQLExpressionItem ei;expression(out ei);parameters = new SQLExpressionList(SQLContext); parameters.Add(ei);  while (GetWayNode().Data == 1)			{Get();
				expression(out ei);parameters.Add(ei);			}
		}
		}
		/// <summary>
		/// Reads Alt9's index. Case 1 drops the first and last character of the token text, so a
		/// four-character token keeps its two middle characters, and the flag true is passed.
		/// </summary>
		public void identifier(out AstTokenIdentifier id)		{switch (GetWayNode().Data) {
				case 0: {    Get(); id = new AstTokenIdentifier(SQLContext, t.val, false); break;}
				case 1: {    Get(); id = new AstTokenIdentifier(SQLContext, t.val.Substring(1, t.val.Length - 2), true); break;}
				case 2: {    keywordAsIdentifier(); id = new AstTokenIdentifier(SQLContext, t.val, false); break;}
				default: throw new Exception("Inadmissible value.");			}
		}
		/// <summary>
		/// Consumes token 7 and wraps the token text unchanged.
		/// </summary>
		public void stringLiteral(out AstTokenString sl)		{
			Get();
			sl = new AstTokenString(SQLContext, t.val);}
		/// <summary>
		/// Parses the first expression, then one more per Iter8 pass, all into one list.
		/// </summary>
		public void expressionsList(out SQLExpressionList el)		{el = new SQLExpressionList(SQLContext);SQLExpressionItem ei;
			expression(out ei); el.Add(ei);  while (GetWayNode().Data == 1)			{Get();
				expression(out ei); el.Add(ei);			}
		}
		/// <summary>
		/// Same folding as expressionLogical, one level down: And is created only on the first
		/// token 39, so a single not-term is returned unwrapped.
		/// </summary>
		public void expressionAnd(out SQLExpressionItem ei)
		{SQLExpressionAnd And=null; SQLExpressionItem Term;
			expressionNot(out ei); while (GetWayNode().Data == 1)
			{Get();
				if(And==null){And = new SQLExpressionAnd(SQLContext);And.Add(ei);}
				expressionNot(out Term); And.Add(Term);				}
			if(And != null) ei = And;
		}
		/// <summary>
		/// Case 0 consumes token 40 and recurses, so two leading 40 tokens give an SQLExpressionNot
		/// inside an SQLExpressionNot.
		/// </summary>
		public void expressionNot(out SQLExpressionItem ei)
		{switch (GetWayNode().Data) {
				case 0:				{Get();
					expressionNot(out ei);
					ei=new SQLExpressionNot(SQLContext,ei);
					break;}
				case 1: { expressionLogicalTerm(out ei);break;}
				default: throw new Exception("Inadmissible value.");			}
		}
		/// <summary>
		/// The outer switch follows Alt11. Case 0 is a bracketed logical expression wrapped in
		/// SQLExpressionBrackets. Case 1 is an operand followed by one of six predicates. Case 2 is
		/// token 46 with a bracketed sub-select.
		/// </summary>
		public void expressionLogicalTerm(out SQLExpressionItem ei)
		{SQLExpressionLikeTemplate l;SQLExpressionBetween b;SQLExpressionIn i; SQLOperator o;bool _not;SQLExpressionConstant c; switch (GetWayNode().Data) {
				case 0:{Get();
					expressionLogical(out ei);
					Get(); ei = new SQLExpressionBrackets(SQLContext, ei);
					break;}
				case 1:
					{
					// Reads Alt12's index. Case 0 leaves ei null, so every predicate node built
					// below then has a null left operand.
					switch (GetWayNode().Data) {
				case 0: {ei = null; break;}
				case 1: {expression(out ei); break;}
				default: throw new Exception("Inadmissible value.");					}
					_not = false;
					// Reads Alt13's index; _not is reset first so only Opt23 or Opt27 can set it.
					switch (GetWayNode().Data) {
				// Case 0 consumes token 34 and reads Alt14, then builds a binary "=" against a
				// constant holding the keyword True or False.
				case 0:{Get();
					o = new SQLOperator(SQLContext, "=");
					c = new SQLExpressionConstant(SQLContext);
					switch (GetWayNode().Data) {
				case 0:				{Get();c.AddKeyword("True", false, 2);break;}
				case 1:				{Get();c.AddKeyword("False", false, 2);break;}
				default: throw new Exception("Inadmissible value.");					}
					ei=new SQLExpressionOperatorBinary(SQLContext,ei,o,c);
					break;}
				// Reads Alt15's index after the operator: case 0 parses the right expression
				// directly into RExpression, and case 1 replaces ei with a set comparison that
				// keeps the left side and the operator.
				case 1:
					{comparisonOperator(out o);
					switch (GetWayNode().Data) {
				case 0: {ei = new SQLExpressionOperatorBinary(SQLContext, ei, o); expression(out ((SQLExpressionOperatorBinary)ei).RExpression); break;}
				case 1: {expressionCompWithSet(ei, o, out ei); break;}
				default: throw new Exception("Inadmissible value.");					}
					break;}
				// Consumes token 43, reads Opt23's node for the negation, then consumes token 44
				// and wraps the left side in SQLExpressionIsNull.
				case 2:
					{Get();
					if (GetWayNode().Data == 1){Get();_not = true;}
					Get();ei = new SQLExpressionIsNull(SQLContext,ei); ((SQLExpressionIs)ei).HaveNot=_not;
					break;}
				// The node is built around the left side first. The if reads Opt24's node, Get()
				// consumes token 13, and LikeOperator is set to "Like" before the pattern. Opt25's
				// node then decides the Escape expression.
				case 3:
					{l= new SQLExpressionLikeTemplate(SQLContext, ei); ei=l;
					if (GetWayNode().Data == 1)	{Get(); l.HaveNot = true;}
					Get();l.LikeOperator = "Like"; expression(out l.Like  );
					if (GetWayNode().Data == 1){
						Get(); expression(out l.Escape);}
					break;}
				// Reads Opt26's node. Get() consumes token 14 before Min, and the second Get()
				// consumes token 39 before Max.
				case 4:
					{b = new SQLExpressionBetween(SQLContext, ei); b.LExpression = ei; ei=b;
					if (GetWayNode().Data == 1)	{Get(); b.HaveNot=true;}
					Get();expression(out b.Min);
					Get();expression(out b.Max);
					break;}
				// Reads Opt27's node, then consumes tokens 15 and 26 before Alt16's index decides
				// between a sub-select and a set. HaveNot is copied from _not once i exists, and
				// the final Get() consumes token 27.
				case 5:
					{
					if (GetWayNode().Data == 1){Get();_not = true;}
					Get();
					Get();i = null;
					switch (GetWayNode().Data) {
				case 0:	{i = new SQLExpressionInSubQuery(SQLContext, ei); subSelectStatement(out ((SQLExpressionInSubQuery)i).SubQuery);  break;}
				case 1:	{i = new SQLExpressionInSet(SQLContext, ei); expressionsList(out ((SQLExpressionInSet)i).SetItems);  break;}
				default: throw new Exception("Inadmissible value.");					}
					i.HaveNot=_not;
					ei=i;
					Get();
					break;}
				default: throw new Exception("Inadmissible value.");					}
					break;}
				// Consumes tokens 46 and 26, parses the sub-select into SQLExpressionExists and
				// consumes token 27.
				case 2:
					{Get(); Get(); ei = new SQLExpressionExists(SQLContext);
					subSelectStatement(out ((SQLExpressionExists)ei).SubQuery);Get();
					break;}
				default: throw new Exception("Inadmissible value.");			}
		}
		/// <summary>
		/// Every case only consumes the chosen token, so the SQLOperator is built from t.val after
		/// the switch.
		/// </summary>
		public void comparisonOperator(out SQLOperator o)		{switch (GetWayNode().Data) {
				case 0: { Get();break;}
				case 1: { Get();break;}
				case 2: { Get();break;}
				case 3: { Get();break;}
				case 4: { Get();break;}
				case 5: { Get();break;}
				case 6: { Get();break;}
				case 7: { Get();break;}
				case 8: { Get();break;}
				default: throw new Exception("Inadmissible value.");			}
			o = new SQLOperator(SQLContext, t.val);
		}

		/// <summary>
		/// Maps Alt18's index to All, Some or Any, consumes token 26, parses the sub-select into
		/// SQLExpressionCompWithSubQuery and consumes token 27.
		/// </summary>
		public void expressionCompWithSet(SQLExpressionItem e, SQLOperator o, out SQLExpressionItem ei)
		{SQLCompareWithSet _compType = SQLCompareWithSet.All;
			switch (GetWayNode().Data) {
				case 0:{Get(); _compType = SQLCompareWithSet.All; break;}
				case 1:{Get(); _compType = SQLCompareWithSet.Some; break;}
				case 2:{Get(); _compType = SQLCompareWithSet.Any; break;}
				default: throw new Exception("Inadmissible value.");			}
			Get();
			ei = new SQLExpressionCompWithSubQuery(SQLContext, e, o);
			subSelectStatement( out ((SQLExpressionCompWithSubQuery)ei).SubQuery ); Get();
			((SQLExpressionCompWithSet)ei).CompareType =_compType;
		}

		/// <summary>
		/// Each pass wraps the tree built so far as the left operand. For x op1 y op2 z, the first
		/// pass gives Binary(x, op1, y) and the second gives Binary(Binary(x, op1, y), op2, z), so
		/// the chain groups to the left.
		/// </summary>
		public void expressionAdd(out SQLExpressionItem ei)
		{expressionFactor(out ei); while (GetWayNode().Data == 1)
			{switch (GetWayNode().Data) {
				case 0: { Get();break;}
				case 1: { Get();break;}
				case 2: { Get();break;}
				default: throw new Exception("Inadmissible value.");			}
				SQLOperator o = new SQLOperator(SQLContext, t.val);
			ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);
				expressionFactor(out ((SQLExpressionOperatorBinary)ei).RExpression);			}
		}
		/// <summary>
		/// Same left-nested building as expressionAdd, with unary operands. Because expressionAdd
		/// calls this for each operand, these operators bind tighter.
		/// </summary>
		public void expressionFactor(out SQLExpressionItem ei)
		{expressionUnary(out ei); while (GetWayNode().Data == 1)
			{switch (GetWayNode().Data) {
				case 0: { Get();break;}
				case 1: { Get();break;}
				case 2: { Get();break;}
				default: throw new Exception("Inadmissible value.");			}
				SQLOperator o = new SQLOperator(SQLContext, t.val);
			ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);
			expressionUnary(out ((SQLExpressionOperatorBinary)ei).RExpression);			}
		}
		/// <summary>
		/// Case 0 consumes the prefix token, keeps its text in SQLExpressionOperatorPrefix and
		/// recurses into LExpression.
		/// </summary>
		public void expressionUnary(out SQLExpressionItem ei)
		{switch (GetWayNode().Data) {
				case 0:
					{switch (GetWayNode().Data) {
				case 0: { Get();break;}
				case 1: { Get();break;}
				case 2: { Get();break;}
				default: throw new Exception("Inadmissible value.");					}
			ei = new SQLExpressionOperatorPrefix(SQLContext, t.val);
						expressionUnary(out ((SQLExpressionExpressionItem)ei).LExpression);
					break;}
				case 1: { expressionTerm(out ei);break;}
				default: throw new Exception("Inadmissible value.");			}
		}

		/// <summary>
		/// Reads Alt23's index. Case 0 wraps a bracketed expression in SQLExpressionBrackets after
		/// consuming 26 and 27. Case 4 consumes the same brackets around a sub-select.
		/// </summary>
		public void expressionTerm(out SQLExpressionItem ei)
		{AstTokenIdentifier i;switch (GetWayNode().Data) {
				case 0: {    Get();    expression(out ei);    Get();    ei = new SQLExpressionBrackets(SQLContext, ei);break;}
				case 1: {
					constant(out ei);
					break;}
				case 2: {ei = new SQLExpressionColumn(SQLContext); dbColumn(out ((SQLExpressionColumn)ei).Column); break;}
				case 3: { SQLFunction(out ei); break;}
				case 4: {ei = new SQLExpressionSelect(SQLContext); 
					Get();
					subSelectStatement(out ((SQLExpressionSelect)ei).SubQuery); 
					Get();
					break;}
				case 5: {caseFunction(out ei); break;}
				case 6: {castFunction(out ei); break;}
				// Consumes token 55 and records the symbol "?". It then reads Opt28's node and
				// stores number token 1 as Name only when that node is 1.
				case 7: {Get(); 
					ei= new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "?");
				if (GetWayNode().Data == 1)
				{Get(); ((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, t.val);}
					break;}
				// Consumes token 56 and records the symbol ":". It then reads Alt24's index: an
				// identifier or a number token as the Name.
				case 8: {Get(); 
					ei = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, ":");
				switch (GetWayNode().Data) {
				case 0: {identifier(out i);((SQLExpressionParameter)ei).Name = i; 	break;}
				case 1: {Get(); ((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, t.val);  break;}
				default: throw new Exception("Inadmissible value.");					}
					break;}
				default: throw new Exception("Inadmissible value.");			}
		}
		/// <summary>
		/// The SQLExpressionConstant is created before the switch, so every case adds to the same
		/// node. Cases 0, 1 and 4 add numbers from the token text. Case 3 parses a string literal.
		/// Cases 2 and 6 to 9 add fixed keywords.
		/// </summary>
		public void constant(out SQLExpressionItem ei)
		{
			ei = new SQLExpressionConstant(SQLContext);
			switch (GetWayNode().Data) {
				case 0: {Get(); ((SQLExpressionConstant)ei).AddNumber(t.val, false, 2); break;}
				case 1: {Get(); ((SQLExpressionConstant)ei).AddNumber(t.val, false, 2); break;}
				case 2: {Get(); ((SQLExpressionConstant)ei).AddKeyword("Null", false, 2); break;}
				case 3: {AstTokenString s; stringLiteral(out s); ((SQLExpressionConstant)ei).Add(s);  break;}
				case 4: {Get(); ((SQLExpressionConstant)ei).AddNumber(t.val, false, 2); break;}
				case 5: {Get(); ((SQLExpressionConstant)ei).AddString(t.val, false, 2); break;}
				case 6: {Get(); ((SQLExpressionConstant)ei).AddKeyword("Current_TimeStamp", false, 2); break;}
				case 7: {Get(); ((SQLExpressionConstant)ei).AddKeyword("Current_User", false, 2); break;}
				case 8: {Get(); ((SQLExpressionConstant)ei).AddKeyword("Session_User", false, 2); break;}
				case 9: {Get(); ((SQLExpressionConstant)ei).AddKeyword("System_User", false, 2); break;}
				default: throw new Exception("Inadmissible value.");			}
		}

		/// <summary>
		/// Same reverse-insert scheme as dbObject with one more level. For a, b, c, d, e, the list
		/// ends as [e, d, c, b, a], and each Get() in the ifs consumes a token 75.
		/// </summary>
		public void dbColumn(out SQLObjectColumn c)
		{c=new SQLObjectColumn(SQLContext);
			AstTokenIdentifier i;			if (GetWayNode().Data == 1){
				if (GetWayNode().Data == 1){
					if (GetWayNode().Data == 1){ 
						if (GetWayNode().Data == 1){identifier(out i);
							c.Insert(0, i);
							Get();
						}
						identifier(out i);c.Insert(0, i);
						Get();
					}
					identifier(out i);c.Insert(0, i); 
					Get(); 
				}
				identifier(out i);c.Insert(0, i); 
				Get(); 
			}
			identifier(out i);c.Insert(0, i); 		}
		/// <summary>
		/// Consumes token 26 after the name. Case 0 consumes token 33 and builds an aggregate with
		/// only a Name. The closing Get() after the switch consumes token 27 in both cases.
		/// </summary>
		public void SQLFunction(out SQLExpressionItem ei)
		{SQLQualifiedName QN;SQLExpressionList pars;SQLAggregateParamPrefix pref=SQLAggregateParamPrefix.All;
			qualifiedName(out QN);Get();
			switch (GetWayNode().Data) {
				case 0:
					{Get();
						ei = new SQLExpressionAggregate(SQLContext);
						((SQLExpressionAggregate)ei).Name = QN;
					break;}
				case 1:
					{
					// Reads Opt33's node and, when it is 1, Alt27's index. Only Distinct changes
					// pref; it is used only if the name turns out to be an aggregate.
					if (GetWayNode().Data == 1)
						{switch (GetWayNode().Data) {
				case 0:{Get(); break;}
				case 1:{Get(); pref = SQLAggregateParamPrefix.Distinct; break;}
				default: throw new Exception("Inadmissible value.");							}
						}
					functionParametersList(out   pars);
					// Whether the call becomes an aggregate depends on SQLContext recognising the
					// name, not on the syntax. Aggregates get a normalised Name, the prefix and
					// the parameters; any other name becomes an SQLExpressionFunction, and its
					// prefix is not kept.
					if (SQLContext.IsNameOfPrefixedAggregate(QN) || SQLContext.IsNameOfAggregate(QN) || SQLContext.IsNameOfCustomAggregate(QN))
					{
						ei = new SQLExpressionAggregate(SQLContext);
						((SQLExpressionAggregate)ei).Name = QN;
						SQLContext.AggregateNormalize(((SQLExpressionAggregate)ei).Name);
						((SQLExpressionAggregate)ei).Prefix = pref;
						((SQLExpressionAggregate)ei).Params = pars;
					}
					else
					{
						ei = new SQLExpressionFunction(SQLContext);
						((SQLExpressionFunction)ei).Name = QN;
						((SQLExpressionFunction)ei).Params = pars;
					}
					break;}
				default: throw new Exception("Inadmissible value.");			}
			Get();		}

		/// <summary>
		/// The first Get() consumes token 57. Case 0 parses the value and then pairs of Get() for
		/// 58, test, Get() for 59 and result. Case 1 does the same with logical tests. The else
		/// part is read from Opt34's node, and the final Get() consumes token 61.
		/// </summary>
		public void caseFunction(out SQLExpressionItem ei)
		{SQLExpressionCaseFunction cf1 = new SQLExpressionCaseFunction(SQLContext);
			ei = cf1;
			 Get();
			SQLCaseFunctionItem cfi;switch (GetWayNode().Data) {
				case 0:
					{expression(out cf1.Value); 
					cfi = new SQLCaseFunctionItem(SQLContext); cf1.Add(cfi);
					Get(); 
					expression(out cfi.Test); 
					Get(); 
					expression(out cfi.Result); 
					while (GetWayNode().Data == 1)
					{cfi = new SQLCaseFunctionItem(SQLContext); cf1.Add(cfi);
						Get();
						expression(out cfi.Test);
						Get(); 
						expression(out cfi.Result);
					}
					break;}
				case 1:
					{cfi = new SQLCaseFunctionItem(SQLContext); cf1.Add(cfi);
					Get(); 
					expressionLogical(out cfi.Test);
					Get();
					expression(out cfi.Result);
					while (GetWayNode().Data == 1)
					{cfi = new SQLCaseFunctionItem(SQLContext); cf1.Add(cfi);
						Get();
						expressionLogical(out cfi.Test);
						Get();
						expression(out cfi.Result);
				}
					break;}
				default: throw new Exception("Inadmissible value.");			}
			if (GetWayNode().Data == 1)
			{Get(); 
				expression(out cf1.ElseExpression); 
			}
			Get();
		}
		
		/// <summary>
		/// Consumes tokens 74 and 26, parses the expression, consumes token 36, parses the target
		/// type and consumes token 27.
		/// </summary>
		public void castFunction(out SQLExpressionItem ei)
		{SQLExpressionCast ce = new SQLExpressionCast(SQLContext); ei=ce; 
			Get();
			Get();
			expression(out ce.LExpression);Get(); SQLType(out ce.CastToType);
			Get();
		}
		/// <summary>
		/// A user type is just a qualified name wrapped in SQLTypeUser.
		/// </summary>
		public void SQLTypeUser(out SQLType t)
		{t = new SQLTypeUser(SQLContext);qualifiedName(out ((SQLTypeUser)t).TypeName);}
		/// <summary>
		/// Reverse-insert like dbObject: every loop pass parses one qualifier and consumes its
		/// token 75. For a, b, c the list ends as [c, b, a].
		/// </summary>
		public void qualifiedName(out SQLQualifiedName qn)
		{qn = new SQLQualifiedName(SQLContext);
			AstTokenIdentifier temp;			while (GetWayNode().Data == 1){
				identifier(out temp); Get(); qn.Insert(0, temp);
			}
			identifier(out temp); qn.Insert(0, temp);		}
		/// <summary>
		/// Reads Alt29's index. The standard case collects keywords, symbols and numbers into one
		/// AstNodeWithList that becomes Tokens, and the nested switches follow Alt30 and then
		/// Alt31, Alt32 or Alt34.
		/// </summary>
		public void SQLType(out SQLType st)
		{SQLTypeStandard sst; AstNodeWithList list;
			switch (GetWayNode().Data) {
				case 0:
					{ this.SQLTypeUser(out st);
					break;}
				case 1:
					{sst = new SQLTypeStandard(SQLContext); 
						list = new AstNodeWithList(SQLContext); 
						sst.Tokens = list;
						st = sst; 
					switch (GetWayNode().Data) {
				case 0: {
				switch (GetWayNode().Data) {
				case 0:	{Get(); list.AddKeyword("Int");	break;}
				case 1:	{Get(); list.AddKeyword("Integer");	break;}
				case 2:	{Get(); list.AddKeyword("SmallInt");	break;}
				case 3:	{Get(); list.AddKeyword("Real");	break;}
				// Two Get() calls consume tokens 66 and 67, which form one type made of two
				// keywords.
				case 4:	{Get();Get(); list.AddKeyword("Double"); list.AddKeyword("Precision", true); break;}
				default: throw new Exception("Inadmissible value.");						}
					break;}
				case 1:{
				switch (GetWayNode().Data) {
				case 0:	
				{
					switch (GetWayNode().Data) {
				case 0:	{Get(); list.AddKeyword("Char"); break;}
				case 1:	{Get(); list.AddKeyword("Character"); break;}
				default: throw new Exception("Inadmissible value.");						}
										break;}
				case 1:	{Get(); list.AddKeyword("Bit");		break;}
				default: throw new Exception("Inadmissible value.");						}
			// Reads Opt35's node. The two Get() calls consume 26 and the number, so t.val holds
			// the size, and the last Get() consumes 27.
			if (GetWayNode().Data == 1){
				Get(); Get(); list.AddSymbol("(");
							list.AddNumber(t.val);	list.AddSymbol(")");
							Get();}
					break;}
				case 2: {					
					switch (GetWayNode().Data) {
				case 0:	{Get(); list.AddKeyword("Decimal");	break;}
				case 1:	{Get(); list.AddKeyword("Dec");	break;}
				case 2:	{Get(); list.AddKeyword("Numeric"); break;}
				default: throw new Exception("Inadmissible value.");						}
					// Reads Opt36's node. After Get() for 26 and the number, the inner if reads
					// Opt37's node for token 19 and a second number, and ")" is added before 27 is
					// consumed.
					if (GetWayNode().Data == 1){
				Get(); Get(); list.AddSymbol("(");
				list.AddNumber(t.val);
				if (GetWayNode().Data == 1){
					Get();Get(); list.AddSymbol(",");
					list.AddNumber(t.val);}
				list.AddSymbol(")");
				Get();
			}
					break;}
				default: throw new Exception("Inadmissible value.");		}
					break;}
				default: throw new Exception("Inadmissible value.");			}
		}
		
		/// <summary>
		/// Each of the 57 cases matches one Alt35 index and only consumes that token, so any index
		/// outside 0 to 56 throws.
		/// </summary>
		public void keywordAsIdentifier()
		{switch (GetWayNode().Data) {
				case 0: {Get(); break;}
				case 1: {Get(); break;}
				case 2: {Get(); break;}
				case 3: {Get(); break;}
				case 4: {Get(); break;}
				case 5: {Get(); break;}
				case 6: {Get(); break;}
				case 7: {Get(); break;}
				case 8: {Get(); break;}
				case 9: {Get(); break;}
				case 10: {Get(); break;}
				case 11: {Get(); break;}
				case 12: {Get(); break;}
				case 13: {Get(); break;}
				case 14: {Get(); break;}
				case 15: {Get(); break;}
				case 16: {Get(); break;}
				case 17: {Get(); break;}
				case 18: {Get(); break;}
				case 19: {Get(); break;}
				case 20: {Get(); break;}
				case 21: {Get(); break;}
				case 22: {Get(); break;}
				case 23: {Get(); break;}
				case 24: {Get(); break;}
				case 25: {Get(); break;}
				case 26: {Get(); break;}
				case 27: {Get(); break;}
				case 28: {Get(); break;}
				case 29: {Get(); break;}
				case 30: {Get(); break;}
				case 31: {Get(); break;}
				case 32: {Get(); break;}
				case 33: {Get(); break;}
				case 34: {Get(); break;}
				case 35: {Get(); break;}
				case 36: {Get(); break;}
				case 37: {Get(); break;}
				case 38: {Get(); break;}
				case 39: {Get(); break;}
				case 40: {Get(); break;}
				case 41: {Get(); break;}
				case 42: {Get(); break;}
				case 43: {Get(); break;}
				case 44: {Get(); break;}
				case 45: {Get(); break;}
				case 46: {Get(); break;}
				case 47: {Get(); break;}
				case 48: {Get(); break;}
				case 49: {Get(); break;}
				case 50: {Get(); break;}
				case 51: {Get(); break;}
				case 52: {Get(); break;}
				case 53: {Get(); break;}
				case 54: {Get(); break;}
				case 55: {Get(); break;}
				case 56: {Get(); break;}
				default: throw new Exception("Inadmissible value.");			}
		}

		/// <summary>
		/// Each public entry point is a pair. The WayCalc override marks the decisions for one
		/// rule, and the matching Parse method reads those marks back, so for the same input the
		/// WayCalc call has to come first.
		/// </summary>
		public override void ParseSelectWayCalc(WayPointList ways){selectStatementWayCalc(ways); }
		/// <summary>
		/// Builds and returns a statement without the trailing token that SQL89 also handles.
		/// </summary>
		public override SQLSelectStatement ParseSelect(){SQLSelectStatement ret; selectStatement(out ret); return ret;	}
		
		public override void ParseSubQueryWayCalc(WayPointList ways){subSelectStatementWayCalc(ways); }
		public override SQLSubSelectStatement ParseSubQuery(){SQLSubSelectStatement ret; subSelectStatement(out ret); return ret;	}
		
		public override void ParseObjectNameWayCalc(WayPointList ways){dbObjectWayCalc(ways); }
		/// <summary>
		/// Returns the object name parts in the reverse order built by dbObject.
		/// </summary>
		public override SQLDatabaseObject ParseObjectName(){SQLDatabaseObject ret; dbObject(out ret); return ret;	}
		
		public override void ParseExpressionWayCalc(WayPointList ways){expressionWayCalc(ways); }
		/// <summary>
		/// Parses from the additive level, so it accepts no AND or OR chain; ParseLogicalExpression
		/// covers those.
		/// </summary>
		public override SQLExpressionItem ParseExpression(){SQLExpressionItem ret; expression(out ret); return ret;	}
		
		public override void ParseSelectItemWayCalc(WayPointList ways){selectItemWayCalc(ways); }
		public override SQLSelectItem ParseSelectItem(){SQLSelectItem ret; selectItem(out ret); return ret;	}
		
		public override void ParseLogicalExpressionWayCalc(WayPointList ways){expressionLogicalWayCalc(ways); }
		public override SQLExpressionItem ParseLogicalExpression(){SQLExpressionItem ret; expressionLogical(out ret); return ret;	}
		
		public override void ParseFromSourceWayCalc(WayPointList ways) { subTableSourceWayCalc(ways); }
		/// <summary>
		/// Parses a single table source, without further sources after token 19.
		/// </summary>
		public override SQLFromSource ParseFromSource() { SQLFromSource ret; subTableSource(out ret); return ret; }
		
		public override void ParseIdentifierWayCalc(WayPointList ways) { identifierWayCalc(ways); }
		public override AstTokenIdentifier ParseIdentifier() { AstTokenIdentifier ret; identifier(out ret); return ret; }
		#endregion
	}
}
