/*
 * Helper rules of the PostgreSQL parser that push a set of parse positions (a WayPointList named
 * ends) through optional groups (Opt*), choices between alternatives (Alt*) and repetitions
 * (Iter*). Each method reads ends on entry, extends or forks the positions according to the
 * lookahead token numbers, and leaves the surviving positions in ends for the caller's next step.
 * At each fork AddWayNode records the index of the branch taken: in Opt and Iter methods 0 marks
 * skipping or leaving and 1 marks entering, and in Alt methods the index is the branch's position.
 * Working lists come from Helpers.WayPointListCache and go back in finally blocks. Several methods
 * call one another, such as Opt52 → Opt53 → Opt54 → Alt66, and Alt74 → Alt75 and Iter27 → Alt76.
 */
#pragma warning disable 1591

namespace CyviNix.SyveVio 
{

	
	/// <summary>
	/// PostgreSQL parser.
	/// </summary>
	internal partial class PostgreSQLParser : BaseParser
	{
		/// <summary>
		/// Optional group: the skip path and the entered path are computed separately and then
		/// merged. saveEnds keeps a snapshot of the incoming positions for the skip path. ends then
		/// walks Opt53, Alt68 and token 86, and both sets end up in ends.
		/// </summary>
		protected void Opt52(WayPointList ends) {
			// No live positions means nothing to extend; returning here also avoids taking a list
			// from the cache.
			if(ends.Count==0) {
				return;
			}
			// The pooled list must be returned in the finally below, even when Expect or a nested
			// rule throws.
			WayPointList saveEnds = Helpers.WayPointListCache.Get();
			try {				
				// The snapshot is taken before ends is changed by the entered branch, so the skip
				// path starts from the same positions.
				saveEnds.CopyFrom(ends);	
	
				// The skip check uses the identifier set that Alt68's first branch uses, without
				// token 86. The skipped positions are tagged with way node 0.
				if(CheckLAToken(saveEnds, new int[]{204,211,170,18,188,205,196,202,176,191,200,199,186,195,167,212,201,175,194,206,203,168,190,209,183,20,171,181,173,192,180,187,1,207,185,2,215,213,214,169,17,177,174,21,197,184,210,189,198,178,208,193,19,182,172,179,166}))
				AddWayNode(saveEnds, 0);

				// This entry set is Alt68's two branch sets combined (the identifier set plus 86).
				// Entered positions are tagged with way node 1.
				if(CheckLAToken(ends, new int[]{204,211,170,18,188,205,196,202,176,191,200,199,186,195,167,212,201,175,194,206,203,168,190,209,183,20,171,181,173,192,180,187,1,207,185,2,215,213,214,169,17,177,174,21,197,184,86,210,189,198,178,208,193,19,182,172,179,166})) {
					AddWayNode(ends, 1);
					Opt53(ends);
					Alt68(ends);				
				Expect(ends, 86);
				}

				// The result is the union of the entered and skipped positions, so the caller sees
				// both ways.
				ends.AddFrom(saveEnds);
			} finally {
				Helpers.WayPointListCache.Put(saveEnds);
			}
		}
		
		/// <summary>
		/// Same shape as Opt52, one level deeper: an optional nested group, then Alt67, then token
		/// 86. Unlike Opt52, the skip check here includes 86.
		/// </summary>
		protected void Opt53(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList saveEnds = Helpers.WayPointListCache.Get();
			try {				
				saveEnds.CopyFrom(ends);	
	
				if(CheckLAToken(saveEnds, new int[]{204,211,170,18,188,205,196,202,176,191,200,199,186,195,167,212,201,175,194,206,203,168,190,209,183,20,171,181,173,192,180,187,1,207,185,2,215,213,214,169,17,177,174,21,197,184,86,210,189,198,178,208,193,19,182,172,179,166}))
				AddWayNode(saveEnds, 0);

				if(CheckLAToken(ends, new int[]{204,211,170,18,188,205,196,202,176,191,200,199,186,195,167,212,201,175,194,206,203,168,190,209,183,20,171,181,173,192,180,187,1,207,185,2,215,213,214,169,17,177,174,21,197,184,86,210,189,198,178,208,193,19,182,172,179,166})) {
					AddWayNode(ends, 1);
					Opt54(ends);
					Alt67(ends);				
				Expect(ends, 86);
				}

				ends.AddFrom(saveEnds);
			} finally {
				Helpers.WayPointListCache.Put(saveEnds);
			}
		}
		
		/// <summary>
		/// The innermost optional group of the Opt52 chain. Alt66 is the only step inside it,
		/// followed by token 86.
		/// </summary>
		protected void Opt54(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList saveEnds = Helpers.WayPointListCache.Get();
			try {				
				saveEnds.CopyFrom(ends);	
	
				if(CheckLAToken(saveEnds, new int[]{204,211,170,18,188,205,196,202,176,191,200,199,186,195,167,212,201,175,194,206,203,168,190,209,183,20,171,181,173,192,180,187,1,207,185,2,215,213,214,169,17,177,174,21,197,184,86,210,189,198,178,208,193,19,182,172,179,166}))
				AddWayNode(saveEnds, 0);

				if(CheckLAToken(ends, new int[]{204,211,170,18,188,205,196,202,176,191,200,199,186,195,167,212,201,175,194,206,203,168,190,209,183,20,171,181,173,192,180,187,1,207,185,2,215,213,214,169,17,177,174,21,197,184,86,210,189,198,178,208,193,19,182,172,179,166})) {
					AddWayNode(ends, 1);
					Alt66(ends);				
				Expect(ends, 86);
				}

				ends.AddFrom(saveEnds);
			} finally {
				Helpers.WayPointListCache.Put(saveEnds);
			}
		}
		
		/// <summary>
		/// Choice between an identifier (branch 0) and token 86 (branch 1). Every branch whose
		/// lookahead matches is explored, not just the first one. The results of all matching
		/// branches are gathered in destEnds.
		/// </summary>
		protected void Alt66(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				// The incoming positions are parked in sourceEnds so that each branch can start
				// again from them.
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					// ends is reset from sourceEnds before every branch, so changes made by an
					// earlier branch do not leak into the next one.
					ends.CopyFrom(sourceEnds);
					// This set does not contain 86, so for a given lookahead only one of the two
					// branches can match.
					if(CheckLAToken(ends, new int[]{204,211,170,18,188,205,196,202,176,191,200,199,186,195,167,212,201,175,194,206,203,168,190,209,183,20,171,181,173,192,180,187,1,207,185,2,215,213,214,169,17,177,174,21,197,184,210,189,198,178,208,193,19,182,172,179,166}))
					{
						AddWayNode(ends, 0);

						identifierWayCalc(ends);

						// Positions that finish this branch are added to the shared result before
						// ends is reset for the next branch.
						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{86}))
					{
						AddWayNode(ends, 1);

						destEnds.AddFrom(ends);
					}
					// ends is replaced by the union that destEnds collected; positions that
					// matched neither branch do not appear in it.
					ends.MoveFrom(destEnds);
				} finally {
					// destEnds is returned before sourceEnds because it was taken last in the
					// nested try blocks.
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// The body is identical to Alt66; Opt53 uses it between its nested group and token 86.
		/// </summary>
		protected void Alt67(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{204,211,170,18,188,205,196,202,176,191,200,199,186,195,167,212,201,175,194,206,203,168,190,209,183,20,171,181,173,192,180,187,1,207,185,2,215,213,214,169,17,177,174,21,197,184,210,189,198,178,208,193,19,182,172,179,166}))
					{
						AddWayNode(ends, 0);

						identifierWayCalc(ends);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{86}))
					{
						AddWayNode(ends, 1);

						destEnds.AddFrom(ends);
					}
					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// The body is identical to Alt66; Opt52 uses it.
		/// </summary>
		protected void Alt68(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{204,211,170,18,188,205,196,202,176,191,200,199,186,195,167,212,201,175,194,206,203,168,190,209,183,20,171,181,173,192,180,187,1,207,185,2,215,213,214,169,17,177,174,21,197,184,210,189,198,178,208,193,19,182,172,179,166}))
					{
						AddWayNode(ends, 0);

						identifierWayCalc(ends);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{86}))
					{
						AddWayNode(ends, 1);

						destEnds.AddFrom(ends);
					}
					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// Choice between token 51 (branch 0) and an optional Opt55 prefix followed by
		/// functionParametersListWayCalc (branch 1). The branch 1 set also contains 51, so a
		/// lookahead of 51 sends positions down both branches and the result holds both.
		/// </summary>
		protected void Alt69(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{51}))
					{
						AddWayNode(ends, 0);

						Expect(ends, 51);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					// This set contains 39 and 49, which only Opt55's entered branch consumes, and
					// 41, which also appears in Opt55's skip set.
					if(CheckLAToken(ends, new int[]{10,194,147,190,209,169,177,18,66,67,184,191,1,77,189,76,171,166,86,83,89,17,23,160,49,212,8,205,181,172,179,21,6,40,199,159,203,196,201,213,165,11,176,4,13,210,92,15,180,20,94,178,193,19,3,186,207,2,24,200,182,72,195,79,175,174,88,75,198,41,197,187,214,173,78,7,22,188,95,202,73,39,183,93,9,71,167,65,16,211,215,170,85,51,97,185,96,192,204,168,206,12,208,5,14,87,90}))
					{
						AddWayNode(ends, 1);

						Opt55(ends);

						functionParametersListWayCalc(ends);

						destEnds.AddFrom(ends);
					}

					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// Optional 39-or-49 prefix. The skip check uses Alt69's branch 1 set with 39 and 49
		/// removed, and the entry check is exactly {39,49}. Both checks can never succeed for the
		/// same lookahead.
		/// </summary>
		protected void Opt55(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
				WayPointList saveEnds = Helpers.WayPointListCache.Get();
			try {
				saveEnds.CopyFrom(ends);	
	
				if(CheckLAToken(saveEnds, new int[]{10,194,147,190,209,169,177,18,66,67,184,191,1,77,189,76,171,166,86,83,89,17,23,160,212,8,205,181,172,179,21,6,40,199,159,203,196,201,213,165,11,176,4,13,210,92,15,180,20,94,178,193,19,3,186,207,2,24,200,182,72,195,79,175,174,88,75,198,41,197,187,214,173,78,7,22,188,95,202,73,183,93,9,71,167,65,16,211,215,170,85,51,97,185,96,192,204,168,206,12,208,5,14,87,90}))
				AddWayNode(saveEnds, 0);

				if(CheckLAToken(ends, new int[]{39,49}))
				{
					AddWayNode(ends, 1);

					// Alt70 consumes whichever of the two tokens is present.
					Alt70(ends);

				}

				ends.AddFrom(saveEnds);
			} finally {
				Helpers.WayPointListCache.Put(saveEnds);
			}
		}
		
		/// <summary>
		/// Choice between single token 39 (branch 0) and token 49 (branch 1).
		/// </summary>
		protected void Alt70(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{39}))
					{
						AddWayNode(ends, 0);

						Expect(ends, 39);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{49}))
					{
						AddWayNode(ends, 1);

						Expect(ends, 49);

						destEnds.AddFrom(ends);
					}
					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// Optional expression. The skip check is {161}, which is not in the expression set, and
		/// the entered branch runs expressionWayCalc.
		/// </summary>
		protected void Opt56(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList saveEnds = Helpers.WayPointListCache.Get();
			try {				
				saveEnds.CopyFrom(ends);	
	
				// 161 is the token that starts each round of Iter26.
				if(CheckLAToken(saveEnds, new int[]{161}))
				AddWayNode(saveEnds, 0);

				if(CheckLAToken(ends, new int[]{10,194,147,190,209,169,177,18,66,67,184,191,1,77,189,76,171,166,86,83,89,17,23,160,212,8,205,181,172,179,21,6,40,199,159,203,196,201,213,165,11,176,4,13,210,92,15,180,20,94,178,193,19,3,186,207,2,24,200,182,72,195,79,175,174,88,75,198,197,187,214,173,78,7,22,188,95,202,73,183,93,9,71,167,65,16,211,215,170,85,51,97,185,96,192,204,168,206,12,208,5,14,87,90}))
				{
					AddWayNode(ends, 1);

					expressionWayCalc(ends);
				}

				ends.AddFrom(saveEnds);
			} finally {
				Helpers.WayPointListCache.Put(saveEnds);
			}
		}
		
		/// <summary>
		/// Repetition: each round is token 161, an expression, token 162 and another expression.
		/// saveEnds starts as the zero-round exit and gathers every later exit, and the final
		/// result is all exit positions.
		/// </summary>
		protected void Iter26(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList saveEnds = Helpers.WayPointListCache.Get();
			try {				
				saveEnds.CopyFrom(ends);	
	
				// The exit check allows 164 or 163 to follow; 163 is what Opt57 enters on.
				if(CheckLAToken(saveEnds, new int[]{164,163}))
				AddWayNode(saveEnds, 0);

				// The loop only stops once ends holds no positions. Ending therefore depends on
				// CheckLAToken or the calls in the body dropping the positions that cannot start
				// another round.
				do {
					if(CheckLAToken(ends, new int[]{161})) {
					AddWayNode(ends, 1);
					Expect(ends, 161);
					expressionWayCalc(ends);
					Expect(ends, 162);
					expressionWayCalc(ends);

					// After each finished round, a copy of the positions is added to the exits and
					// tagged 0. After two rounds, for example, saveEnds holds the zero-, one- and
					// two-round exits.
					ListAddWithWayNode(saveEnds, ends, 0);
				}
				} while(ends.Count!=0);
				// The collected exits become the result, replacing the (now empty) ends.
				ends.MoveFrom(saveEnds);
			} finally {
				Helpers.WayPointListCache.Put(saveEnds);
			}
		}
		
		/// <summary>
		/// Optional token 163 followed by an expression, skipped when 164 follows. The 1/0 tags
		/// mark the entered and skipped ways.
		/// </summary>
		protected void Opt57(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList saveEnds = Helpers.WayPointListCache.Get();
			try {				
				saveEnds.CopyFrom(ends);	
	
				if(CheckLAToken(saveEnds, new int[]{164}))
				AddWayNode(saveEnds, 0);

				if(CheckLAToken(ends, new int[]{163}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 163);
					expressionWayCalc(ends);
				}

				ends.AddFrom(saveEnds);
			} finally {
				Helpers.WayPointListCache.Put(saveEnds);
			}
		}
		
		/// <summary>
		/// Choice between single token 54 (branch 0) and token 30 (branch 1).
		/// </summary>
		protected void Alt71(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{54}))
					{
						AddWayNode(ends, 0);

						Expect(ends, 54);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{30}))
					{
						AddWayNode(ends, 1);

						Expect(ends, 30);

						destEnds.AddFrom(ends);
					}
					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// Optional group entered on 30 or 91: Alt72 consumes that token, then an expression
		/// follows. The skip check is token 41.
		/// </summary>
		protected void Opt58(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList saveEnds = Helpers.WayPointListCache.Get();
			try {				
				saveEnds.CopyFrom(ends);	
	
				if(CheckLAToken(saveEnds, new int[]{41}))
				AddWayNode(saveEnds, 0);

				// {30,91} is exactly the union of Alt72's two branch sets, so every entered
				// position can continue in Alt72.
				if(CheckLAToken(ends, new int[]{30,91}))
				{
					AddWayNode(ends, 1);

					Alt72(ends);
					
					expressionWayCalc(ends);
				}

				ends.AddFrom(saveEnds);
			} finally {
				Helpers.WayPointListCache.Put(saveEnds);
			}
		}
		
		/// <summary>
		/// Choice between token 91 (branch 0) and token 30 (branch 1), tagged in that order.
		/// </summary>
		protected void Alt72(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{91}))
					{
						AddWayNode(ends, 0);

						Expect(ends, 91);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{30}))
					{
						AddWayNode(ends, 1);

						Expect(ends, 30);

						destEnds.AddFrom(ends);
					}
					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// Choice between extractExpressionWayCalc, entered on 97, and lengthExpressionWayCalc,
		/// entered on 93–96. The two sets do not overlap, so each position follows one branch.
		/// </summary>
		protected void Alt73(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{97}))
					{
						AddWayNode(ends, 0);

						extractExpressionWayCalc(ends);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{96,94,95,93}))
					{
						AddWayNode(ends, 1);

						lengthExpressionWayCalc(ends);

						destEnds.AddFrom(ends);
					}

					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// Choice between two bracketed forms. Branch 0 is 82, one element (Alt75), more elements
		/// (Iter27), then 84. Branch 1 is 40, a sub-select, then 41.
		/// </summary>
		protected void Alt74(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{82}))
					{
						AddWayNode(ends, 0);

						Expect(ends, 82);

						Alt75(ends);

						Iter27(ends);

						Expect(ends, 84);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{40}))
					{
						AddWayNode(ends, 1);

						Expect(ends, 40);

						subSelectStatementWayCalc(ends);

						Expect(ends, 41);

						destEnds.AddFrom(ends);
					}
					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// Single element: an expression (branch 0) or a nested construct starting with 82 (branch
		/// 1). The expression set does not contain 82, so the branches never overlap.
		/// </summary>
		protected void Alt75(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{10,194,147,190,209,169,177,18,66,67,184,191,1,77,189,76,171,166,86,83,89,17,23,160,212,8,205,181,172,179,21,6,40,199,159,203,196,201,213,165,11,176,4,13,210,92,15,180,20,94,178,193,19,3,186,207,2,24,200,182,72,195,79,175,174,88,75,198,197,187,214,173,78,7,22,188,95,202,73,183,93,9,71,167,65,16,211,215,170,85,51,97,185,96,192,204,168,206,12,208,5,14,87,90}))
					{
						AddWayNode(ends, 0);

						expressionWayCalc(ends);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{82}))
					{
						AddWayNode(ends, 1);

						arrayConstructorInternalWayCalc(ends);

						destEnds.AddFrom(ends);
					}

					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// Repetition of "30 element" after the first element. The exit is tagged when 84 follows,
		/// which matches the closing token Alt74 expects next.
		/// </summary>
		protected void Iter27(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
				WayPointList saveEnds = Helpers.WayPointListCache.Get();
			try {
				saveEnds.CopyFrom(ends);	
	
				if(CheckLAToken(saveEnds, new int[]{84}))
				AddWayNode(saveEnds, 0);

				do {
					if(CheckLAToken(ends, new int[]{30}))
				{
					AddWayNode(ends, 1);

					Expect(ends, 30);

					Alt76(ends);
					
					// Positions that finish a round are added to the exits, tagged 0, before the
					// loop tests whether another 30 follows.
					ListAddWithWayNode(saveEnds, ends, 0);
				}
				} while(ends.Count!=0);
				ends.MoveFrom(saveEnds);
			} finally {
				Helpers.WayPointListCache.Put(saveEnds);
			}
		}
		
		/// <summary>
		/// The body is identical to Alt75; Iter27 uses it for each repeated element.
		/// </summary>
		protected void Alt76(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{10,194,147,190,209,169,177,18,66,67,184,191,1,77,189,76,171,166,86,83,89,17,23,160,212,8,205,181,172,179,21,6,40,199,159,203,196,201,213,165,11,176,4,13,210,92,15,180,20,94,178,193,19,3,186,207,2,24,200,182,72,195,79,175,174,88,75,198,197,187,214,173,78,7,22,188,95,202,73,183,93,9,71,167,65,16,211,215,170,85,51,97,185,96,192,204,168,206,12,208,5,14,87,90}))
					{
						AddWayNode(ends, 0);

						expressionWayCalc(ends);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{82}))
					{
						AddWayNode(ends, 1);

						arrayConstructorInternalWayCalc(ends);

						destEnds.AddFrom(ends);
					}

					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// The body is identical to Alt75 and Alt76.
		/// </summary>
		protected void Alt77(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{10,194,147,190,209,169,177,18,66,67,184,191,1,77,189,76,171,166,86,83,89,17,23,160,212,8,205,181,172,179,21,6,40,199,159,203,196,201,213,165,11,176,4,13,210,92,15,180,20,94,178,193,19,3,186,207,2,24,200,182,72,195,79,175,174,88,75,198,197,187,214,173,78,7,22,188,95,202,73,183,93,9,71,167,65,16,211,215,170,85,51,97,185,96,192,204,168,206,12,208,5,14,87,90}))
					{
						AddWayNode(ends, 0);

						expressionWayCalc(ends);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{82}))
					{
						AddWayNode(ends, 1);

						arrayConstructorInternalWayCalc(ends);

						destEnds.AddFrom(ends);
					}

					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// The body is identical to Iter27, except that each repeated element goes through Alt78.
		/// </summary>
		protected void Iter28(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
				WayPointList saveEnds = Helpers.WayPointListCache.Get();
			try {
				saveEnds.CopyFrom(ends);	
	
				if(CheckLAToken(saveEnds, new int[]{84}))
				AddWayNode(saveEnds, 0);

				do {
					if(CheckLAToken(ends, new int[]{30}))
				{
					AddWayNode(ends, 1);

					Expect(ends, 30);

					Alt78(ends);
					
					ListAddWithWayNode(saveEnds, ends, 0);
				}
				} while(ends.Count!=0);
				ends.MoveFrom(saveEnds);
			} finally {
				Helpers.WayPointListCache.Put(saveEnds);
			}
		}
		
		/// <summary>
		/// The body is identical to Alt75; Iter28 uses it.
		/// </summary>
		protected void Alt78(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{10,194,147,190,209,169,177,18,66,67,184,191,1,77,189,76,171,166,86,83,89,17,23,160,212,8,205,181,172,179,21,6,40,199,159,203,196,201,213,165,11,176,4,13,210,92,15,180,20,94,178,193,19,3,186,207,2,24,200,182,72,195,79,175,174,88,75,198,197,187,214,173,78,7,22,188,95,202,73,183,93,9,71,167,65,16,211,215,170,85,51,97,185,96,192,204,168,206,12,208,5,14,87,90}))
					{
						AddWayNode(ends, 0);

						expressionWayCalc(ends);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{82}))
					{
						AddWayNode(ends, 1);

						arrayConstructorInternalWayCalc(ends);

						destEnds.AddFrom(ends);
					}

					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// Four-way choice on single tokens 93, 94, 95 and 96, tagged 0 to 3 in that order. For
		/// example, a lookahead of 95 fails the first two checks and gets way node 2, and only that
		/// position reaches destEnds.
		/// </summary>
		protected void Alt79(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{93}))
					{
						AddWayNode(ends, 0);

						Expect(ends, 93);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{94}))
					{
						AddWayNode(ends, 1);

						Expect(ends, 94);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{95}))
					{
						AddWayNode(ends, 2);

						Expect(ends, 95);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{96}))
					{
						AddWayNode(ends, 3);

						Expect(ends, 96);

						destEnds.AddFrom(ends);
					}

					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// Choice between datetimeFieldWayCalc (tokens 100–105) and timeZoneFieldWayCalc (98 or
		/// 99). The branch 0 set is Alt81's two branch sets combined, and the branch 1 set is
		/// Alt82's two tokens.
		/// </summary>
		protected void Alt80(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{102,101,105,103,104,100}))
					{
						AddWayNode(ends, 0);

						datetimeFieldWayCalc(ends);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{99,98}))
					{
						AddWayNode(ends, 1);

						timeZoneFieldWayCalc(ends);

						destEnds.AddFrom(ends);
					}

					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// Choice between nonSecondDatetimeFieldWayCalc (101–105) and token 100 alone. Together
		/// they cover the same tokens as Alt80's branch 0.
		/// </summary>
		protected void Alt81(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{102,101,105,103,104}))
					{
						AddWayNode(ends, 0);

						nonSecondDatetimeFieldWayCalc(ends);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{100}))
					{
						AddWayNode(ends, 1);

						Expect(ends, 100);

						destEnds.AddFrom(ends);
					}

					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
		/// <summary>
		/// Choice between token 98 (branch 0) and token 99 (branch 1), the two tokens that Alt80's
		/// branch 1 enters on.
		/// </summary>
		protected void Alt82(WayPointList ends) {
			if(ends.Count==0) {
				return;
			}
			WayPointList sourceEnds = Helpers.WayPointListCache.Get();
			try {
				sourceEnds.MoveFrom(ends);
				WayPointList destEnds = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{98}))
					{
						AddWayNode(ends, 0);

						Expect(ends, 98);

						destEnds.AddFrom(ends);
					}
					ends.CopyFrom(sourceEnds);
					if(CheckLAToken(ends, new int[]{99}))
					{
						AddWayNode(ends, 1);

						Expect(ends, 99);

						destEnds.AddFrom(ends);
					}

					ends.MoveFrom(destEnds);
				} finally {
					Helpers.WayPointListCache.Put(destEnds);
				}
			} finally {
				Helpers.WayPointListCache.Put(sourceEnds);
			}
		}
		
	}
}
