/*
 * Recognizes part of a query grammar by carrying a list of live parse paths (ways) through each
 * rule instead of a single position: every method takes the paths in ways, extends or drops them,
 * and leaves the survivors in the same list for the caller. Choice rules park the incoming paths
 * in a pooled list and replay each alternative from that copy. They tag the paths taking an
 * alternative with AddWayNode and its index, then gather the results of every alternative, so
 * alternatives whose lookahead sets overlap all proceed together. Optional and repeated rules keep
 * a backup list for the path that skips the construct and merge it back at the end. Temporary
 * lists come from WayPointListCache and go back to it in finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser4: BaseParser {
	/// <summary>
	/// Chooses between the single tokens 21 and 84; like every method here it returns at once when
	/// no path reached it, leaving ways empty.
	/// </summary>
	protected void ParseSignedWaySuffix( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		// Holds the incoming paths so each alternative restarts from the same set; the finally
		// returns it to the cache even when a call inside throws.
		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(ways);
			//save alternative 0
			WayPointList matched = WayPointListCache.Get();
			try {
			// Resets ways before each alternative so the tokens consumed by one alternative do not
			// carry over into the next.
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{21})) {
				AddWayNode(ways,0);
				Expect(ways, 21);
				// matched accumulates across alternatives rather than stopping at the first hit,
				// so an ambiguous lookahead keeps every matching branch.
				matched.AddFrom(ways);
			}
			//save alternative 1
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{84})) {
				AddWayNode(ways,1);
				Expect(ways, 84);
				matched.AddFrom(ways);
			}
			// ways ends up holding whatever the alternatives added to matched, the union of the
			// surviving branches.
			ways.MoveFrom(matched);

			} finally {
				WayPointListCache.Put(matched);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// The two alternatives have disjoint first sets: the long set does not contain 232, so input
	/// that starts at 232 takes only alternative 1. Alternative 0 is an operand, then 232 operand
	/// 207 operand, then any further pairs; alternative 1 uses a compound term in the first slot of
	/// each pair.
	/// </summary>
	protected void ParseWayTermSequence( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(ways);
			//save alternative 0
			WayPointList matched = WayPointListCache.Get();
			try {
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{59,223,69,259,40,35,3,15,204,14,243,17,256,215,99,7,2,46,218,98,249,217,209,13,4,153,203,65,5,49,262,9,10,8,67,154,156,169,261,6,257,41,141,255,254,253,16,248,193,208,66,45})) {
				AddWayNode(ways,0);
				ParseOperand(ways);
				Expect(ways, 232);
				ParseOperand(ways);
				Expect(ways, 207);
				ParseOperand(ways);
				// One pair has already been consumed here, so the tail adds zero or more extra 232
				// … 207 … pairs.
				ParseWayListTail(ways);
				matched.AddFrom(ways);
			}
			//save alternative 1
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{232})) {
				AddWayNode(ways,1);
				Expect(ways, 232);
				ParseCompoundTerm(ways);
				Expect(ways, 207);
				ParseOperand(ways);
				ParseWayListTailVariant(ways);
				matched.AddFrom(ways);
			}
			ways.MoveFrom(matched);

			} finally {
				WayPointListCache.Put(matched);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Repeats 232 operand 207 operand; backup collects the end states, and ways becomes backup
	/// when the loop finishes.
	/// </summary>
	protected void ParseWayListTail( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		//save backup
		WayPointList backup = WayPointListCache.Get();
		try {
			backup.CopyFrom(ways);
		// Stopping before any extra pair is recorded as node 0 only when the next token is 88 or
		// 89.
		if(CheckLAToken(backup, new int[]{88,89})) {
			AddWayNode(backup,0);
		}
		do {
		if(CheckLAToken(ways, new int[]{232})) {
			AddWayNode(ways,1);
			Expect(ways, 232);
			ParseOperand(ways);
			Expect(ways, 207);
			ParseOperand(ways);
			// After each pair, the current paths are fed into backup with node 0, so stopping
			// after one, two or more pairs each yields a candidate end state.
			ListAddWithWayNode(backup, ways, 0);
		}
		} while(ways.Count!=0);
		ways.MoveFrom(backup);
		} finally {
			WayPointListCache.Put(backup);
		}
	}
	/// <summary>
	/// Same repetition as ParseWayListTail, but the first slot of each pair is a compound term,
	/// matching alternative 1 of ParseWayTermSequence.
	/// </summary>
	protected void ParseWayListTailVariant( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		//save backup
		WayPointList backup = WayPointListCache.Get();
		try {
			backup.CopyFrom(ways);
		if(CheckLAToken(backup, new int[]{88,89})) {
			AddWayNode(backup,0);
		}
		do {
		if(CheckLAToken(ways, new int[]{232})) {
			AddWayNode(ways,1);
			Expect(ways, 232);
			ParseCompoundTerm(ways);
			Expect(ways, 207);
			ParseOperand(ways);
			ListAddWithWayNode(backup, ways, 0);
		}
		} while(ways.Count!=0);
		ways.MoveFrom(backup);
		} finally {
			WayPointListCache.Put(backup);
		}
	}
	/// <summary>
	/// Optional 88 followed by an operand. The skip path is tagged when the next token is 89, the
	/// taken path when it is 88. The two are combined with AddFrom, so with 88 ahead only the taken
	/// branch is tagged, and with 89 ahead only the skip.
	/// </summary>
	protected void ParseOptionalWayPrefixPair( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList backup = WayPointListCache.Get();
		try {
			backup.CopyFrom(ways);
		if(CheckLAToken(backup, new int[]{89})) {
			AddWayNode(backup,0);
		}
		if(CheckLAToken(ways, new int[]{88})) {
			AddWayNode(ways,1);
			Expect(ways, 88);
			ParseOperand(ways);
		}
		ways.AddFrom(backup);

		} finally {
			WayPointListCache.Put(backup);
		}
	}
	/// <summary>
	/// Optional 103 followed by an operand; the skip path is kept when the next token is 244.
	/// </summary>
	protected void ParseOptionalWayPrefixTick( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList backup = WayPointListCache.Get();
		try {
			backup.CopyFrom(ways);
		if(CheckLAToken(backup, new int[]{244})) {
			AddWayNode(backup,0);
		}
		if(CheckLAToken(ways, new int[]{103})) {
			AddWayNode(ways,1);
			Expect(ways, 103);
			ParseOperand(ways);
		}
		ways.AddFrom(backup);

		} finally {
			WayPointListCache.Put(backup);
		}
	}
	/// <summary>
	/// Three-way choice of the single tokens 255, 256 and 257, tagged 0, 1 and 2.
	/// </summary>
	protected void ParseWayKeywordChoice( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(ways);
			//save alternative 0
			WayPointList matched = WayPointListCache.Get();
			try {
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{255})) {
				AddWayNode(ways,0);
				Expect(ways, 255);
				matched.AddFrom(ways);
			}
			//save alternative 1
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{256})) {
				AddWayNode(ways,1);
				Expect(ways, 256);
				matched.AddFrom(ways);
			}
			//save alternative 2
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{257})) {
				AddWayNode(ways,2);
				Expect(ways, 257);
				matched.AddFrom(ways);
			}
			ways.MoveFrom(matched);

			} finally {
				WayPointListCache.Put(matched);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional token 260; skipping it is tagged when the next token is 261.
	/// </summary>
	protected void ParseOptionalWayNoun( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList backup = WayPointListCache.Get();
		try {
			backup.CopyFrom(ways);
		if(CheckLAToken(backup, new int[]{261})) {
			AddWayNode(backup,0);
		}
		if(CheckLAToken(ways, new int[]{260})) {
			AddWayNode(ways,1);
			Expect(ways, 260);
		}
		ways.AddFrom(backup);

		} finally {
			WayPointListCache.Put(backup);
		}
	}
	/// <summary>
	/// Every token in alternative 1's set also appears in alternative 0's set. With 257 ahead, both
	/// the parenthesized-args branch and the name-term branch continue. With 59 ahead, only
	/// alternative 0 does.
	/// </summary>
	protected void ParseWayOperandList( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(ways);
			//save alternative 0
			WayPointList matched = WayPointListCache.Get();
			try {
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{59,223,217,35,15,14,255,256,99,156,46,169,218,98,13,4,203,65,5,49,262,154,141,215,261,257,259,16,17,66,45})) {
				AddWayNode(ways,0);
				ParseParenthesizedArgs(ways);
				matched.AddFrom(ways);
			}
			//save alternative 1
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{257,255,17,99,218,14,4,256,259,16,261,15,262,13,5})) {
				AddWayNode(ways,1);
				ParseNameTerm(ways);
				matched.AddFrom(ways);
			}
			ways.MoveFrom(matched);

			} finally {
				WayPointListCache.Put(matched);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// The two lookahead sets are disjoint: 70, 238, 143, 115, 189 and 145 lead to
	/// ParseQuotedIdentifier, while 211 and 210 lead to ParseBracketIdentifier.
	/// </summary>
	protected void ParseWayComparisonOperand( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(ways);
			//save alternative 0
			WayPointList matched = WayPointListCache.Get();
			try {
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{70,238,143,115,189,145})) {
				AddWayNode(ways,0);
				ParseQuotedIdentifier(ways);

				matched.AddFrom(ways);
			}
			//save alternative 1
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{211,210})) {
				AddWayNode(ways,1);
				ParseBracketIdentifier(ways);

				matched.AddFrom(ways);
			}
			ways.MoveFrom(matched);

			} finally {
				WayPointListCache.Put(matched);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Together the two sets cover the same six tokens as alternative 0 of
	/// ParseWayComparisonOperand. Token 189 is consumed alone, and the other five go through
	/// ParseSimpleIdentifier.
	/// </summary>
	protected void ParseWayOperatorRest( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(ways);
			//save alternative 0
			WayPointList matched = WayPointListCache.Get();
			try {
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{115,238,145,70,143})) {
				AddWayNode(ways,0);
				ParseSimpleIdentifier(ways);

				matched.AddFrom(ways);
			}
			//save alternative 1
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{189})) {
				AddWayNode(ways,1);
				Expect(ways, 189);
				matched.AddFrom(ways);
			}
			ways.MoveFrom(matched);

			} finally {
				WayPointListCache.Put(matched);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Chooses 210 or 211, the same pair that alternative 1 of ParseWayComparisonOperand looks for.
	/// </summary>
	protected void ParseWayBooleanLiteral( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(ways);
			//save alternative 0
			WayPointList matched = WayPointListCache.Get();
			try {
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{210})) {
				AddWayNode(ways,0);
				Expect(ways, 210);
				matched.AddFrom(ways);
			}
			//save alternative 1
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{211})) {
				AddWayNode(ways,1);
				Expect(ways, 211);
				matched.AddFrom(ways);
			}
			ways.MoveFrom(matched);

			} finally {
				WayPointListCache.Put(matched);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Five single-token alternatives over 238, 145, 70, 115 and 143, tagged 0 to 4 in that order.
	/// </summary>
	protected void ParseWayRelationalOperator( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(ways);
			//save alternative 0
			WayPointList matched = WayPointListCache.Get();
			try {
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{238})) {
				AddWayNode(ways,0);
				Expect(ways, 238);
				matched.AddFrom(ways);
			}
			//save alternative 1
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{145})) {
				AddWayNode(ways,1);
				Expect(ways, 145);
				matched.AddFrom(ways);
			}
			//save alternative 2
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{70})) {
				AddWayNode(ways,2);
				Expect(ways, 70);
				matched.AddFrom(ways);
			}
			//save alternative 3
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{115})) {
				AddWayNode(ways,3);
				Expect(ways, 115);
				matched.AddFrom(ways);
			}
			//save alternative 4
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{143})) {
				AddWayNode(ways,4);
				Expect(ways, 143);
				matched.AddFrom(ways);
			}
			ways.MoveFrom(matched);

			} finally {
				WayPointListCache.Put(matched);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Repeats a name term followed by token 11. The exit check and the loop use the same token
	/// set, so at a token that can start a name term, both stopping and taking another repetition
	/// are kept.
	/// </summary>
	protected void ParseWayRepeatedOperand( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList backup = WayPointListCache.Get();
		try {
			backup.CopyFrom(ways);
		if(CheckLAToken(backup, new int[]{257,255,17,99,218,14,4,256,259,16,261,15,262,13,5})) {
			AddWayNode(backup,0);
		}
		do {
		if(CheckLAToken(ways, new int[]{257,255,17,99,218,14,4,256,259,16,261,15,262,13,5})) {
			AddWayNode(ways,1);
			ParseNameTerm(ways);
			Expect(ways, 11);
			// Each completed name term plus 11 adds a stopping point to backup as node 0.
			ListAddWithWayNode(backup, ways, 0);
		}
		} while(ways.Count!=0);
		ways.MoveFrom(backup);
		} finally {
			WayPointListCache.Put(backup);
		}
	}
	/// <summary>
	/// The sets are disjoint. Alternative 1's 19 tokens are exactly the union of the five lookahead
	/// sets in ParseWayComparisonChoice, so every token accepted here has a branch there.
	/// </summary>
	protected void ParseWayPredicate( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(ways);
			//save alternative 0
			WayPointList matched = WayPointListCache.Get();
			try {
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{257,255,17,99,218,14,4,256,259,16,261,15,262,13,5})) {
				AddWayNode(ways,0);
				ParseTableAlias(ways);
				matched.AddFrom(ways);
			}
			//save alternative 1
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{69,125,196,34,73,72,147,126,209,208,128,86,155,149,43,44,179,229,102})) {
				AddWayNode(ways,1);
				ParseWayComparisonChoice(ways);
				matched.AddFrom(ways);
			}
			ways.MoveFrom(matched);

			} finally {
				WayPointListCache.Put(matched);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Five alternatives with disjoint lookahead sets. The arithmetic-operator branch covers 69,
	/// 179, 196, 126, 86 and 125. The unary branch is followed by an optional range. The join
	/// branch covers 72, 155 and 73. Token 209 or 208 starts a three-part group, and token 128 is
	/// followed by a modifier set.
	/// </summary>
	protected void ParseWayComparisonChoice( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(ways);
			//save alternative 0
			WayPointList matched = WayPointListCache.Get();
			try {
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{69,179,196,126,86,125})) {
				AddWayNode(ways,0);
				ParseWayArithmeticOperator(ways);

				matched.AddFrom(ways);
			}
			//save alternative 1
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{147,102,229,34,44,43,149})) {
				AddWayNode(ways,1);
				ParseWayUnaryOperand(ways);
				ParseWayRangeSuffix(ways);

				matched.AddFrom(ways);
			}
			//save alternative 2
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{72,155,73})) {
				AddWayNode(ways,2);
				ParseWayJoinKeyword(ways);
				ParseWayJoinRange(ways);

				matched.AddFrom(ways);
			}
			//save alternative 3
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{209,208})) {
				AddWayNode(ways,3);
				ParseOptionalSortSuffix(ways);
				ParseParenthesizedGroup(ways);
				ParseQualifiedNameGroup(ways);

				matched.AddFrom(ways);
			}
			//save alternative 4
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{128})) {
				AddWayNode(ways,4);
				Expect(ways, 128);
				ParseJoinModifierSet(ways);

				matched.AddFrom(ways);
			}
			ways.MoveFrom(matched);

			} finally {
				WayPointListCache.Put(matched);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Each alternative is one token except alternative 4, which needs 86 immediately followed by
	/// 170.
	/// </summary>
	protected void ParseWayArithmeticOperator( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(ways);
			//save alternative 0
			WayPointList matched = WayPointListCache.Get();
			try {
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{125})) {
				AddWayNode(ways,0);
				Expect(ways, 125);
				matched.AddFrom(ways);
			}
			//save alternative 1
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{126})) {
				AddWayNode(ways,1);
				Expect(ways, 126);
				matched.AddFrom(ways);
			}
			//save alternative 2
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{196})) {
				AddWayNode(ways,2);
				Expect(ways, 196);
				matched.AddFrom(ways);
			}
			//save alternative 3
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{179})) {
				AddWayNode(ways,3);
				Expect(ways, 179);
				matched.AddFrom(ways);
			}
			//save alternative 4
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{86})) {
				AddWayNode(ways,4);
				Expect(ways, 86);
				Expect(ways, 170);
				matched.AddFrom(ways);
			}
			//save alternative 5
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{69})) {
				AddWayNode(ways,5);
				Expect(ways, 69);
				matched.AddFrom(ways);
			}
			ways.MoveFrom(matched);

			} finally {
				WayPointListCache.Put(matched);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// With 147, 43 or 44 ahead, it parses an optional 147, a required 43 or 44, and an optional
	/// 230. For example, 147 43 230 consumes all three, while 44 ahead takes the sign's skip path
	/// and then 44. Tokens 149 and 34 each take an optional 230 after them.
	/// </summary>
	protected void ParseWayUnaryOperand( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(ways);
			//save alternative 0
			WayPointList matched = WayPointListCache.Get();
			try {
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{44,43,147})) {
				AddWayNode(ways,0);
				ParseWayOptionalSign(ways);
				ParseWayPlusOrMinus(ways);
				ParseWayOptionalTerminator(ways);

				matched.AddFrom(ways);
			}
			//save alternative 1
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{229})) {
				AddWayNode(ways,1);
				Expect(ways, 229);
				matched.AddFrom(ways);
			}
			//save alternative 2
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{149})) {
				AddWayNode(ways,2);
				Expect(ways, 149);
				ParseWayOptionalClose(ways);
				matched.AddFrom(ways);
			}
			//save alternative 3
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{34})) {
				AddWayNode(ways,3);
				Expect(ways, 34);
				ParseWayOptionalKeywordTail(ways);
				matched.AddFrom(ways);
			}
			//save alternative 4
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{102})) {
				AddWayNode(ways,4);
				Expect(ways, 102);
				matched.AddFrom(ways);
			}
			ways.MoveFrom(matched);

			} finally {
				WayPointListCache.Put(matched);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Skipping 147 is tagged only when 43 or 44 is next, which are exactly the tokens
	/// ParseWayPlusOrMinus requires after it.
	/// </summary>
	protected void ParseWayOptionalSign( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		//save backup
		WayPointList backup = WayPointListCache.Get();
		try {
			backup.CopyFrom(ways);
		if(CheckLAToken(backup, new int[]{43,44})) {
			AddWayNode(backup,0);
		}
		if(CheckLAToken(ways, new int[]{147})) {
			AddWayNode(ways,1);
			Expect(ways, 147);
		}
		ways.AddFrom(backup);

		} finally {
			WayPointListCache.Put(backup);
		}
	}
	/// <summary>
	/// Chooses 43 (node 0) or 44 (node 1).
	/// </summary>
	protected void ParseWayPlusOrMinus( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(ways);
			//save alternative 0
			WayPointList matched = WayPointListCache.Get();
			try {
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{43})) {
				AddWayNode(ways,0);
				Expect(ways, 43);
				matched.AddFrom(ways);
			}
			//save alternative 1
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{44})) {
				AddWayNode(ways,1);
				Expect(ways, 44);
				matched.AddFrom(ways);
			}
			ways.MoveFrom(matched);

			} finally {
				WayPointListCache.Put(matched);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Unlike the lookahead-guarded optionals above, the skip path is tagged with no token check,
	/// so a consuming-nothing path is always kept alongside the 230 path when 230 is next.
	/// </summary>
	protected void ParseWayOptionalTerminator( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList backup = WayPointListCache.Get();
		try {
			backup.CopyFrom(ways);
			AddWayNode(backup,0);
		if(CheckLAToken(ways, new int[]{230})) {
			AddWayNode(ways,1);
			Expect(ways, 230);
		}
		ways.AddFrom(backup);

		} finally {
			WayPointListCache.Put(backup);
		}
	}
	/// <summary>
	/// Same unconditional skip as ParseWayOptionalTerminator: the path after 149 may end here or
	/// take a following 230.
	/// </summary>
	protected void ParseWayOptionalClose( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList backup = WayPointListCache.Get();
		try {
			backup.CopyFrom(ways);
			AddWayNode(backup,0);
		if(CheckLAToken(ways, new int[]{230})) {
			AddWayNode(ways,1);
			Expect(ways, 230);
		}
		ways.AddFrom(backup);

		} finally {
			WayPointListCache.Put(backup);
		}
	}
	/// <summary>
	/// Same shape again for the path after token 34: skip always kept, 230 consumed only when it is
	/// next.
	/// </summary>
	protected void ParseWayOptionalKeywordTail( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList backup = WayPointListCache.Get();
		try {
			backup.CopyFrom(ways);
			AddWayNode(backup,0);
		if(CheckLAToken(ways, new int[]{230})) {
			AddWayNode(ways,1);
			Expect(ways, 230);
		}
		ways.AddFrom(backup);

		} finally {
			WayPointListCache.Put(backup);
		}
	}
	/// <summary>
	/// Optional three-token sequence 243, 2, 244; all three must follow in order once 243 is seen,
	/// and the skip path is kept unconditionally.
	/// </summary>
	protected void ParseWayRangeSuffix( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList backup = WayPointListCache.Get();
		try {
			backup.CopyFrom(ways);
			AddWayNode(backup,0);
		if(CheckLAToken(ways, new int[]{243})) {
			AddWayNode(ways,1);
			Expect(ways, 243);
			Expect(ways, 2);
			Expect(ways, 244);
		}
		ways.AddFrom(backup);

		} finally {
			WayPointListCache.Put(backup);
		}
	}
	/// <summary>
	/// Chooses 73, 72 or 155, tagged 0 to 2; these are the tokens that send
	/// ParseWayComparisonChoice to its join branch.
	/// </summary>
	protected void ParseWayJoinKeyword( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(ways);
			//save alternative 0
			WayPointList matched = WayPointListCache.Get();
			try {
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{73})) {
				AddWayNode(ways,0);
				Expect(ways, 73);
				matched.AddFrom(ways);
			}
			//save alternative 1
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{72})) {
				AddWayNode(ways,1);
				Expect(ways, 72);
				matched.AddFrom(ways);
			}
			//save alternative 2
			ways.CopyFrom(saved);
			if(CheckLAToken(ways, new int[]{155})) {
				AddWayNode(ways,2);
				Expect(ways, 155);
				matched.AddFrom(ways);
			}
			ways.MoveFrom(matched);

			} finally {
				WayPointListCache.Put(matched);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Like ParseWayRangeSuffix, but ParseOptionalAliasSuffix runs between 2 and the closing 244,
	/// so the alias part sits inside the 243 … 244 pair.
	/// </summary>
	protected void ParseWayJoinRange( WayPointList ways )  {
		if(ways.Count==0) {
			return;
		}
		WayPointList backup = WayPointListCache.Get();
		try {
			backup.CopyFrom(ways);
			AddWayNode(backup,0);
		if(CheckLAToken(ways, new int[]{243})) {
			AddWayNode(ways,1);
			Expect(ways, 243);
			Expect(ways, 2);
			ParseOptionalAliasSuffix(ways);
			Expect(ways, 244);
		}
		ways.AddFrom(backup);

		} finally {
			WayPointListCache.Put(backup);
		}
	}
}
}
