/*
 * Operator, operand, literal and short identifier-list rules for a parser that carries a set of
 * live parse states (a WayPointList) through each rule rather than a single position. Each method
 * takes that set and returns at once if it is empty. Otherwise it leaves in the set the states
 * reachable after the rule. Three shapes recur. Optional parts parse a copy as the skip path and
 * merge it back. Choices re-run each alternative from a saved copy and union what they produce.
 * Operator chains loop while states remain and gather each round into an accumulator. AddWayNode
 * tags the branch a path took, and scratch lists come from Helpers.WayPointListCache and go back
 * to it in finally blocks.
 */
using System.Runtime;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlGrammarParser : BaseParser
{
	/// <summary>
	/// Optional token 45. The skip path is a copy of the incoming states, tagged as branch 0 when
	/// the lookahead is 17. The take path tags branch 1 on the original list and consumes 45. Both
	/// sets end up in list.
	/// </summary>
	protected void ParseOptionalQualifierPair(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		// Pooled scratch list; it must not be touched after the Put in the finally block, which
		// also runs if the check or Expect throws.
		WayPointList skipped = Helpers.WayPointListCache.Get();
		try {
			skipped.CopyFrom(list);
			/* 0 */
			if (CheckLAToken(skipped, new int[] {17})) {
				AddWayNode(skipped, 0);
			}
			/* 1 */
			if (CheckLAToken(list, new int[] {45})) {
				AddWayNode(list, 1);
				Expect(list, 45);
			}
			// Merged whatever the check on skipped returned, since that check only decides whether
			// the skip is tagged; the skip path therefore stays alive next to any path that
			// consumed 45.
			list.AddFrom(skipped);
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(skipped);
		}
	}
	/// <summary>
	/// Same shape as ParseOptionalQualifierPair, except that the skip path is tagged only when the
	/// lookahead is 18 instead of 17.
	/// </summary>
	protected void ParseOptionalQualifierPairAlt(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList skipped = Helpers.WayPointListCache.Get();
		try {
			skipped.CopyFrom(list);
			/* 0 */
			if (CheckLAToken(skipped, new int[] {18})) {
				AddWayNode(skipped, 0);
			}
			/* 1 */
			if (CheckLAToken(list, new int[] {45})) {
				AddWayNode(list, 1);
				Expect(list, 45);
			}
			list.AddFrom(skipped);
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(skipped);
		}
	}
	/// <summary>
	/// Choice between a factor (branch 0, lookahead 35 or 31) and a qualified name (branch 1).
	/// Token 31 is in both sets, so when it is next, both alternatives run from the same saved
	/// states and both outcomes are kept rather than one being picked.
	/// </summary>
	protected void ParseOperandOrGroupAlternatives(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList saved = Helpers.WayPointListCache.Get();
		try {
			// saved takes the incoming states so that each alternative can start from an identical
			// copy, while list is reused as the working set for every attempt.
			saved.MoveFrom(list);
			WayPointList results = Helpers.WayPointListCache.Get();
			try {
			// Each alternative starts with CopyFrom(saved); without it, an alternative would start
			// from whatever the previous one had left in list.
			list.CopyFrom(saved);
			/* 0 */
				if (CheckLAToken(list, new int[] {35, 31})) {
					AddWayNode(list, 0);
					ParseWayPointFactor(list);
			// Only alternatives whose lookahead check passed add to results, which is a union and
			// can hold paths from several branches at once.
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 1 */
				if (CheckLAToken(list, new int[] {111, 121, 123, 140, 126, 49, 122, 98, 65, 59, 13, 131, 112, 97, 68, 46, 110, 141, 47, 86, 12, 3, 120, 115, 100, 124, 61, 135, 6, 113, 11, 139, 101, 129, 103, 63, 62, 117, 5, 8, 125, 134, 118, 119, 95, 99, 133, 108, 2, 54, 14, 91, 31, 106, 96, 90, 114, 137, 9, 88, 69, 60, 104, 132, 109, 7, 136, 138, 4, 127, 128, 116, 130, 94, 55, 15, 105, 92, 93, 10, 107, 102, 67, 89})) {
					AddWayNode(list, 1);
					ParseQualifiedName(list);
			results.AddFrom(list);
				}
			// list is refilled from results, so what goes forward is only what the matching
			// alternatives produced.
			list.MoveFrom(results);
			} // END TRY
			finally {
				// Released before saved, in reverse order of the two Get calls, each in its own
				// finally so neither leaks if parsing throws.
				Helpers.WayPointListCache.Put(results);
			}
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Nine single-token alternatives, 39 and then 142 through 149, tagged 0 to 8 in that order; no
	/// token appears in two of the sets, so each alternative is selected by its own token.
	/// </summary>
	protected void ParseUnaryOperatorAlternatives(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList saved = Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			WayPointList results = Helpers.WayPointListCache.Get();
			try {
			list.CopyFrom(saved);
			/* 0 */
				if (CheckLAToken(list, new int[] {39})) {
					AddWayNode(list, 0);
					Expect(list, 39);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 1 */
				if (CheckLAToken(list, new int[] {142})) {
					AddWayNode(list, 1);
					Expect(list, 142);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 2 */
				if (CheckLAToken(list, new int[] {143})) {
					AddWayNode(list, 2);
					Expect(list, 143);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 3 */
				if (CheckLAToken(list, new int[] {144})) {
					AddWayNode(list, 3);
					Expect(list, 144);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 4 */
				if (CheckLAToken(list, new int[] {145})) {
					AddWayNode(list, 4);
					Expect(list, 145);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 5 */
				if (CheckLAToken(list, new int[] {146})) {
					AddWayNode(list, 5);
					Expect(list, 146);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 6 */
				if (CheckLAToken(list, new int[] {147})) {
					AddWayNode(list, 6);
					Expect(list, 147);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 7 */
				if (CheckLAToken(list, new int[] {148})) {
					AddWayNode(list, 7);
					Expect(list, 148);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 8 */
				if (CheckLAToken(list, new int[] {149})) {
					AddWayNode(list, 8);
					Expect(list, 149);
			results.AddFrom(list);
				}
			list.MoveFrom(results);
			} // END TRY
			finally {
				Helpers.WayPointListCache.Put(results);
			}
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Three alternatives on tokens 30, 52 and 53, tagged 0, 1 and 2, each consuming exactly that
	/// one token.
	/// </summary>
	protected void ParseComparisonOperatorAlternatives(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList saved = Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			WayPointList results = Helpers.WayPointListCache.Get();
			try {
			list.CopyFrom(saved);
			/* 0 */
				if (CheckLAToken(list, new int[] {30})) {
					AddWayNode(list, 0);
					Expect(list, 30);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 1 */
				if (CheckLAToken(list, new int[] {52})) {
					AddWayNode(list, 1);
					Expect(list, 52);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 2 */
				if (CheckLAToken(list, new int[] {53})) {
					AddWayNode(list, 2);
					Expect(list, 53);
			results.AddFrom(list);
				}
			list.MoveFrom(results);
			} // END TRY
			finally {
				Helpers.WayPointListCache.Put(results);
			}
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Zero or more repetitions of an operator followed by an additive expression. result starts as
	/// a copy of the input tagged 0, which is the path that takes no repetition. Each pass that
	/// sees 54, 55 or 56 tags 1, parses one operator and one operand, and adds the states it
	/// reaches to result, tagged 0 again, so result holds every possible stopping point.
	/// </summary>
	protected void ParseAdditiveOperatorChain(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList result = Helpers.WayPointListCache.Get();
		try {
			result.CopyFrom(list);
			AddWayNode(result, 0);
			// Each pass works on the states the previous pass left in list, and the loop ends once
			// list holds none.
			do
			{
				if (CheckLAToken(list, new int[] {56, 54, 55})) {
					AddWayNode(list, 1);
					ParseAdditiveOperator(list);
					ParseAdditiveExpression(list);
					// Example: from input at position p, result first holds p; one
					// operator-operand pair adds the state after it, a second pair adds the state
					// after that, and so on.
					ListAddWithWayNode(result, list, 0);
				}
			} while (list.Count != 0);
			// list receives every accumulated stopping point, including the zero-repetition one,
			// not just the states from the final pass.
			list.MoveFrom(result);
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(result);
		}
	}
	/// <summary>
	/// Tokens 54, 55 and 56 as branches 0, 1 and 2, the same set that ParseAdditiveOperatorChain
	/// checks before calling here.
	/// </summary>
	protected void ParseAdditiveOperator(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList saved = Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			WayPointList results = Helpers.WayPointListCache.Get();
			try {
			list.CopyFrom(saved);
			/* 0 */
				if (CheckLAToken(list, new int[] {54})) {
					AddWayNode(list, 0);
					Expect(list, 54);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 1 */
				if (CheckLAToken(list, new int[] {55})) {
					AddWayNode(list, 1);
					Expect(list, 55);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 2 */
				if (CheckLAToken(list, new int[] {56})) {
					AddWayNode(list, 2);
					Expect(list, 56);
			results.AddFrom(list);
				}
			list.MoveFrom(results);
			} // END TRY
			finally {
				Helpers.WayPointListCache.Put(results);
			}
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Same loop as ParseAdditiveOperatorChain, entered on 58, 57 or 38, with
	/// ParseMultiplicativeOperator and ParseMultiplicativeExpression as the repeated pair.
	/// </summary>
	protected void ParseMultiplicativeOperatorChain(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList result = Helpers.WayPointListCache.Get();
		try {
			result.CopyFrom(list);
			AddWayNode(result, 0);
			do
			{
				if (CheckLAToken(list, new int[] {58, 57, 38})) {
					AddWayNode(list, 1);
					ParseMultiplicativeOperator(list);
					ParseMultiplicativeExpression(list);
					ListAddWithWayNode(result, list, 0);
				}
			} while (list.Count != 0);
			list.MoveFrom(result);
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(result);
		}
	}
	/// <summary>
	/// Branches 0 to 2 consume 38, 57 and 58, matching the chain's lookahead set; 38 is also what
	/// branch 0 of ParseAliasedOperand consumes.
	/// </summary>
	protected void ParseMultiplicativeOperator(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList saved = Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			WayPointList results = Helpers.WayPointListCache.Get();
			try {
			list.CopyFrom(saved);
			/* 0 */
				if (CheckLAToken(list, new int[] {38})) {
					AddWayNode(list, 0);
					Expect(list, 38);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 1 */
				if (CheckLAToken(list, new int[] {57})) {
					AddWayNode(list, 1);
					Expect(list, 57);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 2 */
				if (CheckLAToken(list, new int[] {58})) {
					AddWayNode(list, 2);
					Expect(list, 58);
			results.AddFrom(list);
				}
			list.MoveFrom(results);
			} // END TRY
			finally {
				Helpers.WayPointListCache.Put(results);
			}
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Branch 0 runs on 59, 54 or 55 and parses a sign and then a multiplicative expression. Branch
	/// 1's lookahead set contains none of those three tokens, so the two branches never compete for
	/// the same next token.
	/// </summary>
	protected void ParseUnaryPrefixAlternatives(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList saved = Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			WayPointList results = Helpers.WayPointListCache.Get();
			try {
			list.CopyFrom(saved);
			/* 0 */
				if (CheckLAToken(list, new int[] {59, 54, 55})) {
					AddWayNode(list, 0);
					ParseSignOperator(list);
					ParseMultiplicativeExpression(list);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 1 */
				if (CheckLAToken(list, new int[] {111, 121, 123, 140, 126, 49, 122, 98, 65, 13, 131, 112, 97, 68, 46, 110, 141, 47, 86, 12, 3, 120, 115, 100, 124, 61, 135, 6, 113, 11, 139, 101, 129, 103, 63, 62, 117, 5, 8, 125, 134, 118, 119, 95, 99, 133, 108, 2, 14, 91, 31, 106, 96, 90, 114, 137, 9, 88, 69, 60, 104, 132, 109, 7, 136, 138, 4, 127, 128, 116, 130, 94, 15, 105, 92, 93, 10, 107, 102, 67, 89})) {
					AddWayNode(list, 1);
					ParseUnaryExpression(list);
			results.AddFrom(list);
				}
			list.MoveFrom(results);
			} // END TRY
			finally {
				Helpers.WayPointListCache.Put(results);
			}
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Accepts 55, 54 and 59 as branches 0, 1 and 2; 54 and 55 are also consumed by
	/// ParseAdditiveOperator, so which rule takes them depends on the caller's position in the
	/// grammar.
	/// </summary>
	protected void ParseSignOperator(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList saved = Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			WayPointList results = Helpers.WayPointListCache.Get();
			try {
			list.CopyFrom(saved);
			/* 0 */
				if (CheckLAToken(list, new int[] {55})) {
					AddWayNode(list, 0);
					Expect(list, 55);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 1 */
				if (CheckLAToken(list, new int[] {54})) {
					AddWayNode(list, 1);
					Expect(list, 54);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 2 */
				if (CheckLAToken(list, new int[] {59})) {
					AddWayNode(list, 2);
					Expect(list, 59);
			results.AddFrom(list);
				}
			list.MoveFrom(results);
			} // END TRY
			finally {
				Helpers.WayPointListCache.Put(results);
			}
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Fourteen alternatives, all tried against the same saved states. Several share a lookahead: 0
	/// and 4 both open with 31 and close with 32, 2 and 3 use the same large set, and 7 through 10
	/// all need 60. On such tokens more than one branch can add paths to results.
	/// </summary>
	protected void ParsePrimaryExpressionAlternatives(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList saved = Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			WayPointList results = Helpers.WayPointListCache.Get();
			try {
			list.CopyFrom(saved);
			/* 0 */
				if (CheckLAToken(list, new int[] {31})) {
					AddWayNode(list, 0);
					Expect(list, 31);
					ParseNodeName(list);
					Expect(list, 32);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 1 */
				if (CheckLAToken(list, new int[] {49, 139, 140, 7, 2, 141, 138, 3, 6})) {
					// The lookahead here is the same nine tokens that
					// ParseLiteralOrKeywordAlternatives chooses among.
					AddWayNode(list, 1);
					ParseCastExpression(list);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 2 */
				if (CheckLAToken(list, new int[] {111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
					AddWayNode(list, 2);
					ParseFunctionCall(list);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 3 */
				if (CheckLAToken(list, new int[] {111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
					AddWayNode(list, 3);
					ParseInnerSelectBody(list);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 4 */
				if (CheckLAToken(list, new int[] {31})) {
					// Same 31 and 32 brackets as branch 0 but with a factor inside, so one
					// bracketed input can yield paths through both branches.
					AddWayNode(list, 4);
					Expect(list, 31);
					ParseWayPointFactor(list);
					Expect(list, 32);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 5 */
				if (CheckLAToken(list, new int[] {69})) {
					AddWayNode(list, 5);
					ParseInClause2(list);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 6 */
				if (CheckLAToken(list, new int[] {86})) {
					AddWayNode(list, 6);
					ParseBetweenClause2(list);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 7 */
				if (CheckLAToken(list, new int[] {60})) {
					AddWayNode(list, 7);
					ParseLikeClause(list);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 8 */
				if (CheckLAToken(list, new int[] {60})) {
					AddWayNode(list, 8);
					ParseIsNullClause(list);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 9 */
				if (CheckLAToken(list, new int[] {60})) {
					AddWayNode(list, 9);
					ParseExistsClause(list);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 10 */
				if (CheckLAToken(list, new int[] {60})) {
					AddWayNode(list, 10);
					ParseNotClause(list);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 11 */
				if (CheckLAToken(list, new int[] {8})) {
					// Branches 11 to 13 each consume a single token: 8, 9 or 10 respectively.
					AddWayNode(list, 11);
					Expect(list, 8);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 12 */
				if (CheckLAToken(list, new int[] {9})) {
					AddWayNode(list, 12);
					Expect(list, 9);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 13 */
				if (CheckLAToken(list, new int[] {10})) {
					AddWayNode(list, 13);
					Expect(list, 10);
			results.AddFrom(list);
				}
			list.MoveFrom(results);
			} // END TRY
			finally {
				Helpers.WayPointListCache.Put(results);
			}
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Nine alternatives on 2, 3, 49, 7, 6 and 138 to 141. Every branch but branch 3 consumes its
	/// token with Expect; branch 3 passes token 7 to ParseSemicolonNode instead.
	/// </summary>
	protected void ParseLiteralOrKeywordAlternatives(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList saved = Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			WayPointList results = Helpers.WayPointListCache.Get();
			try {
			list.CopyFrom(saved);
			/* 0 */
				if (CheckLAToken(list, new int[] {2})) {
					AddWayNode(list, 0);
					Expect(list, 2);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 1 */
				if (CheckLAToken(list, new int[] {3})) {
					AddWayNode(list, 1);
					Expect(list, 3);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 2 */
				if (CheckLAToken(list, new int[] {49})) {
					AddWayNode(list, 2);
					Expect(list, 49);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 3 */
				if (CheckLAToken(list, new int[] {7})) {
					AddWayNode(list, 3);
					ParseSemicolonNode(list);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 4 */
				if (CheckLAToken(list, new int[] {6})) {
					AddWayNode(list, 4);
					Expect(list, 6);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 5 */
				if (CheckLAToken(list, new int[] {138})) {
					AddWayNode(list, 5);
					Expect(list, 138);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 6 */
				if (CheckLAToken(list, new int[] {139})) {
					AddWayNode(list, 6);
					Expect(list, 139);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 7 */
				if (CheckLAToken(list, new int[] {140})) {
					AddWayNode(list, 7);
					Expect(list, 140);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 8 */
				if (CheckLAToken(list, new int[] {141})) {
					AddWayNode(list, 8);
					Expect(list, 141);
			results.AddFrom(list);
				}
			list.MoveFrom(results);
			} // END TRY
			finally {
				Helpers.WayPointListCache.Put(results);
			}
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional list whose skip path (0) and take path (1) use the same lookahead set, so on such a
	/// token both are kept. Each nested rule adds one more optional level, so this rule accepts
	/// zero to four ParseIdentifierNode-plus-87 pairs. For three pairs, this rule,
	/// ParseCommaSeparatedItems and ParseCommaSeparatedItemsAlt take while ParseSingleListItem
	/// skips.
	/// </summary>
	protected void ParseParenthesizedList(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList skipped = Helpers.WayPointListCache.Get();
		try {
			skipped.CopyFrom(list);
			/* 0 */
			if (CheckLAToken(skipped, new int[] {111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
				AddWayNode(skipped, 0);
			}
			/* 1 */
			if (CheckLAToken(list, new int[] {111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
				AddWayNode(list, 1);
				ParseCommaSeparatedItems(list);
				// The nested levels run before this level's own pair, so their pairs come first in
				// the input.
				ParseIdentifierNode(list);
				Expect(list, 87);
			}
			// Merged back whatever the check on skipped returned, as in
			// ParseOptionalQualifierPair.
			list.AddFrom(skipped);
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(skipped);
		}
	}
	/// <summary>
	/// One nesting level: optional, then either nothing or ParseCommaSeparatedItemsAlt followed by
	/// one identifier and token 87.
	/// </summary>
	protected void ParseCommaSeparatedItems(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList skipped = Helpers.WayPointListCache.Get();
		try {
			skipped.CopyFrom(list);
			/* 0 */
			if (CheckLAToken(skipped, new int[] {111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
				AddWayNode(skipped, 0);
			}
			/* 1 */
			if (CheckLAToken(list, new int[] {111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
				AddWayNode(list, 1);
				ParseCommaSeparatedItemsAlt(list);
				ParseIdentifierNode(list);
				Expect(list, 87);
			}
			list.AddFrom(skipped);
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(skipped);
		}
	}
	/// <summary>
	/// Next level down, with ParseSingleListItem as the nested part before its own identifier pair.
	/// </summary>
	protected void ParseCommaSeparatedItemsAlt(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList skipped = Helpers.WayPointListCache.Get();
		try {
			skipped.CopyFrom(list);
			/* 0 */
			if (CheckLAToken(skipped, new int[] {111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
				AddWayNode(skipped, 0);
			}
			/* 1 */
			if (CheckLAToken(list, new int[] {111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
				AddWayNode(list, 1);
				ParseSingleListItem(list);
				ParseIdentifierNode(list);
				Expect(list, 87);
			}
			list.AddFrom(skipped);
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(skipped);
		}
	}
	/// <summary>
	/// Innermost level: zero or one ParseIdentifierNode followed by token 87, with no further
	/// nesting. This caps the whole chain at four pairs.
	/// </summary>
	protected void ParseSingleListItem(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList skipped = Helpers.WayPointListCache.Get();
		try {
			skipped.CopyFrom(list);
			/* 0 */
			if (CheckLAToken(skipped, new int[] {111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
				AddWayNode(skipped, 0);
			}
			/* 1 */
			if (CheckLAToken(list, new int[] {111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
				AddWayNode(list, 1);
				ParseIdentifierNode(list);
				Expect(list, 87);
			}
			list.AddFrom(skipped);
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(skipped);
		}
	}
	/// <summary>
	/// Branch 0 consumes token 38 alone; branch 1 parses ParseSourceList and then ParseHavingItem.
	/// Branch 1's set has no 38, so the branches are selected by disjoint tokens. The set also
	/// holds 30, 32 and 36, which the operand set in ParseOperandOrGroupAlternatives lacks.
	/// </summary>
	protected void ParseAliasedOperand(WayPointList list) {
		if (list.Count == 0) {
			return;
		}
		WayPointList saved = Helpers.WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			WayPointList results = Helpers.WayPointListCache.Get();
			try {
			list.CopyFrom(saved);
			/* 0 */
				if (CheckLAToken(list, new int[] {38})) {
					AddWayNode(list, 0);
					Expect(list, 38);
			results.AddFrom(list);
				}
			list.CopyFrom(saved);
			/* 1 */
				if (CheckLAToken(list, new int[] {111, 121, 123, 140, 126, 49, 122, 98, 65, 59, 13, 131, 7, 112, 97, 68, 46, 36, 110, 141, 47, 86, 12, 3, 120, 115, 100, 124, 61, 135, 6, 113, 32, 11, 139, 101, 129, 103, 63, 62, 117, 5, 8, 125, 134, 118, 119, 95, 99, 133, 108, 2, 54, 14, 91, 31, 106, 96, 90, 114, 137, 9, 88, 69, 60, 104, 132, 109, 30, 136, 138, 4, 127, 128, 116, 130, 94, 55, 15, 105, 92, 93, 10, 107, 102, 67, 89})) {
					AddWayNode(list, 1);
					ParseSourceList(list);
					ParseHavingItem(list);
			results.AddFrom(list);
				}
			list.MoveFrom(results);
			} // END TRY
			finally {
				Helpers.WayPointListCache.Put(results);
			}
		} // END TRY
		finally {
			Helpers.WayPointListCache.Put(saved);
		}
	}
}
}
